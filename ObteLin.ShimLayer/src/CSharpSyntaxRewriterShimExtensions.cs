/*
 * Adds extension methods to Roslyn's CSharpSyntaxRewriter. Each method takes a wrapper value and
 * returns a SyntaxNode by calling a delegate that AccessorFactory.CreateMethod built from the
 * rewriter type and a method name string. The delegates sit in static readonly fields, so they are
 * all created together during type initialization, the first time any member of the class is used,
 * and every later call shares them. Each extension method passes its two arguments to its own
 * delegate and returns the result, with no checks or conversions of its own. WrappedType has to be
 * initialized before the delegate fields, so it is declared first.
 */
using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using static ObteLin.ShimLayer.Common.AccessorFactory;

namespace ObteLin.ShimLayer;

/// <summary>
/// Every member is static and there is no instance state. The only data are the delegate fields,
/// which are written once during type initialization and only read after that, so the calls take no
/// lock.
/// </summary>
public static class CSharpSyntaxRewriterShimExtensions
{
    /// <summary>
    /// Static field initializers run in the order they appear, so this field must stay above every
    /// accessor field. If it were moved below them, it would still be null when the earlier
    /// CreateMethod calls read it.
    /// </summary>
    private static readonly Type WrappedType = typeof(CSharpSyntaxRewriter);
    /// <summary>
    /// Each accessor spells out its delegate type twice, once as the field type and once as
    /// CreateMethod's type argument, and the two must agree or the assignment won't compile. The
    /// delegate takes the rewriter as its first parameter and the wrapper as its second, and
    /// returns a plain SyntaxNode.
    /// </summary>
    private static readonly Func<CSharpSyntaxRewriter, AllowsConstraintClauseSyntaxWrapper, SyntaxNode> VisitAllowsConstraintClauseAccessor = CreateMethod<Func<CSharpSyntaxRewriter, AllowsConstraintClauseSyntaxWrapper, SyntaxNode>>(WrappedType, "VisitAllowsConstraintClause");

    /// <summary>
    /// A call written as rewriter.VisitAllowsConstraintClause(node) compiles to a static call with
    /// the rewriter as wrappedInstance. Both arguments go to the delegate unchanged and its
    /// SyntaxNode comes back as is, so a caller that needs a narrower node type must cast it.
    /// </summary>
    public static SyntaxNode VisitAllowsConstraintClause(this CSharpSyntaxRewriter wrappedInstance, AllowsConstraintClauseSyntaxWrapper node) =>
        VisitAllowsConstraintClauseAccessor(wrappedInstance, node);

    /// <summary>
    /// The method name is a string literal, and the compiler never checks it against any member. If
    /// it drifts from the extension method's name, nothing fails at build time, and the mismatch
    /// can only surface when CreateMethod runs.
    /// </summary>
    private static readonly Func<CSharpSyntaxRewriter, BinaryPatternSyntaxWrapper, SyntaxNode> VisitBinaryPatternAccessor = CreateMethod<Func<CSharpSyntaxRewriter, BinaryPatternSyntaxWrapper, SyntaxNode>>(WrappedType, "VisitBinaryPattern");

    /// <summary>
    /// Neither argument is checked for null. A null rewriter or node is handed to the delegate, and
    /// whatever the delegate does with it decides the outcome.
    /// </summary>
    public static SyntaxNode VisitBinaryPattern(this CSharpSyntaxRewriter wrappedInstance, BinaryPatternSyntaxWrapper node) =>
        VisitBinaryPatternAccessor(wrappedInstance, node);

    /// <summary>
    /// If CreateMethod throws for this entry or any other, the exception escapes the type
    /// initializer and the entries after it are never built. From then on, every use of any member
    /// of this class throws TypeInitializationException, not only the failing method.
    /// </summary>
    private static readonly Func<CSharpSyntaxRewriter, CasePatternSwitchLabelSyntaxWrapper, SyntaxNode> VisitCasePatternSwitchLabelAccessor = CreateMethod<Func<CSharpSyntaxRewriter, CasePatternSwitchLabelSyntaxWrapper, SyntaxNode>>(WrappedType, "VisitCasePatternSwitchLabel");

    /// <summary>
    /// Extension methods are found only where ObteLin.ShimLayer is imported, so code without that
    /// using directive won't see this or any other forwarder.
    /// </summary>
    public static SyntaxNode VisitCasePatternSwitchLabel(this CSharpSyntaxRewriter wrappedInstance, CasePatternSwitchLabelSyntaxWrapper node) =>
        VisitCasePatternSwitchLabelAccessor(wrappedInstance, node);

    /// <summary>
    /// If CreateMethod returned null instead of throwing, type initialization would still succeed.
    /// The failure would appear only at call time, when invoking the null delegate throws
    /// NullReferenceException.
    /// </summary>
    private static readonly Func<CSharpSyntaxRewriter, CollectionExpressionSyntaxWrapper, SyntaxNode> VisitCollectionExpressionAccessor = CreateMethod<Func<CSharpSyntaxRewriter, CollectionExpressionSyntaxWrapper, SyntaxNode>>(WrappedType, "VisitCollectionExpression");

    /// <summary>
    /// The result is whatever the delegate returns, including null. This method never substitutes
    /// the original node.
    /// </summary>
    public static SyntaxNode VisitCollectionExpression(this CSharpSyntaxRewriter wrappedInstance, CollectionExpressionSyntaxWrapper node) =>
        VisitCollectionExpressionAccessor(wrappedInstance, node);

    /// <summary>
    /// All sixty-three delegates are created on first touch, even when a caller uses only one
    /// forwarder, so that first access pays the whole cost of building them.
    /// </summary>
    private static readonly Func<CSharpSyntaxRewriter, ConstantPatternSyntaxWrapper, SyntaxNode> VisitConstantPatternAccessor = CreateMethod<Func<CSharpSyntaxRewriter, ConstantPatternSyntaxWrapper, SyntaxNode>>(WrappedType, "VisitConstantPattern");

