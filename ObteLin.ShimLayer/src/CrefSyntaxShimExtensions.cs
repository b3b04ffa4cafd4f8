/*
 * Exposes three members of Roslyn's CrefSyntax as extension methods. Each member is resolved once
 * through AccessorFactory.CreateMethod into a strongly typed delegate, and every later call is
 * forwarded to that delegate. Each delegate takes the CrefSyntax instance as its first parameter,
 * so every extension method passes its receiver and its own arguments straight through in the same
 * order. The two non-generic delegates are built by the outer class's static initializer. The
 * generic FirstAncestorOrSelf delegate is built lazily inside a nested generic class, one delegate
 * per distinct pair of type arguments.
 */
namespace ObteLin.ShimLayer;

/// <summary>
/// Keeps no per-call state: every field is static readonly and set during type initialization. If
/// CreateMethod throws while these fields are being set, the error surfaces as a
/// TypeInitializationException on first use of the class, and every later use throws the same way.
/// </summary>
public static class CrefSyntaxShimExtensions
{
    /// <summary>
    /// Must stay declared above the accessor fields. Static field initializers run in textual
    /// order, so moving this below them would pass a null type to CreateMethod.
    /// </summary>
    private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.CrefSyntax);
    /// <summary>
    /// Bound by name with an empty type array, since the target takes no type arguments. The kind
    /// travels as a plain Int32 and is handed over unchanged.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.CrefSyntax,
                                 Int32,
                                 System.Boolean> ContainsDirectiveAccessor =
        ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.CrefSyntax,
                                                                          Int32,
                                                                          System.Boolean>>(WrappedType,
                                                                                                       "ContainsDirective",
                                                                                                       Array.Empty<Type>());
    /// <summary>
    /// Built the same way as the directive accessor. The other node is typed as the base
    /// SyntaxNode, so any node can be compared, and the Boolean result is returned to the caller as
    /// is.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.CrefSyntax,
                                 Microsoft.CodeAnalysis.SyntaxNode,
                                 System.Boolean> IsIncrementallyIdenticalToAccessor =
        ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.CrefSyntax,
                                                                          Microsoft.CodeAnalysis.SyntaxNode,
                                                                          System.Boolean>>(WrappedType,
                                                                                                       "IsIncrementallyIdenticalTo",
                                                                                                       Array.Empty<Type>());
    /// <summary>
    /// A generic static class gives each closed pair of TNode and TArg its own static field,
    /// created on the first call with that pair and reused afterwards. For example, a call with
    /// TArg as int builds one delegate, and a later call with TArg as string builds a second. The
    /// type array carries both type arguments, unlike the empty arrays used above. Reading
    /// WrappedType from the outer class forces the outer initializer to run first, so a failure
    /// there also blocks this path.
    /// </summary>
    private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : Microsoft.CodeAnalysis.SyntaxNode
    {
        /// <summary>
        /// Returns the first ancestor that matches the given predicate and argument, or null if nothing matches.
        /// </summary>
        public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.CrefSyntax,
                                    Func<TNode, TArg, bool>,
                                    TArg,
                                    System.Boolean,
                                    TNode> FirstAncestorOrSelfAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.CrefSyntax,
                                                                             Func<TNode, TArg, bool>,
                                                                             TArg,
                                                                             System.Boolean,
                                                                             TNode>>(CrefSyntaxShimExtensions.WrappedType,
                                                                                                    "FirstAncestorOrSelf",
                                                                                                    new[] {typeof(TNode), typeof(TArg)});
    }

    /// <summary>
    /// Returns the first ancestor that matches the given predicate and argument, or null if nothing matches.
    /// </summary>
    public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.CrefSyntax wrappedInstance,
                                                         Func<TNode,
                                                              TArg,
                                                              bool> predicate,
                                                         TArg argument,
                                                         System.Boolean ascendOutOfTrivia)
        where TNode : Microsoft.CodeAnalysis.SyntaxNode =>
        CrefSyntaxShimExtensions.FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor.Invoke(wrappedInstance,
                                                                                                                          predicate,
                                                                                                                          argument,
                                                                                                                          ascendOutOfTrivia);

    /// <summary>
    /// Checks if the node contains a directive of the given kind
    /// </summary>
    /// <param name="rawKind">Is SyntaxKind</param>
    public static System.Boolean ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.CrefSyntax wrappedInstance, Int32 rawKind) =>
        ContainsDirectiveAccessor.Invoke(wrappedInstance,
                                         rawKind);

    /// <summary>
    /// Determines whether the current and the other node are incrementally identical.
    /// </summary>
    public static System.Boolean IsIncrementallyIdenticalTo(
        this Microsoft.CodeAnalysis.CSharp.Syntax.CrefSyntax wrappedInstance,
        Microsoft.CodeAnalysis.SyntaxNode other) =>
        IsIncrementallyIdenticalToAccessor.Invoke(wrappedInstance,
                                                  other);
}
