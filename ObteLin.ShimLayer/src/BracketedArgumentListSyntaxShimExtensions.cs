/*
 * Gives BracketedArgumentListSyntax three extension methods that forward to delegates built by
 * AccessorFactory.CreateMethod and cached in static readonly fields. The two non-generic delegates
 * are created together when the class's static fields initialize. The generic FirstAncestorOrSelf
 * delegate is created lazily, once for each combination of TNode and TArg, when its nested store
 * is first touched.
 */
namespace ObteLin.ShimLayer;

/// <summary>
/// This file is generated automatically.
/// </summary>
public static class BracketedArgumentListSyntaxShimExtensions
{
    private static readonly Type WrappedType = typeof(BracketedArgumentListSyntax);
    private static readonly Func<BracketedArgumentListSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<BracketedArgumentListSyntax, int, bool>>(WrappedType, "ContainsDirective", []);
    private static readonly Func<BracketedArgumentListSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<BracketedArgumentListSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo", []);

    private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
    {
        public static readonly Func<BracketedArgumentListSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<BracketedArgumentListSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", [typeof(TNode), typeof(TArg)]);
    }

    public static bool ContainsDirective(this BracketedArgumentListSyntax wrappedInstance, int rawKind) =>
        ContainsDirectiveAccessor(wrappedInstance, rawKind);

    /// <summary>
    /// AllowNull and MaybeNull tell nullable analysis that argument may be null even when TArg is a
    /// non-nullable type, and the value reaches the delegate exactly as given.
    /// </summary>
    public static TNode FirstAncestorOrSelf<TNode, TArg>(this BracketedArgumentListSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, [AllowNull, MaybeNull] TArg argument, bool ascendOutOfTrivia) where TNode : SyntaxNode =>
        FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

    public static bool IsIncrementallyIdenticalTo(this BracketedArgumentListSyntax wrappedInstance, SyntaxNode other) =>
        IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
}