    /// <summary>
    /// wrappedInstance can be any subclass of CSharpSyntaxRewriter; it reaches the delegate through
    /// an implicit reference conversion to the base type.
    /// </summary>
    public static SyntaxNode VisitConstantPattern(this CSharpSyntaxRewriter wrappedInstance, ConstantPatternSyntaxWrapper node) =>
        VisitConstantPatternAccessor(wrappedInstance, node);

    /// <summary>
    /// Entries are sorted by name, here DeclarationExpression before DeclarationPattern. The order
    /// does not affect results, only the sequence in which CreateMethod is called during
    /// initialization.
    /// </summary>
    private static readonly Func<CSharpSyntaxRewriter, DeclarationExpressionSyntaxWrapper, SyntaxNode> VisitDeclarationExpressionAccessor = CreateMethod<Func<CSharpSyntaxRewriter, DeclarationExpressionSyntaxWrapper, SyntaxNode>>(WrappedType, "VisitDeclarationExpression");

    /// <summary>
    /// The forwarder is a single delegate call with no branching, so any behavior beyond passing
    /// the pair through belongs to the delegate.
    /// </summary>
    public static SyntaxNode VisitDeclarationExpression(this CSharpSyntaxRewriter wrappedInstance, DeclarationExpressionSyntaxWrapper node) =>
        VisitDeclarationExpressionAccessor(wrappedInstance, node);

    /// <summary>
    /// The field is private, so outside code can reach this delegate only through the public method
    /// that follows it.
    /// </summary>
    private static readonly Func<CSharpSyntaxRewriter, DeclarationPatternSyntaxWrapper, SyntaxNode> VisitDeclarationPatternAccessor = CreateMethod<Func<CSharpSyntaxRewriter, DeclarationPatternSyntaxWrapper, SyntaxNode>>(WrappedType, "VisitDeclarationPattern");

    /// <summary>
    /// A method can sit before or after its field in the source without any effect, because static
    /// initialization finishes before any forwarder can read a field. Only the order of fields
    /// relative to each other matters.
    /// </summary>
    public static SyntaxNode VisitDeclarationPattern(this CSharpSyntaxRewriter wrappedInstance, DeclarationPatternSyntaxWrapper node) =>
        VisitDeclarationPatternAccessor(wrappedInstance, node);

    /// <summary>
    /// To add an entry, copy this shape: a field of type Func&lt;CSharpSyntaxRewriter, wrapper,
    /// SyntaxNode&gt; built from WrappedType and a name string, plus a public forwarder that calls
    /// it.
    /// </summary>
    private static readonly Func<CSharpSyntaxRewriter, DefaultConstraintSyntaxWrapper, SyntaxNode> VisitDefaultConstraintAccessor = CreateMethod<Func<CSharpSyntaxRewriter, DefaultConstraintSyntaxWrapper, SyntaxNode>>(WrappedType, "VisitDefaultConstraint");

    /// <summary>
    /// No two forwarders share a name, so a call binds by name alone, and the wrapper argument only
    /// has to convert to the declared parameter type.
    /// </summary>
    public static SyntaxNode VisitDefaultConstraint(this CSharpSyntaxRewriter wrappedInstance, DefaultConstraintSyntaxWrapper node) =>
        VisitDefaultConstraintAccessor(wrappedInstance, node);

    /// <summary>
    /// DiscardDesignation and DiscardPattern are separate entries with their own delegates, and a
    /// call to one never reaches the other's delegate.
    /// </summary>
    private static readonly Func<CSharpSyntaxRewriter, DiscardDesignationSyntaxWrapper, SyntaxNode> VisitDiscardDesignationAccessor = CreateMethod<Func<CSharpSyntaxRewriter, DiscardDesignationSyntaxWrapper, SyntaxNode>>(WrappedType, "VisitDiscardDesignation");

    /// <summary>
    /// The delegate comes from a static readonly field, so repeated calls reuse the same delegate
    /// instance built at initialization.
    /// </summary>
    public static SyntaxNode VisitDiscardDesignation(this CSharpSyntaxRewriter wrappedInstance, DiscardDesignationSyntaxWrapper node) =>
        VisitDiscardDesignationAccessor(wrappedInstance, node);

    /// <summary>
    /// The rewriter type in each delegate signature is written out as CSharpSyntaxRewriter rather
    /// than taken from WrappedType, so the two are kept in step by hand.
    /// </summary>
    private static readonly Func<CSharpSyntaxRewriter, DiscardPatternSyntaxWrapper, SyntaxNode> VisitDiscardPatternAccessor = CreateMethod<Func<CSharpSyntaxRewriter, DiscardPatternSyntaxWrapper, SyntaxNode>>(WrappedType, "VisitDiscardPattern");

    public static SyntaxNode VisitDiscardPattern(this CSharpSyntaxRewriter wrappedInstance, DiscardPatternSyntaxWrapper node) =>
        VisitDiscardPatternAccessor(wrappedInstance, node);

    /// <summary>
    /// ExpressionColon and ExpressionElement differ only after their shared prefix. The string
    /// literal, not the field name, is what goes to CreateMethod, so each must be spelled out in
    /// full.
    /// </summary>
    private static readonly Func<CSharpSyntaxRewriter, ExpressionColonSyntaxWrapper, SyntaxNode> VisitExpressionColonAccessor = CreateMethod<Func<CSharpSyntaxRewriter, ExpressionColonSyntaxWrapper, SyntaxNode>>(WrappedType, "VisitExpressionColon");

    public static SyntaxNode VisitExpressionColon(this CSharpSyntaxRewriter wrappedInstance, ExpressionColonSyntaxWrapper node) =>
        VisitExpressionColonAccessor(wrappedInstance, node);

