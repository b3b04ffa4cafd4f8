/*
 * Provides three members of Roslyn's MemberCrefSyntax as extension methods. Each member is
 * resolved once by AccessorFactory.CreateMethod into a delegate that is stored and reused for
 * every call. Each delegate's first parameter is the MemberCrefSyntax instance, so each extension
 * method forwards its receiver and arguments in their declared order and hands back the delegate's
 * return value untouched. The delegates for ContainsDirective and IsIncrementallyIdenticalTo are
 * created when the outer class initializes. FirstAncestorOrSelf is served by a nested generic
 * class that creates one delegate per combination of type arguments, on the first call using it.
 */
namespace ObteLin.ShimLayer;

/// <summary>
/// Every field is static readonly, assigned once at type initialization and never changed. Should
/// CreateMethod throw, the class fails to initialize: the first access throws
/// TypeInitializationException, and later accesses throw it again.
/// </summary>
public static class MemberCrefSyntaxShimExtensions
{
    /// <summary>
    /// Keep this first among the fields: initializers execute in declaration order, and the
    /// accessor fields read it, so moving it lower would leave it null when CreateMethod runs.
    /// </summary>
    private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.MemberCrefSyntax);
    /// <summary>
    /// The target is looked up by name with no type arguments, hence the empty array. The Int32
    /// kind is relayed as given.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.MemberCrefSyntax,
                                 Int32,
                                 System.Boolean> ContainsDirectiveAccessor =
        ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.MemberCrefSyntax,
                                                                          Int32,
                                                                          System.Boolean>>(WrappedType,
                                                                                                       "ContainsDirective",
                                                                                                       Array.Empty<Type>());
    /// <summary>
    /// Created just like the directive accessor. The parameter is typed as SyntaxNode, so any node
    /// may be compared, and the Boolean comes back unmodified.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.MemberCrefSyntax,
                                 Microsoft.CodeAnalysis.SyntaxNode,
                                 System.Boolean> IsIncrementallyIdenticalToAccessor =
        ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.MemberCrefSyntax,
                                                                          Microsoft.CodeAnalysis.SyntaxNode,
                                                                          System.Boolean>>(WrappedType,
                                                                                                       "IsIncrementallyIdenticalTo",
                                                                                                       Array.Empty<Type>());
    /// <summary>
    /// Static members of a generic class exist separately for each closed type, so each TNode and
    /// TArg pair gets its own cached delegate, built the first time that pair is used. A call with
    /// TArg as int and a later one with TArg as object produce two distinct delegates. The array
    /// passes TNode and TArg to CreateMethod, in contrast to the empty arrays of the other
    /// accessors. Reading the outer WrappedType runs the outer initializer first, so its failure
    /// blocks this path as well.
    /// </summary>
    private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : Microsoft.CodeAnalysis.SyntaxNode
    {
        /// <summary>
        /// Returns the first ancestor that matches the given predicate and argument, or null if nothing matches.
        /// </summary>
        public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.MemberCrefSyntax,
                                    Func<TNode, TArg, bool>,
                                    TArg,
                                    System.Boolean,
                                    TNode> FirstAncestorOrSelfAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.MemberCrefSyntax,
                                                                             Func<TNode, TArg, bool>,
                                                                             TArg,
                                                                             System.Boolean,
                                                                             TNode>>(MemberCrefSyntaxShimExtensions.WrappedType,
                                                                                                    "FirstAncestorOrSelf",
                                                                                                    new[] {typeof(TNode), typeof(TArg)});
    }

    /// <summary>
    /// Returns the first ancestor that matches the given predicate and argument, or null if nothing matches.
    /// </summary>
    public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.MemberCrefSyntax wrappedInstance,
                                                         Func<TNode,
                                                              TArg,
                                                              bool> predicate,
                                                         TArg argument,
                                                         System.Boolean ascendOutOfTrivia)
        where TNode : Microsoft.CodeAnalysis.SyntaxNode =>
        MemberCrefSyntaxShimExtensions.FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor.Invoke(wrappedInstance,
                                                                                                                                predicate,
                                                                                                                                argument,
                                                                                                                                ascendOutOfTrivia);

    /// <summary>
    /// Checks if the node contains a directive of the given kind
    /// </summary>
    /// <param name="rawKind">Is SyntaxKind</param>
    public static System.Boolean ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.MemberCrefSyntax wrappedInstance, Int32 rawKind) =>
        ContainsDirectiveAccessor.Invoke(wrappedInstance,
                                         rawKind);

    /// <summary>
    /// Determines whether the current and the other node are incrementally identical.
    /// </summary>
    public static System.Boolean IsIncrementallyIdenticalTo(
        this Microsoft.CodeAnalysis.CSharp.Syntax.MemberCrefSyntax wrappedInstance,
        Microsoft.CodeAnalysis.SyntaxNode other) =>
        IsIncrementallyIdenticalToAccessor.Invoke(wrappedInstance,
                                                  other);
}
