/*
 * Gives callers members of Roslyn's ThrowStatementSyntax by calling delegates that AccessorFactory
 * builds from the type and each member's name, instead of binding to those members at compile
 * time. Each public method forwards its receiver and arguments, in order, to one cached delegate
 * and returns the result as is. The delegates are created during type initialization. The one
 * exception is the generic FirstAncestorOrSelf delegate, which a nested generic class creates for
 * each type-argument pair the first time that pair is used. If any member cannot be bound, the
 * first call into the class fails with a TypeInitializationException.
 */
using System.Diagnostics.CodeAnalysis;

namespace ObteLin.ShimLayer;
using ObteLin.ShimLayer.Common;

#pragma warning disable S927 // Unused parameter name should match interface parameter name
#pragma warning disable S1067 // Expressions should not be too complex
#pragma warning disable S104 // Files should not have too many lines of code

/// <summary>
/// Tells coverage tools to leave out this class, whose members only forward calls.
/// </summary>
[ExcludeFromCodeCoverage]
public static class ThrowStatementSyntaxShimExtensions
{
    /// <summary>
    /// Must stay above the accessor fields, because static field initializers run in textual order
    /// and each accessor reads this type.
    /// </summary>
    private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.ThrowStatementSyntax);

    /// <summary>
    /// CreateProperty makes a delegate that takes just the node. The name "AttributeLists" has to
    /// match the member exactly.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.ThrowStatementSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>> AttributeListsAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.CSharp.Syntax.ThrowStatementSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>>>(WrappedType, "AttributeLists");
    /// <summary>
    /// The array parameter receives the params array from AddAttributeLists as a single argument.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.ThrowStatementSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[], Microsoft.CodeAnalysis.CSharp.Syntax.ThrowStatementSyntax> AddAttributeListsAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.ThrowStatementSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[], Microsoft.CodeAnalysis.CSharp.Syntax.ThrowStatementSyntax>>(WrappedType, "AddAttributeLists");
    private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.ThrowStatementSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.ThrowStatementSyntax, int, bool>>(WrappedType, "ContainsDirective");
    /// <summary>
    /// Static fields of a generic class exist once per closed type, so each TNode/TArg combination
    /// has its own cached delegate here.
    /// </summary>
    private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : Microsoft.CodeAnalysis.SyntaxNode
    {
        /// <summary>
        /// Passing typeof(TNode) and typeof(TArg) lets the factory bind the matching instantiation
        /// of the generic method. A call with &lt;BlockSyntax, string&gt; and a call with
        /// &lt;BlockSyntax, int&gt; therefore use two separate delegates.
        /// </summary>
        public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.ThrowStatementSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.ThrowStatementSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
    }
    private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.ThrowStatementSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.ThrowStatementSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");
    /// <summary>
    /// The four parts follow the receiver in the same order as the Update method below: attribute
    /// lists, throw keyword, expression, semicolon. Reordering either list without the other would
    /// misroute arguments.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.ThrowStatementSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.ThrowStatementSyntax> UpdateAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.ThrowStatementSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.ThrowStatementSyntax>>(WrappedType, "Update");
    private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.ThrowStatementSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, Microsoft.CodeAnalysis.CSharp.Syntax.ThrowStatementSyntax> WithAttributeListsAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.ThrowStatementSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, Microsoft.CodeAnalysis.CSharp.Syntax.ThrowStatementSyntax>>(WrappedType, "WithAttributeLists");

    /// <summary>
    /// Because it lacks the this modifier, callers cannot write node.get_AttributeLists(). They
    /// must call it through the class name.
    /// </summary>
    public static Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax> get_AttributeLists(Microsoft.CodeAnalysis.CSharp.Syntax.ThrowStatementSyntax wrappedInstance)
        => AttributeListsAccessor(wrappedInstance);

    /// <summary>
    /// Roslyn nodes are immutable, so the lists are added on a returned node and the receiver is
    /// left unchanged. A call with no items passes an empty array.
    /// </summary>
    public static Microsoft.CodeAnalysis.CSharp.Syntax.ThrowStatementSyntax AddAttributeLists(this Microsoft.CodeAnalysis.CSharp.Syntax.ThrowStatementSyntax wrappedInstance, params Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[] items)
        => AddAttributeListsAccessor(wrappedInstance, items);

    /// <summary>
    /// Takes a kind's numeric value, for example (int)SyntaxKind.RegionDirectiveTrivia, and
    /// forwards it unchanged.
    /// </summary>
    public static bool ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.ThrowStatementSyntax wrappedInstance, int rawKind)
        => ContainsDirectiveAccessor(wrappedInstance, rawKind);

    /// <summary>
    /// Goes through the per-pair store so that the right generic delegate is used, then forwards
    /// all three arguments as given.
    /// </summary>
    public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.ThrowStatementSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : Microsoft.CodeAnalysis.SyntaxNode
        => FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

    public static bool IsIncrementallyIdenticalTo(this Microsoft.CodeAnalysis.CSharp.Syntax.ThrowStatementSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other)
        => IsIncrementallyIdenticalToAccessor(wrappedInstance, other);

    /// <summary>
    /// Forwards the four parts as given, so the caller must supply each one, including the
    /// semicolon token.
    /// </summary>
    public static Microsoft.CodeAnalysis.CSharp.Syntax.ThrowStatementSyntax Update(this Microsoft.CodeAnalysis.CSharp.Syntax.ThrowStatementSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax> attributeLists, Microsoft.CodeAnalysis.SyntaxToken throwKeyword, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax expression, Microsoft.CodeAnalysis.SyntaxToken semicolonToken)
        => UpdateAccessor(wrappedInstance, attributeLists, throwKeyword, expression, semicolonToken);

    /// <summary>
    /// Replaces the whole attribute list collection, whereas AddAttributeLists adds to it.
    /// </summary>
    public static Microsoft.CodeAnalysis.CSharp.Syntax.ThrowStatementSyntax WithAttributeLists(this Microsoft.CodeAnalysis.CSharp.Syntax.ThrowStatementSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax> attributeLists)
        => WithAttributeListsAccessor(wrappedInstance, attributeLists);
}