    private static readonly Func<CSharpSyntaxRewriter, ExpressionElementSyntaxWrapper, SyntaxNode> VisitExpressionElementAccessor = CreateMethod<Func<CSharpSyntaxRewriter, ExpressionElementSyntaxWrapper, SyntaxNode>>(WrappedType, "VisitExpressionElement");

    public static SyntaxNode VisitExpressionElement(this CSharpSyntaxRewriter wrappedInstance, ExpressionElementSyntaxWrapper node) =>
        VisitExpressionElementAccessor(wrappedInstance, node);

    /// <summary>
    /// ExtensionBlockDeclaration and ExtensionMemberCref follow the same field-then-forwarder
    /// shape. Each string matches its forwarder's name exactly, which keeps the mapping one to one.
    /// </summary>
    private static readonly Func<CSharpSyntaxRewriter, ExtensionBlockDeclarationSyntaxWrapper, SyntaxNode> VisitExtensionBlockDeclarationAccessor = CreateMethod<Func<CSharpSyntaxRewriter, ExtensionBlockDeclarationSyntaxWrapper, SyntaxNode>>(WrappedType, "VisitExtensionBlockDeclaration");

    public static SyntaxNode VisitExtensionBlockDeclaration(this CSharpSyntaxRewriter wrappedInstance, ExtensionBlockDeclarationSyntaxWrapper node) =>
        VisitExtensionBlockDeclarationAccessor(wrappedInstance, node);

    private static readonly Func<CSharpSyntaxRewriter, ExtensionMemberCrefSyntaxWrapper, SyntaxNode> VisitExtensionMemberCrefAccessor = CreateMethod<Func<CSharpSyntaxRewriter, ExtensionMemberCrefSyntaxWrapper, SyntaxNode>>(WrappedType, "VisitExtensionMemberCref");

    public static SyntaxNode VisitExtensionMemberCref(this CSharpSyntaxRewriter wrappedInstance, ExtensionMemberCrefSyntaxWrapper node) =>
        VisitExtensionMemberCrefAccessor(wrappedInstance, node);

    /// <summary>
    /// Field names end in Accessor and the public method drops that suffix. Following this
    /// convention makes the matching field easy to find when a forwarder misbehaves.
    /// </summary>
    private static readonly Func<CSharpSyntaxRewriter, FieldExpressionSyntaxWrapper, SyntaxNode> VisitFieldExpressionAccessor = CreateMethod<Func<CSharpSyntaxRewriter, FieldExpressionSyntaxWrapper, SyntaxNode>>(WrappedType, "VisitFieldExpression");

    public static SyntaxNode VisitFieldExpression(this CSharpSyntaxRewriter wrappedInstance, FieldExpressionSyntaxWrapper node) =>
        VisitFieldExpressionAccessor(wrappedInstance, node);

    private static readonly Func<CSharpSyntaxRewriter, FileScopedNamespaceDeclarationSyntaxWrapper, SyntaxNode> VisitFileScopedNamespaceDeclarationAccessor = CreateMethod<Func<CSharpSyntaxRewriter, FileScopedNamespaceDeclarationSyntaxWrapper, SyntaxNode>>(WrappedType, "VisitFileScopedNamespaceDeclaration");

    public static SyntaxNode VisitFileScopedNamespaceDeclaration(this CSharpSyntaxRewriter wrappedInstance, FileScopedNamespaceDeclarationSyntaxWrapper node) =>
        VisitFileScopedNamespaceDeclarationAccessor(wrappedInstance, node);

    /// <summary>
    /// This is one of sixty-three initializers that run in sequence. An exception here stops the
    /// ones below it, from VisitFunctionPointerCallingConvention onward, from running.
    /// </summary>
    private static readonly Func<CSharpSyntaxRewriter, ForEachVariableStatementSyntaxWrapper, SyntaxNode> VisitForEachVariableStatementAccessor = CreateMethod<Func<CSharpSyntaxRewriter, ForEachVariableStatementSyntaxWrapper, SyntaxNode>>(WrappedType, "VisitForEachVariableStatement");

    public static SyntaxNode VisitForEachVariableStatement(this CSharpSyntaxRewriter wrappedInstance, ForEachVariableStatementSyntaxWrapper node) =>
        VisitForEachVariableStatementAccessor(wrappedInstance, node);

    /// <summary>
    /// The five FunctionPointer entries in a row each get their own delegate and forwarder. None of
    /// them calls another, so each can be changed on its own.
    /// </summary>
    private static readonly Func<CSharpSyntaxRewriter, FunctionPointerCallingConventionSyntaxWrapper, SyntaxNode> VisitFunctionPointerCallingConventionAccessor = CreateMethod<Func<CSharpSyntaxRewriter, FunctionPointerCallingConventionSyntaxWrapper, SyntaxNode>>(WrappedType, "VisitFunctionPointerCallingConvention");

    public static SyntaxNode VisitFunctionPointerCallingConvention(this CSharpSyntaxRewriter wrappedInstance, FunctionPointerCallingConventionSyntaxWrapper node) =>
        VisitFunctionPointerCallingConventionAccessor(wrappedInstance, node);

    private static readonly Func<CSharpSyntaxRewriter, FunctionPointerParameterSyntaxWrapper, SyntaxNode> VisitFunctionPointerParameterAccessor = CreateMethod<Func<CSharpSyntaxRewriter, FunctionPointerParameterSyntaxWrapper, SyntaxNode>>(WrappedType, "VisitFunctionPointerParameter");

    public static SyntaxNode VisitFunctionPointerParameter(this CSharpSyntaxRewriter wrappedInstance, FunctionPointerParameterSyntaxWrapper node) =>
        VisitFunctionPointerParameterAccessor(wrappedInstance, node);

