/*
 * Exposes three members of Roslyn's QualifiedCrefSyntax as extension methods by having
 * AccessorFactory.CreateMethod bind each one, a single time, to a typed delegate that is then
 * called for every invocation. The delegates take the QualifiedCrefSyntax instance first, so each
 * extension method forwards its receiver and its other arguments in order and returns the
 * delegate's value directly. Delegates for ContainsDirective and IsIncrementallyIdenticalTo exist
 * as soon as the outer class initializes. The generic FirstAncestorOrSelf uses a nested generic
 * class that creates a delegate per pair of type arguments the first time that pair is called.
 */
namespace ObteLin.ShimLayer;

/// <summary>
/// Holds only static readonly fields, set during type initialization and unchanged afterwards. If
/// CreateMethod throws while they are being set, accessing the class throws
/// TypeInitializationException, both the first time and every time after.
/// </summary>
public static class QualifiedCrefSyntaxShimExtensions
{
    /// <summary>
    /// Order matters here: static initializers run as written, and the accessors read this field,
    /// so declaring it after them would give CreateMethod a null type.
    /// </summary>
    private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.QualifiedCrefSyntax);
    /// <summary>
    /// Resolved with an empty type array, since the target needs no type arguments. The kind
    /// arrives as Int32 and is passed along unaltered.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.QualifiedCrefSyntax,
                                 Int32,
                                 System.Boolean> ContainsDirectiveAccessor =
        ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.QualifiedCrefSyntax,
                                                                          Int32,
                                                                          System.Boolean>>(WrappedType,
                                                                                                       "ContainsDirective",
                                                                                                       Array.Empty<Type>());
    /// <summary>
    /// Resolved the same way as the directive accessor. It compares against any SyntaxNode and
    /// returns its Boolean unchanged.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.QualifiedCrefSyntax,
                                 Microsoft.CodeAnalysis.SyntaxNode,
                                 System.Boolean> IsIncrementallyIdenticalToAccessor =
        ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.QualifiedCrefSyntax,
                                                                          Microsoft.CodeAnalysis.SyntaxNode,
                                                                          System.Boolean>>(WrappedType,
                                                                                                       "IsIncrementallyIdenticalTo",
                                                                                                       Array.Empty<Type>());
    /// <summary>
    /// Each closed TNode and TArg pair has its own static storage in this generic class, so the
    /// delegate for that pair is created on its first call and reused from then on. A call with
    /// TArg as int and another with TArg as char therefore build two delegates. The array hands
    /// TNode and TArg to CreateMethod, whereas the non-generic accessors pass an empty one.
    /// Referencing the outer WrappedType makes the outer class initialize first, so an outer
    /// failure also affects this accessor.
    /// </summary>
    private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : Microsoft.CodeAnalysis.SyntaxNode
    {
        /// <summary>
        /// Returns the first ancestor that matches the given predicate and argument, or null if nothing matches.
        /// </summary>
        public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.QualifiedCrefSyntax,
                                    Func<TNode, TArg, bool>,
                                    TArg,
                                    System.Boolean,
                                    TNode> FirstAncestorOrSelfAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.QualifiedCrefSyntax,
                                                                             Func<TNode, TArg, bool>,
                                                                             TArg,
                                                                             System.Boolean,
                                                                             TNode>>(QualifiedCrefSyntaxShimExtensions.WrappedType,
                                                                                                    "FirstAncestorOrSelf",
                                                                                                    new[] {typeof(TNode), typeof(TArg)});
    }

    /// <summary>
    /// Returns the first ancestor that matches the given predicate and argument, or null if nothing matches.
    /// </summary>
    public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.QualifiedCrefSyntax wrappedInstance,
                                                         Func<TNode,
                                                              TArg,
                                                              bool> predicate,
                                                         TArg argument,
                                                         System.Boolean ascendOutOfTrivia)
        where TNode : Microsoft.CodeAnalysis.SyntaxNode =>
        QualifiedCrefSyntaxShimExtensions.FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor.Invoke(wrappedInstance,
                                                                                                                                  predicate,
                                                                                                                                  argument,
                                                                                                                                  ascendOutOfTrivia);

    /// <summary>
    /// Checks if the node contains a directive of the given kind
    /// </summary>
    /// <param name="rawKind">Is SyntaxKind</param>
    public static System.Boolean ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.QualifiedCrefSyntax wrappedInstance, Int32 rawKind) =>
        ContainsDirectiveAccessor.Invoke(wrappedInstance,
                                         rawKind);

    /// <summary>
    /// Determines whether the current and the other node are incrementally identical.
    /// </summary>
    public static System.Boolean IsIncrementallyIdenticalTo(
        this Microsoft.CodeAnalysis.CSharp.Syntax.QualifiedCrefSyntax wrappedInstance,
        Microsoft.CodeAnalysis.SyntaxNode other) =>
        IsIncrementallyIdenticalToAccessor.Invoke(wrappedInstance,
                                                  other);
}
