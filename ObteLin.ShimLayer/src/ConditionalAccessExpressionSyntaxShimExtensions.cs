/*
 * Exposes ContainsDirective, FirstAncestorOrSelf and IsIncrementallyIdenticalTo on
 * ConditionalAccessExpressionSyntax by calling delegates that AccessorFactory creates once from
 * WrappedType and each method's name. The extension methods add no logic of their own, so their
 * results, exceptions and null handling are those of the delegate.
 */
using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer;

public static class ConditionalAccessExpressionSyntaxShimExtensions
{
    public static bool ContainsDirective(this ConditionalAccessExpressionSyntax wrappedInstance, int rawKind) =>
        ContainsDirectiveAccessor(wrappedInstance, rawKind);

    public static TNode FirstAncestorOrSelf<TNode, TArg>(this ConditionalAccessExpressionSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : SyntaxNode =>
        FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

    public static bool IsIncrementallyIdenticalTo(this ConditionalAccessExpressionSyntax wrappedInstance, SyntaxNode other) =>
        IsIncrementallyIdenticalToAccessor(wrappedInstance, other);

    private static readonly Type WrappedType = typeof(ConditionalAccessExpressionSyntax);

    private static readonly Func<ConditionalAccessExpressionSyntax, int, bool> ContainsDirectiveAccessor =
        AccessorFactory.CreateMethod<
            Func<ConditionalAccessExpressionSyntax, int, bool>>(
            WrappedType, "ContainsDirective");

    /// <summary>
    /// Each closed form of this class, such as TNode = BlockSyntax with TArg = int, is a separate
    /// type with its own static field. Its delegate is built at the latest on first use of that
    /// pair and then reused. typeof(TNode) and typeof(TArg) are passed so the factory receives the
    /// type arguments for that pair.
    /// </summary>
    private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
    {
        public static readonly Func<ConditionalAccessExpressionSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor =
            AccessorFactory.CreateMethod<Func<ConditionalAccessExpressionSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
    }

    private static readonly Func<ConditionalAccessExpressionSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor =
        AccessorFactory.CreateMethod<
            Func<ConditionalAccessExpressionSyntax, SyntaxNode, bool>>(
            WrappedType, "IsIncrementallyIdenticalTo");
}
