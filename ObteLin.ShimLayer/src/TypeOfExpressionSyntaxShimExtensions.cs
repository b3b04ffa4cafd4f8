/*
 * Extends TypeOfExpressionSyntax with three methods that forward the receiver and arguments to
 * delegates from AccessorFactory.CreateMethod and return their results unchanged. Two delegates
 * are built when the class's static fields initialize, in declaration order after WrappedType. The
 * third, for the generic FirstAncestorOrSelf, is built in a nested generic class once for each
 * pair of TNode and TArg, on that pair's first call.
 */
namespace ObteLin.ShimLayer;

/// <summary>
/// This file is generated automatically.
/// </summary>
public static class TypeOfExpressionSyntaxShimExtensions
{
    private static readonly Type WrappedType = typeof(TypeOfExpressionSyntax);
    private static readonly Func<TypeOfExpressionSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<TypeOfExpressionSyntax, int, bool>>(WrappedType, "ContainsDirective", []);
    private static readonly Func<TypeOfExpressionSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<TypeOfExpressionSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo", []);

    private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
    {
        public static readonly Func<TypeOfExpressionSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<TypeOfExpressionSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", [typeof(TNode), typeof(TArg)]);
    }

    public static bool ContainsDirective(this TypeOfExpressionSyntax wrappedInstance, int rawKind) =>
        ContainsDirectiveAccessor(wrappedInstance, rawKind);

    public static TNode FirstAncestorOrSelf<TNode, TArg>(this TypeOfExpressionSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, [AllowNull, MaybeNull] TArg argument, bool ascendOutOfTrivia) where TNode : SyntaxNode =>
        FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

    /// <summary>
    /// Because extension methods are static, a null receiver does not fail at this call site and
    /// instead reaches the delegate as null.
    /// </summary>
    public static bool IsIncrementallyIdenticalTo(this TypeOfExpressionSyntax wrappedInstance, SyntaxNode other) =>
        IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
}
