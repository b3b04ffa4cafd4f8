/*
 * Adds extension methods to Roslyn's PropertyDeclarationSyntax that forward each call to a
 * delegate built once by AccessorFactory. The delegates live in static readonly fields, and the
 * generic FirstAncestorOrSelf keeps one delegate per pair of type arguments in a nested class.
 */
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer;
using ObteLin.ShimLayer.Common;
using System;

namespace ObteLin.ShimLayer;
public static class PropertyDeclarationSyntaxShimExtensions
{
    /// <summary>
    /// The initializers below read this field, and static initializers run in textual order, so it
    /// must stay declared first.
    /// </summary>
    private static readonly Type WrappedType = typeof(PropertyDeclarationSyntax);
    private static readonly Func<PropertyDeclarationSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<PropertyDeclarationSyntax, int, bool>>(WrappedType, "ContainsDirective");
    private static readonly Func<PropertyDeclarationSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<PropertyDeclarationSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

    public static bool ContainsDirective(this PropertyDeclarationSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);

    /// <summary>
    /// The delegate type depends on TNode and TArg, so it cannot live in a plain static field and
    /// is fetched from the nested generic store.
    /// </summary>
    public static TNode FirstAncestorOrSelf<TNode, TArg>(this PropertyDeclarationSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
        where TNode : SyntaxNode =>
        FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

    public static bool IsIncrementallyIdenticalTo(this PropertyDeclarationSyntax wrappedInstance, SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
    /// <summary>
    /// Each closed TNode/TArg pair gets its own copy of this class, so that pair's delegate is
    /// created on its first call and then reused.
    /// </summary>
    private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
        where TNode : SyntaxNode
    {
        public static readonly Func<PropertyDeclarationSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<PropertyDeclarationSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", new Type[] { typeof(TNode), typeof(TArg) });
    }
}