    /// <summary>
    /// No exception thrown by a delegate is caught anywhere in this class, so it reaches the caller
    /// of the forwarder directly.
    /// </summary>
    private static readonly Func<CSharpSyntaxRewriter, FunctionPointerParameterListSyntaxWrapper, SyntaxNode> VisitFunctionPointerParameterListAccessor = CreateMethod<Func<CSharpSyntaxRewriter, FunctionPointerParameterListSyntaxWrapper, SyntaxNode>>(WrappedType, "VisitFunctionPointerParameterList");

    public static SyntaxNode VisitFunctionPointerParameterList(this CSharpSyntaxRewriter wrappedInstance, FunctionPointerParameterListSyntaxWrapper node) =>
        VisitFunctionPointerParameterListAccessor(wrappedInstance, node);

    private static readonly Func<CSharpSyntaxRewriter, FunctionPointerTypeSyntaxWrapper, SyntaxNode> VisitFunctionPointerTypeAccessor = CreateMethod<Func<CSharpSyntaxRewriter, FunctionPointerTypeSyntaxWrapper, SyntaxNode>>(WrappedType, "VisitFunctionPointerType");

    public static SyntaxNode VisitFunctionPointerType(this CSharpSyntaxRewriter wrappedInstance, FunctionPointerTypeSyntaxWrapper node) =>
        VisitFunctionPointerTypeAccessor(wrappedInstance, node);

    private static readonly Func<CSharpSyntaxRewriter, FunctionPointerUnmanagedCallingConventionSyntaxWrapper, SyntaxNode> VisitFunctionPointerUnmanagedCallingConventionAccessor = CreateMethod<Func<CSharpSyntaxRewriter, FunctionPointerUnmanagedCallingConventionSyntaxWrapper, SyntaxNode>>(WrappedType, "VisitFunctionPointerUnmanagedCallingConvention");

    public static SyntaxNode VisitFunctionPointerUnmanagedCallingConvention(this CSharpSyntaxRewriter wrappedInstance, FunctionPointerUnmanagedCallingConventionSyntaxWrapper node) =>
        VisitFunctionPointerUnmanagedCallingConventionAccessor(wrappedInstance, node);

    private static readonly Func<CSharpSyntaxRewriter, FunctionPointerUnmanagedCallingConventionListSyntaxWrapper, SyntaxNode> VisitFunctionPointerUnmanagedCallingConventionListAccessor = CreateMethod<Func<CSharpSyntaxRewriter, FunctionPointerUnmanagedCallingConventionListSyntaxWrapper, SyntaxNode>>(WrappedType, "VisitFunctionPointerUnmanagedCallingConventionList");

    public static SyntaxNode VisitFunctionPointerUnmanagedCallingConventionList(this CSharpSyntaxRewriter wrappedInstance, FunctionPointerUnmanagedCallingConventionListSyntaxWrapper node) =>
        VisitFunctionPointerUnmanagedCallingConventionListAccessor(wrappedInstance, node);

    private static readonly Func<CSharpSyntaxRewriter, IgnoredDirectiveTriviaSyntaxWrapper, SyntaxNode> VisitIgnoredDirectiveTriviaAccessor = CreateMethod<Func<CSharpSyntaxRewriter, IgnoredDirectiveTriviaSyntaxWrapper, SyntaxNode>>(WrappedType, "VisitIgnoredDirectiveTrivia");

    public static SyntaxNode VisitIgnoredDirectiveTrivia(this CSharpSyntaxRewriter wrappedInstance, IgnoredDirectiveTriviaSyntaxWrapper node) =>
        VisitIgnoredDirectiveTriviaAccessor(wrappedInstance, node);

    private static readonly Func<CSharpSyntaxRewriter, ImplicitObjectCreationExpressionSyntaxWrapper, SyntaxNode> VisitImplicitObjectCreationExpressionAccessor = CreateMethod<Func<CSharpSyntaxRewriter, ImplicitObjectCreationExpressionSyntaxWrapper, SyntaxNode>>(WrappedType, "VisitImplicitObjectCreationExpression");

    public static SyntaxNode VisitImplicitObjectCreationExpression(this CSharpSyntaxRewriter wrappedInstance, ImplicitObjectCreationExpressionSyntaxWrapper node) =>
        VisitImplicitObjectCreationExpressionAccessor(wrappedInstance, node);

    private static readonly Func<CSharpSyntaxRewriter, ImplicitStackAllocArrayCreationExpressionSyntaxWrapper, SyntaxNode> VisitImplicitStackAllocArrayCreationExpressionAccessor = CreateMethod<Func<CSharpSyntaxRewriter, ImplicitStackAllocArrayCreationExpressionSyntaxWrapper, SyntaxNode>>(WrappedType, "VisitImplicitStackAllocArrayCreationExpression");

    public static SyntaxNode VisitImplicitStackAllocArrayCreationExpression(this CSharpSyntaxRewriter wrappedInstance, ImplicitStackAllocArrayCreationExpressionSyntaxWrapper node) =>
        VisitImplicitStackAllocArrayCreationExpressionAccessor(wrappedInstance, node);

    /// <summary>
    /// Worked case: this is the 27th entry in initialization order. If CreateMethod throws here,
    /// the 36 entries after it never run. A later call to VisitAllowsConstraintClause, which was
    /// built earlier, fails too, because the class as a whole failed to initialize.
    /// </summary>
    private static readonly Func<CSharpSyntaxRewriter, IsPatternExpressionSyntaxWrapper, SyntaxNode> VisitIsPatternExpressionAccessor = CreateMethod<Func<CSharpSyntaxRewriter, IsPatternExpressionSyntaxWrapper, SyntaxNode>>(WrappedType, "VisitIsPatternExpression");

