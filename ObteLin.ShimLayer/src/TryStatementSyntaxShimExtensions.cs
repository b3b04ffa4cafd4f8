/*
 * Calls members of Roslyn's TryStatementSyntax through delegates that AccessorFactory creates from
 * the type and a member-name string. There are no direct references to those members. Each public
 * method forwards its receiver and arguments, in unchanged order, to one cached delegate and
 * returns whatever it returns. All non-generic delegates are created in one step when the class
 * initializes. The generic FirstAncestorOrSelf delegate is created by a nested generic class, once
 * per TNode/TArg pair and only when that pair is first requested. A member that AccessorFactory
 * fails to bind makes the first use of the class throw a TypeInitializationException.
 */
using System.Diagnostics.CodeAnalysis;

namespace ObteLin.ShimLayer;
using ObteLin.ShimLayer.Common;

#pragma warning disable S927 // Unused parameter name should match interface parameter name
#pragma warning disable S1067 // Expressions should not be too complex
#pragma warning disable S104 // Files should not have too many lines of code

/// <summary>
/// Tells coverage tools to skip this class, which only forwards calls.
/// </summary>
[ExcludeFromCodeCoverage]
public static class TryStatementSyntaxShimExtensions
{
    /// <summary>
    /// The accessor initializers below all depend on this field, and static initializers run top to
    /// bottom. Moving it beneath them would hand them null.
    /// </summary>
    private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.TryStatementSyntax);

    /// <summary>
    /// A property accessor takes only the node. The string "AttributeLists" must be spelled exactly
    /// as the member is named.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.TryStatementSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>> AttributeListsAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.CSharp.Syntax.TryStatementSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>>>(WrappedType, "AttributeLists");
    /// <summary>
    /// Receives the params array of AddAttributeLists as one argument.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.TryStatementSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[], Microsoft.CodeAnalysis.CSharp.Syntax.TryStatementSyntax> AddAttributeListsAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.TryStatementSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[], Microsoft.CodeAnalysis.CSharp.Syntax.TryStatementSyntax>>(WrappedType, "AddAttributeLists");
    /// <summary>
    /// This field has the same delegate type as AddAttributeListsAccessor. Only the member-name
    /// string tells the two apart, so pairing the wrong field with a public method would compile
    /// without error.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.TryStatementSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[], Microsoft.CodeAnalysis.CSharp.Syntax.TryStatementSyntax> AddBlockAttributeListsAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.TryStatementSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[], Microsoft.CodeAnalysis.CSharp.Syntax.TryStatementSyntax>>(WrappedType, "AddBlockAttributeLists");
    private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.TryStatementSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.TryStatementSyntax, int, bool>>(WrappedType, "ContainsDirective");
    /// <summary>
    /// Each closed TNode/TArg pair of this nested class has its own static field, so each generic
    /// instantiation gets a separate delegate, built on its first use.
    /// </summary>
    private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : Microsoft.CodeAnalysis.SyntaxNode
    {
        /// <summary>
        /// The factory receives typeof(TNode) and typeof(TArg) so it can bind the matching generic
        /// instantiation. For example, &lt;CatchClauseSyntax, int&gt; is bound separately from
        /// &lt;BlockSyntax, int&gt;.
        /// </summary>
        public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.TryStatementSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.TryStatementSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
    }
    private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.TryStatementSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.TryStatementSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");
    /// <summary>
    /// The delegate's parameters must stay in the order of the Update method below: attribute
    /// lists, try keyword, block, catches, finally clause.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.TryStatementSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.BlockSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.CatchClauseSyntax>, Microsoft.CodeAnalysis.CSharp.Syntax.FinallyClauseSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.TryStatementSyntax> UpdateAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.TryStatementSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.BlockSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.CatchClauseSyntax>, Microsoft.CodeAnalysis.CSharp.Syntax.FinallyClauseSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.TryStatementSyntax>>(WrappedType, "Update");
    private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.TryStatementSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, Microsoft.CodeAnalysis.CSharp.Syntax.TryStatementSyntax> WithAttributeListsAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.TryStatementSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, Microsoft.CodeAnalysis.CSharp.Syntax.TryStatementSyntax>>(WrappedType, "WithAttributeLists");

    /// <summary>
    /// Not an extension method, since there is no this modifier. Call it as
    /// TryStatementSyntaxShimExtensions.get_AttributeLists(node).
    /// </summary>
    public static Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax> get_AttributeLists(Microsoft.CodeAnalysis.CSharp.Syntax.TryStatementSyntax wrappedInstance)
        => AttributeListsAccessor(wrappedInstance);

    /// <summary>
    /// The returned node carries the added lists, and the immutable receiver is unchanged. An empty
    /// call passes an empty array.
    /// </summary>
    public static Microsoft.CodeAnalysis.CSharp.Syntax.TryStatementSyntax AddAttributeLists(this Microsoft.CodeAnalysis.CSharp.Syntax.TryStatementSyntax wrappedInstance, params Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[] items)
        => AddAttributeListsAccessor(wrappedInstance, items);

    /// <summary>
    /// Binds a different member from AddAttributeLists despite the identical signature. Callers
    /// must pick the one that matches the lists they mean to change.
    /// </summary>
    public static Microsoft.CodeAnalysis.CSharp.Syntax.TryStatementSyntax AddBlockAttributeLists(this Microsoft.CodeAnalysis.CSharp.Syntax.TryStatementSyntax wrappedInstance, params Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[] items)
        => AddBlockAttributeListsAccessor(wrappedInstance, items);

    /// <summary>
    /// rawKind is a numeric kind value such as (int)SyntaxKind.IfDirectiveTrivia, forwarded without
    /// checks.
    /// </summary>
    public static bool ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.TryStatementSyntax wrappedInstance, int rawKind)
        => ContainsDirectiveAccessor(wrappedInstance, rawKind);

    /// <summary>
    /// Picks the delegate for this TNode/TArg pair from the nested store and forwards predicate,
    /// argument and ascendOutOfTrivia as given.
    /// </summary>
    public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.TryStatementSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : Microsoft.CodeAnalysis.SyntaxNode
        => FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

    public static bool IsIncrementallyIdenticalTo(this Microsoft.CodeAnalysis.CSharp.Syntax.TryStatementSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other)
        => IsIncrementallyIdenticalToAccessor(wrappedInstance, other);

    public static Microsoft.CodeAnalysis.CSharp.Syntax.TryStatementSyntax Update(this Microsoft.CodeAnalysis.CSharp.Syntax.TryStatementSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax> attributeLists, Microsoft.CodeAnalysis.SyntaxToken tryKeyword, Microsoft.CodeAnalysis.CSharp.Syntax.BlockSyntax block, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.CatchClauseSyntax> catches, Microsoft.CodeAnalysis.CSharp.Syntax.FinallyClauseSyntax @finally)
        => UpdateAccessor(wrappedInstance, attributeLists, tryKeyword, block, catches, @finally);

    /// <summary>
    /// Swaps in a new attribute list collection in place of the old one, unlike AddAttributeLists,
    /// which appends.
    /// </summary>
    public static Microsoft.CodeAnalysis.CSharp.Syntax.TryStatementSyntax WithAttributeLists(this Microsoft.CodeAnalysis.CSharp.Syntax.TryStatementSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax> attributeLists)
        => WithAttributeListsAccessor(wrappedInstance, attributeLists);
}
