/*
 * Presents three members of Roslyn's TypeCrefSyntax as extension methods. Each member is turned
 * once by AccessorFactory.CreateMethod into a typed delegate, which is cached and invoked on every
 * call. Every delegate receives the TypeCrefSyntax instance as its first argument, so each
 * extension method relays its receiver and arguments in order and returns the delegate's result
 * unchanged. The ContainsDirective and IsIncrementallyIdenticalTo delegates come from the outer
 * static initializer. FirstAncestorOrSelf draws on a nested generic class that builds a separate
 * delegate the first time each pair of type arguments is used.
 */
namespace ObteLin.ShimLayer;

/// <summary>
/// Its fields are all static readonly and fixed when the type initializes. A CreateMethod exception
/// at that stage makes the first access to the class throw TypeInitializationException, and each
/// later access throws it too.
/// </summary>
public static class TypeCrefSyntaxShimExtensions
{
    /// <summary>
    /// Has to come before the accessor fields. Initializers run in textual order and the fields
    /// below pass this value to CreateMethod, which would otherwise get null.
    /// </summary>
    private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.TypeCrefSyntax);
    /// <summary>
    /// No type arguments are needed for this target, so the array is empty. The Int32 kind is
    /// handed to the delegate exactly as the caller gave it.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.TypeCrefSyntax,
                                 Int32,
                                 System.Boolean> ContainsDirectiveAccessor =
        ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.TypeCrefSyntax,
                                                                          Int32,
                                                                          System.Boolean>>(WrappedType,
                                                                                                       "ContainsDirective",
                                                                                                       Array.Empty<Type>());
    /// <summary>
    /// Built like the directive accessor. The other node may be any SyntaxNode, and the Boolean
    /// result is returned unchanged.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.TypeCrefSyntax,
                                 Microsoft.CodeAnalysis.SyntaxNode,
                                 System.Boolean> IsIncrementallyIdenticalToAccessor =
        ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.TypeCrefSyntax,
                                                                          Microsoft.CodeAnalysis.SyntaxNode,
                                                                          System.Boolean>>(WrappedType,
                                                                                                       "IsIncrementallyIdenticalTo",
                                                                                                       Array.Empty<Type>());
    /// <summary>
    /// Generic statics are kept per closed type, so every TNode and TArg pair owns one delegate,
    /// created on the first call with that pair and cached afterwards. Calling with TArg as int and
    /// later with TArg as long builds two delegates. TNode and TArg travel to CreateMethod in the
    /// array, where the non-generic accessors send an empty one. The outer WrappedType is read
    /// here, which initializes the outer class first, so a failure there also blocks this accessor.
    /// </summary>
    private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : Microsoft.CodeAnalysis.SyntaxNode
    {
        /// <summary>
        /// Returns the first ancestor that matches the given predicate and argument, or null if nothing matches.
        /// </summary>
        public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.TypeCrefSyntax,
                                    Func<TNode, TArg, bool>,
                                    TArg,
                                    System.Boolean,
                                    TNode> FirstAncestorOrSelfAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.TypeCrefSyntax,
                                                                             Func<TNode, TArg, bool>,
                                                                             TArg,
                                                                             System.Boolean,
                                                                             TNode>>(TypeCrefSyntaxShimExtensions.WrappedType,
                                                                                                    "FirstAncestorOrSelf",
                                                                                                    new[] {typeof(TNode), typeof(TArg)});
    }

    /// <summary>
    /// Returns the first ancestor that matches the given predicate and argument, or null if nothing matches.
    /// </summary>
    public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.TypeCrefSyntax wrappedInstance,
                                                         Func<TNode,
                                                              TArg,
                                                              bool> predicate,
                                                         TArg argument,
                                                         System.Boolean ascendOutOfTrivia)
        where TNode : Microsoft.CodeAnalysis.SyntaxNode =>
        TypeCrefSyntaxShimExtensions.FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor.Invoke(wrappedInstance,
                                                                                                                              predicate,
                                                                                                                              argument,
                                                                                                                              ascendOutOfTrivia);

    /// <summary>
    /// Checks if the node contains a directive of the given kind
    /// </summary>
    /// <param name="rawKind">Is SyntaxKind</param>
    public static System.Boolean ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.TypeCrefSyntax wrappedInstance, Int32 rawKind) =>
        ContainsDirectiveAccessor.Invoke(wrappedInstance,
                                         rawKind);

    /// <summary>
    /// Determines whether the current and the other node are incrementally identical.
    /// </summary>
    public static System.Boolean IsIncrementallyIdenticalTo(
        this Microsoft.CodeAnalysis.CSharp.Syntax.TypeCrefSyntax wrappedInstance,
        Microsoft.CodeAnalysis.SyntaxNode other) =>
        IsIncrementallyIdenticalToAccessor.Invoke(wrappedInstance,
                                                  other);
}