    public static SyntaxNode VisitIsPatternExpression(this CSharpSyntaxRewriter wrappedInstance, IsPatternExpressionSyntaxWrapper node) =>
        VisitIsPatternExpressionAccessor(wrappedInstance, node);

    /// <summary>
    /// LineDirectivePosition and LineSpanDirectiveTrivia sit side by side only because of the name
    /// sort, and neither relies on the other.
    /// </summary>
    private static readonly Func<CSharpSyntaxRewriter, LineDirectivePositionSyntaxWrapper, SyntaxNode> VisitLineDirectivePositionAccessor = CreateMethod<Func<CSharpSyntaxRewriter, LineDirectivePositionSyntaxWrapper, SyntaxNode>>(WrappedType, "VisitLineDirectivePosition");

    public static SyntaxNode VisitLineDirectivePosition(this CSharpSyntaxRewriter wrappedInstance, LineDirectivePositionSyntaxWrapper node) =>
        VisitLineDirectivePositionAccessor(wrappedInstance, node);

    private static readonly Func<CSharpSyntaxRewriter, LineSpanDirectiveTriviaSyntaxWrapper, SyntaxNode> VisitLineSpanDirectiveTriviaAccessor = CreateMethod<Func<CSharpSyntaxRewriter, LineSpanDirectiveTriviaSyntaxWrapper, SyntaxNode>>(WrappedType, "VisitLineSpanDirectiveTrivia");

    public static SyntaxNode VisitLineSpanDirectiveTrivia(this CSharpSyntaxRewriter wrappedInstance, LineSpanDirectiveTriviaSyntaxWrapper node) =>
        VisitLineSpanDirectiveTriviaAccessor(wrappedInstance, node);

    private static readonly Func<CSharpSyntaxRewriter, ListPatternSyntaxWrapper, SyntaxNode> VisitListPatternAccessor = CreateMethod<Func<CSharpSyntaxRewriter, ListPatternSyntaxWrapper, SyntaxNode>>(WrappedType, "VisitListPattern");

    public static SyntaxNode VisitListPattern(this CSharpSyntaxRewriter wrappedInstance, ListPatternSyntaxWrapper node) =>
        VisitListPatternAccessor(wrappedInstance, node);

    /// <summary>
    /// A forwarder runs nothing but the delegate, so stepping into it in a debugger leads straight
    /// to whatever CreateMethod produced for this name.
    /// </summary>
    private static readonly Func<CSharpSyntaxRewriter, LocalFunctionStatementSyntaxWrapper, SyntaxNode> VisitLocalFunctionStatementAccessor = CreateMethod<Func<CSharpSyntaxRewriter, LocalFunctionStatementSyntaxWrapper, SyntaxNode>>(WrappedType, "VisitLocalFunctionStatement");

    public static SyntaxNode VisitLocalFunctionStatement(this CSharpSyntaxRewriter wrappedInstance, LocalFunctionStatementSyntaxWrapper node) =>
        VisitLocalFunctionStatementAccessor(wrappedInstance, node);

    private static readonly Func<CSharpSyntaxRewriter, NullableDirectiveTriviaSyntaxWrapper, SyntaxNode> VisitNullableDirectiveTriviaAccessor = CreateMethod<Func<CSharpSyntaxRewriter, NullableDirectiveTriviaSyntaxWrapper, SyntaxNode>>(WrappedType, "VisitNullableDirectiveTrivia");

    public static SyntaxNode VisitNullableDirectiveTrivia(this CSharpSyntaxRewriter wrappedInstance, NullableDirectiveTriviaSyntaxWrapper node) =>
        VisitNullableDirectiveTriviaAccessor(wrappedInstance, node);

    /// <summary>
    /// Swapping the strings of VisitParenthesizedPattern and VisitParenthesizedVariableDesignation
    /// would still compile, because the compiler checks the delegate types but not the strings.
    /// </summary>
    private static readonly Func<CSharpSyntaxRewriter, ParenthesizedPatternSyntaxWrapper, SyntaxNode> VisitParenthesizedPatternAccessor = CreateMethod<Func<CSharpSyntaxRewriter, ParenthesizedPatternSyntaxWrapper, SyntaxNode>>(WrappedType, "VisitParenthesizedPattern");

    public static SyntaxNode VisitParenthesizedPattern(this CSharpSyntaxRewriter wrappedInstance, ParenthesizedPatternSyntaxWrapper node) =>
        VisitParenthesizedPatternAccessor(wrappedInstance, node);

    private static readonly Func<CSharpSyntaxRewriter, ParenthesizedVariableDesignationSyntaxWrapper, SyntaxNode> VisitParenthesizedVariableDesignationAccessor = CreateMethod<Func<CSharpSyntaxRewriter, ParenthesizedVariableDesignationSyntaxWrapper, SyntaxNode>>(WrappedType, "VisitParenthesizedVariableDesignation");

    public static SyntaxNode VisitParenthesizedVariableDesignation(this CSharpSyntaxRewriter wrappedInstance, ParenthesizedVariableDesignationSyntaxWrapper node) =>
        VisitParenthesizedVariableDesignationAccessor(wrappedInstance, node);

    private static readonly Func<CSharpSyntaxRewriter, PositionalPatternClauseSyntaxWrapper, SyntaxNode> VisitPositionalPatternClauseAccessor = CreateMethod<Func<CSharpSyntaxRewriter, PositionalPatternClauseSyntaxWrapper, SyntaxNode>>(WrappedType, "VisitPositionalPatternClause");

    public static SyntaxNode VisitPositionalPatternClause(this CSharpSyntaxRewriter wrappedInstance, PositionalPatternClauseSyntaxWrapper node) =>
        VisitPositionalPatternClauseAccessor(wrappedInstance, node);

