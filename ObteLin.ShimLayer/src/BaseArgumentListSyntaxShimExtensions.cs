/*
 * Adds five BaseArgumentListSyntax extension methods, each a one-line pass-through to a delegate
 * that AccessorFactory.CreateMethod builds from the wrapped type, a method name and any type
 * arguments. AddArguments and WithArguments return whatever BaseArgumentListSyntax the delegate
 * hands back, while the other three return a bool or an ancestor node. The delegates are cached in
 * static fields, and the generic delegate is cached once for each pair of type arguments.
 */
namespace ObteLin.ShimLayer;

/// <summary>
/// This file is generated automatically.
/// </summary>
public static class BaseArgumentListSyntaxShimExtensions
{
    /// <summary>
    /// This must stay above the accessor fields because static initializers run in textual order,
    /// so below them it would still be null when they read it.
    /// </summary>
    private static readonly Type WrappedType = typeof(BaseArgumentListSyntax);
    private static readonly Func<BaseArgumentListSyntax, ArgumentSyntax[], BaseArgumentListSyntax> AddArgumentsAccessor = AccessorFactory.CreateMethod<Func<BaseArgumentListSyntax, ArgumentSyntax[], BaseArgumentListSyntax>>(WrappedType, "AddArguments", []);
    private static readonly Func<BaseArgumentListSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<BaseArgumentListSyntax, int, bool>>(WrappedType, "ContainsDirective", []);
    private static readonly Func<BaseArgumentListSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<BaseArgumentListSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo", []);
    private static readonly Func<BaseArgumentListSyntax, SeparatedSyntaxList<ArgumentSyntax>, BaseArgumentListSyntax> WithArgumentsAccessor = AccessorFactory.CreateMethod<Func<BaseArgumentListSyntax, SeparatedSyntaxList<ArgumentSyntax>, BaseArgumentListSyntax>>(WrappedType, "WithArguments", []);

    private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
    {
        /// <summary>
        /// The non-generic accessors pass an empty type-argument list, while this one passes
        /// typeof(TNode) and typeof(TArg) so that the delegate matches the closed generic
        /// signature.
        /// </summary>
        public static readonly Func<BaseArgumentListSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<BaseArgumentListSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", [typeof(TNode), typeof(TArg)]);
    }

    /// <summary>
    /// Because items is params, a call without items forwards an empty array, and an explicit null
    /// array is forwarded as null.
    /// </summary>
    public static BaseArgumentListSyntax AddArguments(this BaseArgumentListSyntax wrappedInstance, params ArgumentSyntax[] items) =>
        AddArgumentsAccessor(wrappedInstance, items);

    public static bool ContainsDirective(this BaseArgumentListSyntax wrappedInstance, int rawKind) =>
        ContainsDirectiveAccessor(wrappedInstance, rawKind);

    public static TNode FirstAncestorOrSelf<TNode, TArg>(this BaseArgumentListSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, [AllowNull, MaybeNull] TArg argument, bool ascendOutOfTrivia) where TNode : SyntaxNode =>
        FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

    public static bool IsIncrementallyIdenticalTo(this BaseArgumentListSyntax wrappedInstance, SyntaxNode other) =>
        IsIncrementallyIdenticalToAccessor(wrappedInstance, other);

    public static BaseArgumentListSyntax WithArguments(this BaseArgumentListSyntax wrappedInstance, SeparatedSyntaxList<ArgumentSyntax> arguments) =>
        WithArgumentsAccessor(wrappedInstance, arguments);
}
