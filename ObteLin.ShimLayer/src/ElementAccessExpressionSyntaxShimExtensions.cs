/*
 * Adds three pass-through extension methods to ElementAccessExpressionSyntax, each invoking a
 * delegate that AccessorFactory.CreateMethod builds from the wrapped type and a method name. The
 * delegates are static readonly, so each is built once and shared by every call and thread. The
 * generic FirstAncestorOrSelf uses a nested generic store, which gives each pair of TNode and TArg
 * its own delegate.
 */
namespace ObteLin.ShimLayer;

/// <summary>
/// This file is generated automatically.
/// </summary>
public static class ElementAccessExpressionSyntaxShimExtensions
{
    /// <summary>
    /// This stays first among the static fields because initializers run from top to bottom and the
    /// accessors below read it.
    /// </summary>
    private static readonly Type WrappedType = typeof(ElementAccessExpressionSyntax);
    private static readonly Func<ElementAccessExpressionSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<ElementAccessExpressionSyntax, int, bool>>(WrappedType, "ContainsDirective", []);
    private static readonly Func<ElementAccessExpressionSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<ElementAccessExpressionSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo", []);

    private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
    {
        public static readonly Func<ElementAccessExpressionSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<ElementAccessExpressionSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", [typeof(TNode), typeof(TArg)]);
    }

    public static bool ContainsDirective(this ElementAccessExpressionSyntax wrappedInstance, int rawKind) =>
        ContainsDirectiveAccessor(wrappedInstance, rawKind);

    public static TNode FirstAncestorOrSelf<TNode, TArg>(this ElementAccessExpressionSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, [AllowNull, MaybeNull] TArg argument, bool ascendOutOfTrivia) where TNode : SyntaxNode =>
        FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

    public static bool IsIncrementallyIdenticalTo(this ElementAccessExpressionSyntax wrappedInstance, SyntaxNode other) =>
        IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
}