    private static readonly Func<CSharpSyntaxRewriter, PrimaryConstructorBaseTypeSyntaxWrapper, SyntaxNode> VisitPrimaryConstructorBaseTypeAccessor = CreateMethod<Func<CSharpSyntaxRewriter, PrimaryConstructorBaseTypeSyntaxWrapper, SyntaxNode>>(WrappedType, "VisitPrimaryConstructorBaseType");

    public static SyntaxNode VisitPrimaryConstructorBaseType(this CSharpSyntaxRewriter wrappedInstance, PrimaryConstructorBaseTypeSyntaxWrapper node) =>
        VisitPrimaryConstructorBaseTypeAccessor(wrappedInstance, node);

    private static readonly Func<CSharpSyntaxRewriter, PropertyPatternClauseSyntaxWrapper, SyntaxNode> VisitPropertyPatternClauseAccessor = CreateMethod<Func<CSharpSyntaxRewriter, PropertyPatternClauseSyntaxWrapper, SyntaxNode>>(WrappedType, "VisitPropertyPatternClause");

    public static SyntaxNode VisitPropertyPatternClause(this CSharpSyntaxRewriter wrappedInstance, PropertyPatternClauseSyntaxWrapper node) =>
        VisitPropertyPatternClauseAccessor(wrappedInstance, node);

    /// <summary>
    /// Each field here is assigned exactly once, at type initialization. A static readonly field
    /// can only be set in an initializer or a static constructor, so nothing reassigns it later.
    /// </summary>
    private static readonly Func<CSharpSyntaxRewriter, RangeExpressionSyntaxWrapper, SyntaxNode> VisitRangeExpressionAccessor = CreateMethod<Func<CSharpSyntaxRewriter, RangeExpressionSyntaxWrapper, SyntaxNode>>(WrappedType, "VisitRangeExpression");

    public static SyntaxNode VisitRangeExpression(this CSharpSyntaxRewriter wrappedInstance, RangeExpressionSyntaxWrapper node) =>
        VisitRangeExpressionAccessor(wrappedInstance, node);

    private static readonly Func<CSharpSyntaxRewriter, RecordDeclarationSyntaxWrapper, SyntaxNode> VisitRecordDeclarationAccessor = CreateMethod<Func<CSharpSyntaxRewriter, RecordDeclarationSyntaxWrapper, SyntaxNode>>(WrappedType, "VisitRecordDeclaration");

    public static SyntaxNode VisitRecordDeclaration(this CSharpSyntaxRewriter wrappedInstance, RecordDeclarationSyntaxWrapper node) =>
        VisitRecordDeclarationAccessor(wrappedInstance, node);

    private static readonly Func<CSharpSyntaxRewriter, RecursivePatternSyntaxWrapper, SyntaxNode> VisitRecursivePatternAccessor = CreateMethod<Func<CSharpSyntaxRewriter, RecursivePatternSyntaxWrapper, SyntaxNode>>(WrappedType, "VisitRecursivePattern");

    public static SyntaxNode VisitRecursivePattern(this CSharpSyntaxRewriter wrappedInstance, RecursivePatternSyntaxWrapper node) =>
        VisitRecursivePatternAccessor(wrappedInstance, node);

    /// <summary>
    /// RefExpression, RefStructConstraint and RefType are three distinct entries; the shared Ref
    /// prefix only reflects the name sort.
    /// </summary>
    private static readonly Func<CSharpSyntaxRewriter, RefExpressionSyntaxWrapper, SyntaxNode> VisitRefExpressionAccessor = CreateMethod<Func<CSharpSyntaxRewriter, RefExpressionSyntaxWrapper, SyntaxNode>>(WrappedType, "VisitRefExpression");

    public static SyntaxNode VisitRefExpression(this CSharpSyntaxRewriter wrappedInstance, RefExpressionSyntaxWrapper node) =>
        VisitRefExpressionAccessor(wrappedInstance, node);

    private static readonly Func<CSharpSyntaxRewriter, RefStructConstraintSyntaxWrapper, SyntaxNode> VisitRefStructConstraintAccessor = CreateMethod<Func<CSharpSyntaxRewriter, RefStructConstraintSyntaxWrapper, SyntaxNode>>(WrappedType, "VisitRefStructConstraint");

    public static SyntaxNode VisitRefStructConstraint(this CSharpSyntaxRewriter wrappedInstance, RefStructConstraintSyntaxWrapper node) =>
        VisitRefStructConstraintAccessor(wrappedInstance, node);

    private static readonly Func<CSharpSyntaxRewriter, RefTypeSyntaxWrapper, SyntaxNode> VisitRefTypeAccessor = CreateMethod<Func<CSharpSyntaxRewriter, RefTypeSyntaxWrapper, SyntaxNode>>(WrappedType, "VisitRefType");

    public static SyntaxNode VisitRefType(this CSharpSyntaxRewriter wrappedInstance, RefTypeSyntaxWrapper node) =>
        VisitRefTypeAccessor(wrappedInstance, node);

    private static readonly Func<CSharpSyntaxRewriter, RelationalPatternSyntaxWrapper, SyntaxNode> VisitRelationalPatternAccessor = CreateMethod<Func<CSharpSyntaxRewriter, RelationalPatternSyntaxWrapper, SyntaxNode>>(WrappedType, "VisitRelationalPattern");

    public static SyntaxNode VisitRelationalPattern(this CSharpSyntaxRewriter wrappedInstance, RelationalPatternSyntaxWrapper node) =>
        VisitRelationalPatternAccessor(wrappedInstance, node);

    private static readonly Func<CSharpSyntaxRewriter, ScopedTypeSyntaxWrapper, SyntaxNode> VisitScopedTypeAccessor = CreateMethod<Func<CSharpSyntaxRewriter, ScopedTypeSyntaxWrapper, SyntaxNode>>(WrappedType, "VisitScopedType");

    public static SyntaxNode VisitScopedType(this CSharpSyntaxRewriter wrappedInstance, ScopedTypeSyntaxWrapper node) =>
        VisitScopedTypeAccessor(wrappedInstance, node);

