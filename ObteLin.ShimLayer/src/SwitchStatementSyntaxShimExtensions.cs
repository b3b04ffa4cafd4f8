/*
 * Exposes members of Roslyn's SwitchStatementSyntax through delegates that AccessorFactory builds
 * from the wrapped type and a member name given as a string, rather than through direct member
 * access. Each public method passes its receiver and arguments, in the same order, to one cached
 * delegate and returns that delegate's result unchanged. The non-generic delegates sit in static
 * readonly fields, so they are all built together when the class is first initialized. The generic
 * FirstAncestorOrSelf delegate is built separately for each pair of type arguments, inside a
 * nested class. If AccessorFactory throws for any member while building these fields, the error
 * surfaces as a TypeInitializationException on the first use of the class.
 */
using System.Diagnostics.CodeAnalysis;

namespace ObteLin.ShimLayer;
using ObteLin.ShimLayer.Common;

#pragma warning disable S927 // Unused parameter name should match interface parameter name
#pragma warning disable S1067 // Expressions should not be too complex
#pragma warning disable S104 // Files should not have too many lines of code

/// <summary>
/// Tells coverage tools to leave out the whole class, whose members here do nothing but forward
/// calls.
/// </summary>
[ExcludeFromCodeCoverage]
public static class SwitchStatementSyntaxShimExtensions
{
    /// <summary>
    /// Every accessor initializer below reads this field. Static initializers run in textual order,
    /// so this field must stay above them, or they would receive null.
    /// </summary>
    private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.SwitchStatementSyntax);

    /// <summary>
    /// Built with CreateProperty rather than CreateMethod, so the delegate takes only the node. The
    /// string must match the property name exactly, because it is the only link to the member.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.SwitchStatementSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>> AttributeListsAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.CSharp.Syntax.SwitchStatementSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>>>(WrappedType, "AttributeLists");
    /// <summary>
    /// The delegate's AttributeListSyntax[] parameter matches the params array of
    /// AddAttributeLists, so the array is passed on as a single argument.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.SwitchStatementSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[], Microsoft.CodeAnalysis.CSharp.Syntax.SwitchStatementSyntax> AddAttributeListsAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.SwitchStatementSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[], Microsoft.CodeAnalysis.CSharp.Syntax.SwitchStatementSyntax>>(WrappedType, "AddAttributeLists");
    private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.SwitchStatementSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.SwitchStatementSyntax, int, bool>>(WrappedType, "ContainsDirective");
    /// <summary>
    /// A generic method cannot share one non-generic field, so this nested class gives each closed
    /// TNode/TArg pair its own static field. That field is built the first time the pair is used.
    /// </summary>
    private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : Microsoft.CodeAnalysis.SyntaxNode
    {
        /// <summary>
        /// The type arguments are passed as Type objects so that the factory can bind the generic
        /// method for this exact pair. For example, &lt;BlockSyntax, int&gt; gets a delegate
        /// separate from the one for &lt;MethodDeclarationSyntax, string&gt;.
        /// </summary>
        public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.SwitchStatementSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.SwitchStatementSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
    }
    private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.SwitchStatementSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.SwitchStatementSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");
    /// <summary>
    /// The delegate's parameter order must match the Update signature below: the receiver first,
    /// then eight parts from the attribute lists to the close brace. Because several parameters
    /// share the SyntaxToken type, swapping two of them would still compile.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.SwitchStatementSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.SwitchSectionSyntax>, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.SwitchStatementSyntax> UpdateAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.SwitchStatementSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.SwitchSectionSyntax>, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.SwitchStatementSyntax>>(WrappedType, "Update");
    private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.SwitchStatementSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, Microsoft.CodeAnalysis.CSharp.Syntax.SwitchStatementSyntax> WithAttributeListsAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.SwitchStatementSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, Microsoft.CodeAnalysis.CSharp.Syntax.SwitchStatementSyntax>>(WrappedType, "WithAttributeLists");

    /// <summary>
    /// This method has no this modifier, so it is not an extension method and must be called as
    /// SwitchStatementSyntaxShimExtensions.get_AttributeLists(node).
    /// </summary>
    public static Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax> get_AttributeLists(Microsoft.CodeAnalysis.CSharp.Syntax.SwitchStatementSyntax wrappedInstance)
        => AttributeListsAccessor(wrappedInstance);

    /// <summary>
    /// A call with no items passes an empty array. Roslyn nodes are immutable, so the receiver is
    /// left as it was and the caller must keep the returned node.
    /// </summary>
    public static Microsoft.CodeAnalysis.CSharp.Syntax.SwitchStatementSyntax AddAttributeLists(this Microsoft.CodeAnalysis.CSharp.Syntax.SwitchStatementSyntax wrappedInstance, params Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[] items)
        => AddAttributeListsAccessor(wrappedInstance, items);

    /// <summary>
    /// rawKind is a kind's numeric value, such as (int)SyntaxKind.IfDirectiveTrivia. It is passed
    /// on without any check.
    /// </summary>
    public static bool ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.SwitchStatementSyntax wrappedInstance, int rawKind)
        => ContainsDirectiveAccessor(wrappedInstance, rawKind);

    /// <summary>
    /// Looks up the delegate in the nested store for this TNode/TArg pair, then passes predicate,
    /// argument and ascendOutOfTrivia on unchanged.
    /// </summary>
    public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.SwitchStatementSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : Microsoft.CodeAnalysis.SyntaxNode
        => FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

    public static bool IsIncrementallyIdenticalTo(this Microsoft.CodeAnalysis.CSharp.Syntax.SwitchStatementSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other)
        => IsIncrementallyIdenticalToAccessor(wrappedInstance, other);

    /// <summary>
    /// The caller must supply every part of the statement, and the bound member receives them in
    /// the order declared here.
    /// </summary>
    public static Microsoft.CodeAnalysis.CSharp.Syntax.SwitchStatementSyntax Update(this Microsoft.CodeAnalysis.CSharp.Syntax.SwitchStatementSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax> attributeLists, Microsoft.CodeAnalysis.SyntaxToken switchKeyword, Microsoft.CodeAnalysis.SyntaxToken openParenToken, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax expression, Microsoft.CodeAnalysis.SyntaxToken closeParenToken, Microsoft.CodeAnalysis.SyntaxToken openBraceToken, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.SwitchSectionSyntax> sections, Microsoft.CodeAnalysis.SyntaxToken closeBraceToken)
        => UpdateAccessor(wrappedInstance, attributeLists, switchKeyword, openParenToken, expression, closeParenToken, openBraceToken, sections, closeBraceToken);

    /// <summary>
    /// Replaces the node's attribute lists as a whole, unlike AddAttributeLists above, which adds
    /// to them.
    /// </summary>
    public static Microsoft.CodeAnalysis.CSharp.Syntax.SwitchStatementSyntax WithAttributeLists(this Microsoft.CodeAnalysis.CSharp.Syntax.SwitchStatementSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax> attributeLists)
        => WithAttributeListsAccessor(wrappedInstance, attributeLists);
}
