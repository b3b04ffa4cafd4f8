/*
 * Adds ContainsDirective, IsIncrementallyIdenticalTo and FirstAncestorOrSelf to
 * ArrowExpressionClauseSyntax as extension methods, each a one-line call through a delegate that
 * AccessorFactory creates once from WrappedType and a member name. The receiver becomes the
 * delegate's first argument and the delegate's result is returned unchanged. Outer fields are set
 * when the class initializes; the generic delegate is set per type-argument pair inside the nested
 * class.
 */
using System;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer;

public static class ArrowExpressionClauseSyntaxShimExtensions
{
    private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.ArrowExpressionClauseSyntax);

    /// <summary>
    /// If AccessorFactory throws here or for any other static field of this class, initialization
    /// fails and every later call on the class throws TypeInitializationException, not only
    /// ContainsDirective.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.ArrowExpressionClauseSyntax, int, bool> ContainsDirectiveAccessor =
        AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.ArrowExpressionClauseSyntax, int, bool>>(WrappedType, "ContainsDirective");

    private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.ArrowExpressionClauseSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor =
        AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.ArrowExpressionClauseSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

    public static bool ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.ArrowExpressionClauseSyntax wrappedInstance, int rawKind) =>
        ContainsDirectiveAccessor(wrappedInstance, rawKind);

    public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.ArrowExpressionClauseSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : Microsoft.CodeAnalysis.SyntaxNode =>
        FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

    public static bool IsIncrementallyIdenticalTo(this Microsoft.CodeAnalysis.CSharp.Syntax.ArrowExpressionClauseSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other) =>
        IsIncrementallyIdenticalToAccessor(wrappedInstance, other);

    /// <summary>
    /// Its initializer reads the outer WrappedType, so the outer class initializes first; a failed
    /// build for one type-argument pair does not affect the delegates of other pairs.
    /// </summary>
    private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : Microsoft.CodeAnalysis.SyntaxNode
    {
        public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.ArrowExpressionClauseSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor =
            AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.ArrowExpressionClauseSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
    }
}
