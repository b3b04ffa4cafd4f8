/*
 * Gives callers three members of Roslyn's DocumentationCommentTriviaSyntax as extension methods,
 * each backed by a delegate that AccessorFactory.CreateMethod resolves once and the class then
 * caches. The instance is the delegate's first parameter, so every extension method only relays
 * its receiver and arguments in order and returns whatever the delegate returns. ContainsDirective
 * and IsIncrementallyIdenticalTo use delegates created eagerly in the static initializer.
 * FirstAncestorOrSelf uses a nested generic class that creates one delegate for each combination
 * of type arguments the first time that combination is called.
 */
namespace ObteLin.ShimLayer;

/// <summary>
/// All fields are static readonly and assigned during type initialization, so no state changes
/// after that point. An exception from CreateMethod becomes a TypeInitializationException at first
/// use of the class and is raised again on each later use.
/// </summary>
public static class DocumentationCommentTriviaSyntaxShimExtensions
{
    /// <summary>
    /// Its position matters: initializers run top to bottom, and the accessors below read this
    /// value, so placing it after them would give CreateMethod null.
    /// </summary>
    private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.DocumentationCommentTriviaSyntax);
    /// <summary>
    /// The empty type array marks the target as non-generic. The Int32 kind is passed through
    /// without conversion.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.DocumentationCommentTriviaSyntax,
                                 Int32,
                                 System.Boolean> ContainsDirectiveAccessor =
        ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.DocumentationCommentTriviaSyntax,
                                                                          Int32,
                                                                          System.Boolean>>(WrappedType,
                                                                                                       "ContainsDirective",
                                                                                                       Array.Empty<Type>());
    /// <summary>
    /// Resolved like the directive accessor. The comparison node is accepted as any SyntaxNode, and
    /// the Boolean answer goes back unchanged.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.DocumentationCommentTriviaSyntax,
                                 Microsoft.CodeAnalysis.SyntaxNode,
                                 System.Boolean> IsIncrementallyIdenticalToAccessor =
        ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.DocumentationCommentTriviaSyntax,
                                                                          Microsoft.CodeAnalysis.SyntaxNode,
                                                                          System.Boolean>>(WrappedType,
                                                                                                       "IsIncrementallyIdenticalTo",
                                                                                                       Array.Empty<Type>());
    /// <summary>
    /// Because statics in a generic class are separate for each closed type, this holds one cached
    /// delegate per TNode and TArg pair, built on first use of that pair. Calls with TNode as
    /// XmlElementSyntax and TArg as string share one delegate, while switching TArg to int creates
    /// another. Both type arguments go to CreateMethod in the array. The reference to the outer
    /// WrappedType makes the outer class initialize first, so its failures also surface here.
    /// </summary>
    private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : Microsoft.CodeAnalysis.SyntaxNode
    {
        /// <summary>
        /// Returns the first ancestor that matches the given predicate and argument, or null if nothing matches.
        /// </summary>
        public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.DocumentationCommentTriviaSyntax,
                                    Func<TNode, TArg, bool>,
                                    TArg,
                                    System.Boolean,
                                    TNode> FirstAncestorOrSelfAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.DocumentationCommentTriviaSyntax,
                                                                             Func<TNode, TArg, bool>,
                                                                             TArg,
                                                                             System.Boolean,
                                                                             TNode>>(DocumentationCommentTriviaSyntaxShimExtensions.WrappedType,
                                                                                                    "FirstAncestorOrSelf",
                                                                                                    new[] {typeof(TNode), typeof(TArg)});
    }

    /// <summary>
    /// Returns the first ancestor that matches the given predicate and argument, or null if nothing matches.
    /// </summary>
    public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.DocumentationCommentTriviaSyntax wrappedInstance,
                                                         Func<TNode,
                                                              TArg,
                                                              bool> predicate,
                                                         TArg argument,
                                                         System.Boolean ascendOutOfTrivia)
        where TNode : Microsoft.CodeAnalysis.SyntaxNode =>
        DocumentationCommentTriviaSyntaxShimExtensions.FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor
            .Invoke(wrappedInstance,
                    predicate,
                    argument,
                    ascendOutOfTrivia);

    /// <summary>
    /// Checks if the node contains a directive of the given kind
    /// </summary>
    /// <param name="rawKind">Is SyntaxKind</param>
    public static System.Boolean ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.DocumentationCommentTriviaSyntax wrappedInstance, Int32 rawKind) =>
        ContainsDirectiveAccessor.Invoke(wrappedInstance,
                                         rawKind);

    /// <summary>
    /// Determines whether the current and the other node are incrementally identical.
    /// </summary>
    public static System.Boolean IsIncrementallyIdenticalTo(
        this Microsoft.CodeAnalysis.CSharp.Syntax.DocumentationCommentTriviaSyntax wrappedInstance,
        Microsoft.CodeAnalysis.SyntaxNode other) =>
        IsIncrementallyIdenticalToAccessor.Invoke(wrappedInstance,
                                                  other);
}