    private static readonly Func<CSharpSyntaxRewriter, SingleVariableDesignationSyntaxWrapper, SyntaxNode> VisitSingleVariableDesignationAccessor = CreateMethod<Func<CSharpSyntaxRewriter, SingleVariableDesignationSyntaxWrapper, SyntaxNode>>(WrappedType, "VisitSingleVariableDesignation");

    public static SyntaxNode VisitSingleVariableDesignation(this CSharpSyntaxRewriter wrappedInstance, SingleVariableDesignationSyntaxWrapper node) =>
        VisitSingleVariableDesignationAccessor(wrappedInstance, node);

    private static readonly Func<CSharpSyntaxRewriter, SlicePatternSyntaxWrapper, SyntaxNode> VisitSlicePatternAccessor = CreateMethod<Func<CSharpSyntaxRewriter, SlicePatternSyntaxWrapper, SyntaxNode>>(WrappedType, "VisitSlicePattern");

    public static SyntaxNode VisitSlicePattern(this CSharpSyntaxRewriter wrappedInstance, SlicePatternSyntaxWrapper node) =>
        VisitSlicePatternAccessor(wrappedInstance, node);

    /// <summary>
    /// Removing an entry means deleting both its field and its forwarder. A forwarder left without
    /// its field won't compile, while a field left without a forwarder still costs a CreateMethod
    /// call at initialization.
    /// </summary>
    private static readonly Func<CSharpSyntaxRewriter, SpreadElementSyntaxWrapper, SyntaxNode> VisitSpreadElementAccessor = CreateMethod<Func<CSharpSyntaxRewriter, SpreadElementSyntaxWrapper, SyntaxNode>>(WrappedType, "VisitSpreadElement");

    public static SyntaxNode VisitSpreadElement(this CSharpSyntaxRewriter wrappedInstance, SpreadElementSyntaxWrapper node) =>
        VisitSpreadElementAccessor(wrappedInstance, node);

    private static readonly Func<CSharpSyntaxRewriter, SubpatternSyntaxWrapper, SyntaxNode> VisitSubpatternAccessor = CreateMethod<Func<CSharpSyntaxRewriter, SubpatternSyntaxWrapper, SyntaxNode>>(WrappedType, "VisitSubpattern");

    public static SyntaxNode VisitSubpattern(this CSharpSyntaxRewriter wrappedInstance, SubpatternSyntaxWrapper node) =>
        VisitSubpatternAccessor(wrappedInstance, node);

    /// <summary>
    /// VisitSwitchExpression and VisitSwitchExpressionArm are separate delegates, and calling one
    /// never goes through the other. The longer name sorts after the shorter, which is the only
    /// reason for their order.
    /// </summary>
    private static readonly Func<CSharpSyntaxRewriter, SwitchExpressionSyntaxWrapper, SyntaxNode> VisitSwitchExpressionAccessor = CreateMethod<Func<CSharpSyntaxRewriter, SwitchExpressionSyntaxWrapper, SyntaxNode>>(WrappedType, "VisitSwitchExpression");

    public static SyntaxNode VisitSwitchExpression(this CSharpSyntaxRewriter wrappedInstance, SwitchExpressionSyntaxWrapper node) =>
        VisitSwitchExpressionAccessor(wrappedInstance, node);

    private static readonly Func<CSharpSyntaxRewriter, SwitchExpressionArmSyntaxWrapper, SyntaxNode> VisitSwitchExpressionArmAccessor = CreateMethod<Func<CSharpSyntaxRewriter, SwitchExpressionArmSyntaxWrapper, SyntaxNode>>(WrappedType, "VisitSwitchExpressionArm");

    public static SyntaxNode VisitSwitchExpressionArm(this CSharpSyntaxRewriter wrappedInstance, SwitchExpressionArmSyntaxWrapper node) =>
        VisitSwitchExpressionArmAccessor(wrappedInstance, node);

    /// <summary>
    /// This entry follows the same contract as all the others: no argument validation here, and any
    /// exception from the delegate passes through this method to the caller unchanged.
    /// </summary>
    private static readonly Func<CSharpSyntaxRewriter, ThrowExpressionSyntaxWrapper, SyntaxNode> VisitThrowExpressionAccessor = CreateMethod<Func<CSharpSyntaxRewriter, ThrowExpressionSyntaxWrapper, SyntaxNode>>(WrappedType, "VisitThrowExpression");

    public static SyntaxNode VisitThrowExpression(this CSharpSyntaxRewriter wrappedInstance, ThrowExpressionSyntaxWrapper node) =>
        VisitThrowExpressionAccessor(wrappedInstance, node);

    private static readonly Func<CSharpSyntaxRewriter, TupleElementSyntaxWrapper, SyntaxNode> VisitTupleElementAccessor = CreateMethod<Func<CSharpSyntaxRewriter, TupleElementSyntaxWrapper, SyntaxNode>>(WrappedType, "VisitTupleElement");

    public static SyntaxNode VisitTupleElement(this CSharpSyntaxRewriter wrappedInstance, TupleElementSyntaxWrapper node) =>
        VisitTupleElementAccessor(wrappedInstance, node);

    private static readonly Func<CSharpSyntaxRewriter, TupleExpressionSyntaxWrapper, SyntaxNode> VisitTupleExpressionAccessor = CreateMethod<Func<CSharpSyntaxRewriter, TupleExpressionSyntaxWrapper, SyntaxNode>>(WrappedType, "VisitTupleExpression");

    public static SyntaxNode VisitTupleExpression(this CSharpSyntaxRewriter wrappedInstance, TupleExpressionSyntaxWrapper node) =>
        VisitTupleExpressionAccessor(wrappedInstance, node);

