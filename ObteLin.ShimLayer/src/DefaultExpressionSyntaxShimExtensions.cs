/*
 * Extends DefaultExpressionSyntax with ContainsDirective, FirstAncestorOrSelf and
 * IsIncrementallyIdenticalTo, and each one forwards its receiver and arguments to a cached
 * delegate and returns the result untouched. The delegates come from AccessorFactory.CreateMethod,
 * which is given the wrapped type and a method name, plus type arguments only for the generic
 * method.
 */
namespace ObteLin.ShimLayer;

/// <summary>
/// This file is generated automatically.
/// </summary>
public static class DefaultExpressionSyntaxShimExtensions
{
    private static readonly Type WrappedType = typeof(DefaultExpressionSyntax);
    private static readonly Func<DefaultExpressionSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<DefaultExpressionSyntax, int, bool>>(WrappedType, "ContainsDirective", []);
    private static readonly Func<DefaultExpressionSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<DefaultExpressionSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo", []);

    private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
    {
        public static readonly Func<DefaultExpressionSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<DefaultExpressionSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", [typeof(TNode), typeof(TArg)]);
    }

    /// <summary>
    /// C# binds a call to an accessible instance method with a matching signature before it
    /// considers any extension method, so this forwarder is used only where no such instance member
    /// is visible to the caller.
    /// </summary>
    public static bool ContainsDirective(this DefaultExpressionSyntax wrappedInstance, int rawKind) =>
        ContainsDirectiveAccessor(wrappedInstance, rawKind);

    public static TNode FirstAncestorOrSelf<TNode, TArg>(this DefaultExpressionSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, [AllowNull, MaybeNull] TArg argument, bool ascendOutOfTrivia) where TNode : SyntaxNode =>
        FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

    public static bool IsIncrementallyIdenticalTo(this DefaultExpressionSyntax wrappedInstance, SyntaxNode other) =>
        IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
}
