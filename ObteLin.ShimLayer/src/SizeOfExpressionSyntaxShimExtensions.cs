/*
 * Adds three SizeOfExpressionSyntax extension methods, each forwarding to a delegate that
 * AccessorFactory.CreateMethod returns and that is stored in a static readonly field. Since the
 * fields are set during static initialization, each delegate is created once and reused. The
 * generic FirstAncestorOrSelf gets its delegate from a nested class whose static field exists
 * separately for each pair of TNode and TArg.
 */
namespace ObteLin.ShimLayer;

/// <summary>
/// This file is generated automatically.
/// </summary>
public static class SizeOfExpressionSyntaxShimExtensions
{
    private static readonly Type WrappedType = typeof(SizeOfExpressionSyntax);
    private static readonly Func<SizeOfExpressionSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<SizeOfExpressionSyntax, int, bool>>(WrappedType, "ContainsDirective", []);
    private static readonly Func<SizeOfExpressionSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<SizeOfExpressionSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo", []);

    private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
    {
        public static readonly Func<SizeOfExpressionSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<SizeOfExpressionSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", [typeof(TNode), typeof(TArg)]);
    }

    public static bool ContainsDirective(this SizeOfExpressionSyntax wrappedInstance, int rawKind) =>
        ContainsDirectiveAccessor(wrappedInstance, rawKind);

    /// <summary>
    /// This returns whatever node the delegate returns, and TNode must derive from SyntaxNode to
    /// match the constraint on the nested store.
    /// </summary>
    public static TNode FirstAncestorOrSelf<TNode, TArg>(this SizeOfExpressionSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, [AllowNull, MaybeNull] TArg argument, bool ascendOutOfTrivia) where TNode : SyntaxNode =>
        FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

    public static bool IsIncrementallyIdenticalTo(this SizeOfExpressionSyntax wrappedInstance, SyntaxNode other) =>
        IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
}
