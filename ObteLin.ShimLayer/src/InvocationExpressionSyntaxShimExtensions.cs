/*
 * Equips InvocationExpressionSyntax with three extension methods whose bodies only call cached
 * delegates from AccessorFactory.CreateMethod, passing the receiver first and then the caller's
 * arguments in the same order. The non-generic delegates are built during the class's static
 * initialization with an empty type-argument list. The FirstAncestorOrSelf delegate is built
 * inside a nested generic class, once for each closed pair of TNode and TArg.
 */
namespace ObteLin.ShimLayer;

/// <summary>
/// This file is generated automatically.
/// </summary>
public static class InvocationExpressionSyntaxShimExtensions
{
    private static readonly Type WrappedType = typeof(InvocationExpressionSyntax);
    private static readonly Func<InvocationExpressionSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<InvocationExpressionSyntax, int, bool>>(WrappedType, "ContainsDirective", []);
    private static readonly Func<InvocationExpressionSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<InvocationExpressionSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo", []);

    private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
    {
        public static readonly Func<InvocationExpressionSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<InvocationExpressionSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", [typeof(TNode), typeof(TArg)]);
    }

    public static bool ContainsDirective(this InvocationExpressionSyntax wrappedInstance, int rawKind) =>
        ContainsDirectiveAccessor(wrappedInstance, rawKind);

    public static TNode FirstAncestorOrSelf<TNode, TArg>(this InvocationExpressionSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, [AllowNull, MaybeNull] TArg argument, bool ascendOutOfTrivia) where TNode : SyntaxNode =>
        FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

    /// <summary>
    /// Because other is typed as SyntaxNode and not InvocationExpressionSyntax, any node can be
    /// compared, and the bool returned is the delegate's own result.
    /// </summary>
    public static bool IsIncrementallyIdenticalTo(this InvocationExpressionSyntax wrappedInstance, SyntaxNode other) =>
        IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
}
