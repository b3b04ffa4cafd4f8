/*
 * Wraps three members of Roslyn's NameMemberCrefSyntax as extension methods, each backed by a
 * typed delegate that AccessorFactory.CreateMethod produces once and the class keeps for all later
 * calls. The instance occupies the delegate's first parameter, so every extension method passes
 * its receiver followed by its remaining arguments, in the same order, and returns the result as
 * is. The two non-generic delegates are set up by the outer static initializer.
 * FirstAncestorOrSelf goes through a nested generic class that lazily produces one delegate for
 * each distinct pair of type arguments.
 */
namespace ObteLin.ShimLayer;

/// <summary>
/// No state changes after initialization: the only fields are static readonly delegates and the
/// wrapped type. A throw from CreateMethod during their setup turns into a
/// TypeInitializationException on first use of the class, repeated on every subsequent use.
/// </summary>
public static class NameMemberCrefSyntaxShimExtensions
{
    /// <summary>
    /// Must precede the accessor fields, because static initializers run in the order written and
    /// those fields pass this value to CreateMethod; declared later, it would still be null at that
    /// point.
    /// </summary>
    private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.NameMemberCrefSyntax);
    /// <summary>
    /// An empty type array is passed because the resolved target is not generic. The raw Int32 kind
    /// reaches the delegate unchanged.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.NameMemberCrefSyntax,
                                 Int32,
                                 System.Boolean> ContainsDirectiveAccessor =
        ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.NameMemberCrefSyntax,
                                                                          Int32,
                                                                          System.Boolean>>(WrappedType,
                                                                                                       "ContainsDirective",
                                                                                                       Array.Empty<Type>());
    /// <summary>
    /// Follows the directive accessor's pattern. Any SyntaxNode can be supplied for comparison, and
    /// the Boolean outcome is returned without change.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.NameMemberCrefSyntax,
                                 Microsoft.CodeAnalysis.SyntaxNode,
                                 System.Boolean> IsIncrementallyIdenticalToAccessor =
        ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.NameMemberCrefSyntax,
                                                                          Microsoft.CodeAnalysis.SyntaxNode,
                                                                          System.Boolean>>(WrappedType,
                                                                                                       "IsIncrementallyIdenticalTo",
                                                                                                       Array.Empty<Type>());
    /// <summary>
    /// Since each closed generic type has its own statics, this class caches a separate delegate
    /// for every TNode and TArg pair, created on the first call that uses the pair. For instance,
    /// TArg as int and TArg as string give two delegates that never interfere. Both type arguments
    /// are sent to CreateMethod in the array, unlike the empty arrays elsewhere in the class.
    /// Touching the outer WrappedType triggers the outer initializer first, so an error there also
    /// prevents this accessor from being built.
    /// </summary>
    private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : Microsoft.CodeAnalysis.SyntaxNode
    {
        /// <summary>
        /// Returns the first ancestor that matches the given predicate and argument, or null if nothing matches.
        /// </summary>
        public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.NameMemberCrefSyntax,
                                    Func<TNode, TArg, bool>,
                                    TArg,
                                    System.Boolean,
                                    TNode> FirstAncestorOrSelfAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.NameMemberCrefSyntax,
                                                                             Func<TNode, TArg, bool>,
                                                                             TArg,
                                                                             System.Boolean,
                                                                             TNode>>(NameMemberCrefSyntaxShimExtensions.WrappedType,
                                                                                                    "FirstAncestorOrSelf",
                                                                                                    new[] {typeof(TNode), typeof(TArg)});
    }

    /// <summary>
    /// Returns the first ancestor that matches the given predicate and argument, or null if nothing matches.
    /// </summary>
    public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.NameMemberCrefSyntax wrappedInstance,
                                                         Func<TNode,
                                                              TArg,
                                                              bool> predicate,
                                                         TArg argument,
                                                         System.Boolean ascendOutOfTrivia)
        where TNode : Microsoft.CodeAnalysis.SyntaxNode =>
        NameMemberCrefSyntaxShimExtensions.FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor.Invoke(wrappedInstance,
                                                                                                                                    predicate,
                                                                                                                                    argument,
                                                                                                                                    ascendOutOfTrivia);

    /// <summary>
    /// Checks if the node contains a directive of the given kind
    /// </summary>
    /// <param name="rawKind">Is SyntaxKind</param>
    public static System.Boolean ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.NameMemberCrefSyntax wrappedInstance, Int32 rawKind) =>
        ContainsDirectiveAccessor.Invoke(wrappedInstance,
                                         rawKind);

    /// <summary>
    /// Determines whether the current and the other node are incrementally identical.
    /// </summary>
    public static System.Boolean IsIncrementallyIdenticalTo(
        this Microsoft.CodeAnalysis.CSharp.Syntax.NameMemberCrefSyntax wrappedInstance,
        Microsoft.CodeAnalysis.SyntaxNode other) =>
        IsIncrementallyIdenticalToAccessor.Invoke(wrappedInstance,
                                                  other);
}
