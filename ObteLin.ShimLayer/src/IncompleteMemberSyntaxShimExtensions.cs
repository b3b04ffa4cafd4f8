/*
 * Makes three members of Roslyn's IncompleteMemberSyntax callable as extension methods by turning
 * each into a delegate once, via AccessorFactory.CreateMethod, and routing every call through it.
 * Because the delegates expect the IncompleteMemberSyntax instance first, each extension method
 * simply forwards its receiver followed by its other arguments and returns the delegate's result.
 * The ContainsDirective and IsIncrementallyIdenticalTo delegates are created when the outer class
 * initializes. FirstAncestorOrSelf relies on a nested generic class that creates and keeps a
 * separate delegate for every pair of type arguments it is called with.
 */
namespace ObteLin.ShimLayer;

/// <summary>
/// Stateless apart from the static readonly delegates fixed during type initialization. If
/// CreateMethod throws for any of them, the first access to the class raises
/// TypeInitializationException, and so does every access after it.
/// </summary>
public static class IncompleteMemberSyntaxShimExtensions
{
    /// <summary>
    /// Declared ahead of the accessors on purpose. Static initializers run in source order, and the
    /// fields below need this value to be set already, or CreateMethod would receive null.
    /// </summary>
    private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.IncompleteMemberSyntax);
    /// <summary>
    /// Takes an empty type array because the target has no type parameters. The kind is an Int32
    /// handed to the delegate exactly as received.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.IncompleteMemberSyntax,
                                 Int32,
                                 System.Boolean> ContainsDirectiveAccessor =
        ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.IncompleteMemberSyntax,
                                                                          Int32,
                                                                          System.Boolean>>(WrappedType,
                                                                                                       "ContainsDirective",
                                                                                                       Array.Empty<Type>());
    /// <summary>
    /// Same construction as the directive accessor. The argument is any SyntaxNode, and the
    /// delegate's Boolean result is returned directly.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.IncompleteMemberSyntax,
                                 Microsoft.CodeAnalysis.SyntaxNode,
                                 System.Boolean> IsIncrementallyIdenticalToAccessor =
        ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.IncompleteMemberSyntax,
                                                                          Microsoft.CodeAnalysis.SyntaxNode,
                                                                          System.Boolean>>(WrappedType,
                                                                                                       "IsIncrementallyIdenticalTo",
                                                                                                       Array.Empty<Type>());
    /// <summary>
    /// Each closed form of this generic class has its own copy of the static field, so the delegate
    /// for a given TNode and TArg is built once, on the first call using those types. For example,
    /// asking with TArg as int and later with TArg as bool yields two separate delegates. The type
    /// array supplies TNode and TArg to CreateMethod, where the other accessors pass an empty
    /// array. Using the outer WrappedType initializes the outer class first, so a failure there
    /// also stops this accessor.
    /// </summary>
    private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : Microsoft.CodeAnalysis.SyntaxNode
    {
        /// <summary>
        /// Returns the first ancestor that matches the given predicate and argument, or null if nothing matches.
        /// </summary>
        public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.IncompleteMemberSyntax,
                                    Func<TNode, TArg, bool>,
                                    TArg,
                                    System.Boolean,
                                    TNode> FirstAncestorOrSelfAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.IncompleteMemberSyntax,
                                                                             Func<TNode, TArg, bool>,
                                                                             TArg,
                                                                             System.Boolean,
                                                                             TNode>>(IncompleteMemberSyntaxShimExtensions.WrappedType,
                                                                                                    "FirstAncestorOrSelf",
                                                                                                    new[] {typeof(TNode), typeof(TArg)});
    }

    /// <summary>
    /// Returns the first ancestor that matches the given predicate and argument, or null if nothing matches.
    /// </summary>
    public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.IncompleteMemberSyntax wrappedInstance,
                                                         Func<TNode,
                                                              TArg,
                                                              bool> predicate,
                                                         TArg argument,
                                                         System.Boolean ascendOutOfTrivia)
        where TNode : Microsoft.CodeAnalysis.SyntaxNode =>
        IncompleteMemberSyntaxShimExtensions.FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor.Invoke(wrappedInstance,
                                                                                                                                      predicate,
                                                                                                                                      argument,
                                                                                                                                      ascendOutOfTrivia);

    /// <summary>
    /// Checks if the node contains a directive of the given kind
    /// </summary>
    /// <param name="rawKind">Is SyntaxKind</param>
    public static bool ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.IncompleteMemberSyntax wrappedInstance, Int32 rawKind) =>
        ContainsDirectiveAccessor.Invoke(wrappedInstance,
                                         rawKind);

    /// <summary>
    /// Determines whether the current and the other node are incrementally identical.
    /// </summary>
    public static System.Boolean IsIncrementallyIdenticalTo(
        this Microsoft.CodeAnalysis.CSharp.Syntax.IncompleteMemberSyntax wrappedInstance,
        Microsoft.CodeAnalysis.SyntaxNode other) =>
        IsIncrementallyIdenticalToAccessor.Invoke(wrappedInstance,
                                                  other);
}