    private static readonly Func<CSharpSyntaxRewriter, TupleTypeSyntaxWrapper, SyntaxNode> VisitTupleTypeAccessor = CreateMethod<Func<CSharpSyntaxRewriter, TupleTypeSyntaxWrapper, SyntaxNode>>(WrappedType, "VisitTupleType");

    public static SyntaxNode VisitTupleType(this CSharpSyntaxRewriter wrappedInstance, TupleTypeSyntaxWrapper node) =>
        VisitTupleTypeAccessor(wrappedInstance, node);

    /// <summary>
    /// Because the rewriter is an extension receiver, this forwarder can also be called in static
    /// form, CSharpSyntaxRewriterShimExtensions.VisitTypePattern(rewriter, node), with the same
    /// result.
    /// </summary>
    private static readonly Func<CSharpSyntaxRewriter, TypePatternSyntaxWrapper, SyntaxNode> VisitTypePatternAccessor = CreateMethod<Func<CSharpSyntaxRewriter, TypePatternSyntaxWrapper, SyntaxNode>>(WrappedType, "VisitTypePattern");

    public static SyntaxNode VisitTypePattern(this CSharpSyntaxRewriter wrappedInstance, TypePatternSyntaxWrapper node) =>
        VisitTypePatternAccessor(wrappedInstance, node);

    private static readonly Func<CSharpSyntaxRewriter, UnaryPatternSyntaxWrapper, SyntaxNode> VisitUnaryPatternAccessor = CreateMethod<Func<CSharpSyntaxRewriter, UnaryPatternSyntaxWrapper, SyntaxNode>>(WrappedType, "VisitUnaryPattern");

    public static SyntaxNode VisitUnaryPattern(this CSharpSyntaxRewriter wrappedInstance, UnaryPatternSyntaxWrapper node) =>
        VisitUnaryPatternAccessor(wrappedInstance, node);

    /// <summary>
    /// This is the 58th entry, so it runs only after the 57 before it succeed. If it fails,
    /// VisitUnsafeExpression through VisitWithExpression are left unbuilt.
    /// </summary>
    private static readonly Func<CSharpSyntaxRewriter, UnionDeclarationSyntaxWrapper, SyntaxNode> VisitUnionDeclarationAccessor = CreateMethod<Func<CSharpSyntaxRewriter, UnionDeclarationSyntaxWrapper, SyntaxNode>>(WrappedType, "VisitUnionDeclaration");

    public static SyntaxNode VisitUnionDeclaration(this CSharpSyntaxRewriter wrappedInstance, UnionDeclarationSyntaxWrapper node) =>
        VisitUnionDeclarationAccessor(wrappedInstance, node);

    private static readonly Func<CSharpSyntaxRewriter, UnsafeExpressionSyntaxWrapper, SyntaxNode> VisitUnsafeExpressionAccessor = CreateMethod<Func<CSharpSyntaxRewriter, UnsafeExpressionSyntaxWrapper, SyntaxNode>>(WrappedType, "VisitUnsafeExpression");

    public static SyntaxNode VisitUnsafeExpression(this CSharpSyntaxRewriter wrappedInstance, UnsafeExpressionSyntaxWrapper node) =>
        VisitUnsafeExpressionAccessor(wrappedInstance, node);

    private static readonly Func<CSharpSyntaxRewriter, VarPatternSyntaxWrapper, SyntaxNode> VisitVarPatternAccessor = CreateMethod<Func<CSharpSyntaxRewriter, VarPatternSyntaxWrapper, SyntaxNode>>(WrappedType, "VisitVarPattern");

    public static SyntaxNode VisitVarPattern(this CSharpSyntaxRewriter wrappedInstance, VarPatternSyntaxWrapper node) =>
        VisitVarPatternAccessor(wrappedInstance, node);

    private static readonly Func<CSharpSyntaxRewriter, WhenClauseSyntaxWrapper, SyntaxNode> VisitWhenClauseAccessor = CreateMethod<Func<CSharpSyntaxRewriter, WhenClauseSyntaxWrapper, SyntaxNode>>(WrappedType, "VisitWhenClause");

    public static SyntaxNode VisitWhenClause(this CSharpSyntaxRewriter wrappedInstance, WhenClauseSyntaxWrapper node) =>
        VisitWhenClauseAccessor(wrappedInstance, node);

    /// <summary>
    /// WithElement comes before WithExpression alphabetically. As the last two initializers, they
    /// are the final CreateMethod calls before the class is ready to use.
    /// </summary>
    private static readonly Func<CSharpSyntaxRewriter, WithElementSyntaxWrapper, SyntaxNode> VisitWithElementAccessor = CreateMethod<Func<CSharpSyntaxRewriter, WithElementSyntaxWrapper, SyntaxNode>>(WrappedType, "VisitWithElement");

    public static SyntaxNode VisitWithElement(this CSharpSyntaxRewriter wrappedInstance, WithElementSyntaxWrapper node) =>
        VisitWithElementAccessor(wrappedInstance, node);

    /// <summary>
    /// This is the last entry. Once it is assigned, type initialization is complete and every
    /// forwarder in the class can be called.
    /// </summary>
    private static readonly Func<CSharpSyntaxRewriter, WithExpressionSyntaxWrapper, SyntaxNode> VisitWithExpressionAccessor = CreateMethod<Func<CSharpSyntaxRewriter, WithExpressionSyntaxWrapper, SyntaxNode>>(WrappedType, "VisitWithExpression");

    /// <summary>
    /// Like the others, this forwarder passes the rewriter and the wrapper to the delegate and
    /// returns its SyntaxNode.
    /// </summary>
    public static SyntaxNode VisitWithExpression(this CSharpSyntaxRewriter wrappedInstance, WithExpressionSyntaxWrapper node) =>
        VisitWithExpressionAccessor(wrappedInstance, node);
}
