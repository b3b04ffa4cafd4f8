/*
 * Adds three ArgumentListSyntax extension methods that each pass the receiver and arguments
 * unchanged to a delegate from AccessorFactory.CreateMethod and return its result. The delegates
 * live in static readonly fields, so each is built once rather than on every call. The generic
 * FirstAncestorOrSelf keeps its delegate in a nested generic class because the delegate's type
 * depends on TNode and TArg.
 */
namespace ObteLin.ShimLayer;

/// <summary>
/// This file is generated automatically.
/// </summary>
public static class ArgumentListSyntaxShimExtensions
{
    private static readonly Type WrappedType = typeof(ArgumentListSyntax);
    private static readonly Func<ArgumentListSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<ArgumentListSyntax, int, bool>>(WrappedType, "ContainsDirective", []);
    private static readonly Func<ArgumentListSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<ArgumentListSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo", []);

    /// <summary>
    /// Each closed pair of TNode and TArg gets its own static field, so that pair's delegate is
    /// built the first time the pair is used.
    /// </summary>
    private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
    {
        public static readonly Func<ArgumentListSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<ArgumentListSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", [typeof(TNode), typeof(TArg)]);
    }

    public static bool ContainsDirective(this ArgumentListSyntax wrappedInstance, int rawKind) =>
        ContainsDirectiveAccessor(wrappedInstance, rawKind);

    public static TNode FirstAncestorOrSelf<TNode, TArg>(this ArgumentListSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, [AllowNull, MaybeNull] TArg argument, bool ascendOutOfTrivia) where TNode : SyntaxNode =>
        FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

    public static bool IsIncrementallyIdenticalTo(this ArgumentListSyntax wrappedInstance, SyntaxNode other) =>
        IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
}
