/*
 * Exposes Roslyn syntax-factory and parsing entry points as static one-line methods. Each method
 * passes its arguments, in the order it declares them, to the Invoke of a matching accessor and
 * returns that result unchanged. Results are either Roslyn node types or the project's Wrapper
 * types. No method keeps state or checks its input, so nulls, default tokens and empty lists reach
 * the accessor exactly as the caller gave them.
 */
using System;
using System.Collections.Immutable;
using System.ComponentModel;
using System.Text;
using System.Threading;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using Microsoft.CodeAnalysis.Text;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer;

public static partial class SyntaxFactoryEx
{

    /// <summary>
    /// Both block and expressionBody are forwarded even when one is null, and nothing here requires
    /// that only one of them is set. Accessor suffixes in this class are not consecutive: this
    /// overload uses 10 and the next uses 11, and the stackalloc overloads use 2 and 4. Match a
    /// wrapper to its accessor by name, not by counting overloads.
    /// </summary>
    public static ParenthesizedLambdaExpressionSyntax ParenthesizedLambdaExpression(SyntaxTokenList modifiers, ParameterListSyntax parameterList, BlockSyntax block, ExpressionSyntax expressionBody) =>
        ParenthesizedLambdaExpressionAccessor_Overload10.Invoke(modifiers, parameterList, block, expressionBody);

    /// <summary>
    /// Adds an explicit arrowToken as the third argument. A default SyntaxToken is forwarded as it
    /// is, not replaced with a generated arrow.
    /// </summary>
    public static ParenthesizedLambdaExpressionSyntax ParenthesizedLambdaExpression(SyntaxTokenList modifiers, ParameterListSyntax parameterList, SyntaxToken arrowToken, BlockSyntax block, ExpressionSyntax expressionBody) =>
        ParenthesizedLambdaExpressionAccessor_Overload11.Invoke(modifiers, parameterList, arrowToken, block, expressionBody);

    /// <summary>
    /// Takes no parenthesis tokens, whereas the next overload forwards open and close tokens that
    /// the caller supplies.
    /// </summary>
    public static ParenthesizedPatternSyntaxWrapper ParenthesizedPattern(PatternSyntaxWrapper pattern) =>
        ParenthesizedPatternAccessor.Invoke(pattern);

    /// <summary>
    /// Both tokens are SyntaxToken, so swapped arguments still compile. Keep the order open,
    /// pattern, close, which is the order they reach ParenthesizedPatternAccessor_Overload2.
    /// </summary>
    public static ParenthesizedPatternSyntaxWrapper ParenthesizedPattern(SyntaxToken openParenToken, PatternSyntaxWrapper pattern, SyntaxToken closeParenToken) =>
        ParenthesizedPatternAccessor_Overload2.Invoke(openParenToken, pattern, closeParenToken);

    /// <summary>
    /// The separated list of designation wrappers is forwarded as it is, including when it is
    /// empty.
    /// </summary>
    public static ParenthesizedVariableDesignationSyntaxWrapper ParenthesizedVariableDesignation(SeparatedSyntaxListWrapper<VariableDesignationSyntaxWrapper> variables) =>
        ParenthesizedVariableDesignationAccessor.Invoke(variables);

    public static ParenthesizedVariableDesignationSyntaxWrapper ParenthesizedVariableDesignation(SyntaxToken openParenToken, SeparatedSyntaxListWrapper<VariableDesignationSyntaxWrapper> variables, SyntaxToken closeParenToken) =>
        ParenthesizedVariableDesignationAccessor_Overload2.Invoke(openParenToken, variables, closeParenToken);

    /// <summary>
    /// No parameter has a default value, unlike Roslyn's SyntaxFactory.ParseMemberDeclaration.
    /// Callers must supply offset, options and consumeFullText explicitly.
    /// </summary>
    public static MemberDeclarationSyntax ParseMemberDeclaration(string text, int offset, ParseOptions options, bool consumeFullText) =>
        ParseMemberDeclarationAccessor.Invoke(text, offset, options, consumeFullText);

    /// <summary>
    /// Obsolete is applied without its error flag, so any call site still compiles but gets a
    /// warning. EditorBrowsableState.Never hides the method from completion lists. isGeneratedCode
    /// is a nullable bool and is forwarded as null when the caller passes null.
    /// </summary>
    [Obsolete("The diagnosticOptions and isGeneratedCode parameters are obsolete due to performance problems, if you are using them use CompilationOptions.SyntaxTreeOptionsProvider instead")]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public static SyntaxTree ParseSyntaxTree(SourceText text, ParseOptions options, string path, ImmutableDictionary<string, ReportDiagnostic> diagnosticOptions, bool? isGeneratedCode, CancellationToken cancellationToken) =>
        ParseSyntaxTreeAccessor.Invoke(text, options, path, diagnosticOptions, isGeneratedCode, cancellationToken);

    /// <summary>
    /// Differs from the overload above only by dropping isGeneratedCode. It maps to
    /// ParseSyntaxTreeAccessor_Overload2.
    /// </summary>
    [Obsolete("The diagnosticOptions parameter is obsolete due to performance problems, if you are passing non-null use CompilationOptions.SyntaxTreeOptionsProvider instead")]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public static SyntaxTree ParseSyntaxTree(SourceText text, ParseOptions options, string path, ImmutableDictionary<string, ReportDiagnostic> diagnosticOptions, CancellationToken cancellationToken) =>
        ParseSyntaxTreeAccessor_Overload2.Invoke(text, options, path, diagnosticOptions, cancellationToken);

    /// <summary>
    /// String-text counterpart of the SourceText overloads. It inserts an Encoding between path and
    /// diagnosticOptions and keeps that exact argument order when calling
    /// ParseSyntaxTreeAccessor_Overload4.
    /// </summary>
    [Obsolete("The diagnosticOptions and isGeneratedCode parameters are obsolete due to performance problems, if you are using them use CompilationOptions.SyntaxTreeOptionsProvider instead")]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public static SyntaxTree ParseSyntaxTree(string text, ParseOptions options, string path, Encoding encoding, ImmutableDictionary<string, ReportDiagnostic> diagnosticOptions, bool? isGeneratedCode, CancellationToken cancellationToken) =>
        ParseSyntaxTreeAccessor_Overload4.Invoke(text, options, path, encoding, diagnosticOptions, isGeneratedCode, cancellationToken);

    /// <summary>
    /// Same shape as the previous overload without isGeneratedCode. Calls to it still warn and stay
    /// hidden from completion lists.
    /// </summary>
    [Obsolete("The diagnosticOptions parameter is obsolete due to performance problems, if you are passing non-null use CompilationOptions.SyntaxTreeOptionsProvider instead")]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public static SyntaxTree ParseSyntaxTree(string text, ParseOptions options, string path, Encoding encoding, ImmutableDictionary<string, ReportDiagnostic> diagnosticOptions, CancellationToken cancellationToken) =>
        ParseSyntaxTreeAccessor_Overload5.Invoke(text, options, path, encoding, diagnosticOptions, cancellationToken);

    /// <summary>
    /// Like ParseMemberDeclaration, it has no optional parameters, so offset and consumeFullText
    /// must always be passed.
    /// </summary>
    public static TypeSyntax ParseTypeName(string text, int offset, ParseOptions options, bool consumeFullText) =>
        ParseTypeNameAccessor.Invoke(text, offset, options, consumeFullText);

    /// <summary>
    /// Subpatterns are forwarded unchanged. For a clause such as (0, _) the list holds two
    /// subpatterns.
    /// </summary>
    public static PositionalPatternClauseSyntaxWrapper PositionalPatternClause(SeparatedSyntaxListWrapper<SubpatternSyntaxWrapper> subpatterns) =>
        PositionalPatternClauseAccessor.Invoke(subpatterns);

    /// <summary>
    /// Keep the order open token, subpatterns, close token. Both tokens are SyntaxToken, so the
    /// compiler would not catch a swap.
    /// </summary>
    public static PositionalPatternClauseSyntaxWrapper PositionalPatternClause(SyntaxToken openParenToken, SeparatedSyntaxListWrapper<SubpatternSyntaxWrapper> subpatterns, SyntaxToken closeParenToken) =>
        PositionalPatternClauseAccessor_Overload2.Invoke(openParenToken, subpatterns, closeParenToken);

    public static PrimaryConstructorBaseTypeSyntaxWrapper PrimaryConstructorBaseType(TypeSyntax type) =>
        PrimaryConstructorBaseTypeAccessor.Invoke(type);

    /// <summary>
    /// Also forwards an argumentList for the base type. With the one-argument overload above, no
    /// argument list is supplied by the caller.
    /// </summary>
    public static PrimaryConstructorBaseTypeSyntaxWrapper PrimaryConstructorBaseType(TypeSyntax type, ArgumentListSyntax argumentList) =>
        PrimaryConstructorBaseTypeAccessor_Overload2.Invoke(type, argumentList);

    public static PropertyPatternClauseSyntaxWrapper PropertyPatternClause(SeparatedSyntaxListWrapper<SubpatternSyntaxWrapper> subpatterns) =>
        PropertyPatternClauseAccessor.Invoke(subpatterns);

    /// <summary>
    /// Property clauses use brace tokens, not parentheses. For { X: 1 }, openBraceToken and
    /// closeBraceToken bracket a single subpattern.
    /// </summary>
    public static PropertyPatternClauseSyntaxWrapper PropertyPatternClause(SyntaxToken openBraceToken, SeparatedSyntaxListWrapper<SubpatternSyntaxWrapper> subpatterns, SyntaxToken closeBraceToken) =>
        PropertyPatternClauseAccessor_Overload2.Invoke(openBraceToken, subpatterns, closeBraceToken);

    /// <summary>
    /// Takes no arguments, so everything about the returned range comes from
    /// RangeExpressionAccessor.
    /// </summary>
    public static RangeExpressionSyntaxWrapper RangeExpression() =>
        RangeExpressionAccessor.Invoke();

    /// <summary>
    /// In C#, range syntax allows either operand to be absent, as in ..end or start... Null
    /// operands pass through here unchanged. For 1..^1, leftOperand is 1 and rightOperand is ^1.
    /// </summary>
    public static RangeExpressionSyntaxWrapper RangeExpression(ExpressionSyntax leftOperand, ExpressionSyntax rightOperand) =>
        RangeExpressionAccessor_Overload2.Invoke(leftOperand, rightOperand);

    /// <summary>
    /// Same as above, with a caller-supplied operatorToken placed between the two operands.
    /// </summary>
    public static RangeExpressionSyntaxWrapper RangeExpression(ExpressionSyntax leftOperand, SyntaxToken operatorToken, ExpressionSyntax rightOperand) =>
        RangeExpressionAccessor_Overload3.Invoke(leftOperand, operatorToken, rightOperand);

    /// <summary>
    /// kind comes first and is forwarded without any check. In Roslyn a SyntaxKind of this position
    /// tells record classes from record structs.
    /// </summary>
    public static RecordDeclarationSyntaxWrapper RecordDeclaration(SyntaxKind kind, SyntaxList<AttributeListSyntax> attributeLists, SyntaxTokenList modifiers, SyntaxToken keyword, SyntaxToken identifier, TypeParameterListSyntax typeParameterList, ParameterListSyntax parameterList, BaseListSyntax baseList, SyntaxList<TypeParameterConstraintClauseSyntax> constraintClauses, SyntaxList<MemberDeclarationSyntax> members) =>
        RecordDeclarationAccessor.Invoke(kind, attributeLists, modifiers, keyword, identifier, typeParameterList, parameterList, baseList, constraintClauses, members);

    /// <summary>
    /// The fourteen arguments keep declaration order. classOrStructKeyword sits between keyword and
    /// identifier, so for record struct P the keyword is record, classOrStructKeyword is struct and
    /// identifier is P.
    /// </summary>
    public static RecordDeclarationSyntaxWrapper RecordDeclaration(SyntaxKind kind, SyntaxList<AttributeListSyntax> attributeLists, SyntaxTokenList modifiers, SyntaxToken keyword, SyntaxToken classOrStructKeyword, SyntaxToken identifier, TypeParameterListSyntax typeParameterList, ParameterListSyntax parameterList, BaseListSyntax baseList, SyntaxList<TypeParameterConstraintClauseSyntax> constraintClauses, SyntaxToken openBraceToken, SyntaxList<MemberDeclarationSyntax> members, SyntaxToken closeBraceToken, SyntaxToken semicolonToken) =>
        RecordDeclarationAccessor_Overload2.Invoke(kind, attributeLists, modifiers, keyword, classOrStructKeyword, identifier, typeParameterList, parameterList, baseList, constraintClauses, openBraceToken, members, closeBraceToken, semicolonToken);

    public static RecordDeclarationSyntaxWrapper RecordDeclaration(SyntaxKind kind, SyntaxToken keyword, SyntaxToken identifier) =>
        RecordDeclarationAccessor_Overload3.Invoke(kind, keyword, identifier);

    /// <summary>
    /// Takes the identifier as a string instead of a SyntaxToken. Turning it into a token is left
    /// to RecordDeclarationAccessor_Overload4.
    /// </summary>
    public static RecordDeclarationSyntaxWrapper RecordDeclaration(SyntaxKind kind, SyntaxToken keyword, string identifier) =>
        RecordDeclarationAccessor_Overload4.Invoke(kind, keyword, identifier);

    /// <summary>
    /// Same as the first record overload without kind. Whatever kind the result has is decided by
    /// RecordDeclarationAccessor_Overload5.
    /// </summary>
    public static RecordDeclarationSyntaxWrapper RecordDeclaration(SyntaxList<AttributeListSyntax> attributeLists, SyntaxTokenList modifiers, SyntaxToken keyword, SyntaxToken identifier, TypeParameterListSyntax typeParameterList, ParameterListSyntax parameterList, BaseListSyntax baseList, SyntaxList<TypeParameterConstraintClauseSyntax> constraintClauses, SyntaxList<MemberDeclarationSyntax> members) =>
        RecordDeclarationAccessor_Overload5.Invoke(attributeLists, modifiers, keyword, identifier, typeParameterList, parameterList, baseList, constraintClauses, members);

    public static RecordDeclarationSyntaxWrapper RecordDeclaration(SyntaxList<AttributeListSyntax> attributeLists, SyntaxTokenList modifiers, SyntaxToken keyword, SyntaxToken identifier, TypeParameterListSyntax typeParameterList, ParameterListSyntax parameterList, BaseListSyntax baseList, SyntaxList<TypeParameterConstraintClauseSyntax> constraintClauses, SyntaxToken openBraceToken, SyntaxList<MemberDeclarationSyntax> members, SyntaxToken closeBraceToken, SyntaxToken semicolonToken) =>
        RecordDeclarationAccessor_Overload6.Invoke(attributeLists, modifiers, keyword, identifier, typeParameterList, parameterList, baseList, constraintClauses, openBraceToken, members, closeBraceToken, semicolonToken);

    public static RecordDeclarationSyntaxWrapper RecordDeclaration(SyntaxToken keyword, SyntaxToken identifier) =>
        RecordDeclarationAccessor_Overload7.Invoke(keyword, identifier);

    /// <summary>
    /// Shortest string-identifier form: only a keyword token and a name are passed.
    /// </summary>
    public static RecordDeclarationSyntaxWrapper RecordDeclaration(SyntaxToken keyword, string identifier) =>
        RecordDeclarationAccessor_Overload8.Invoke(keyword, identifier);

    public static RecursivePatternSyntaxWrapper RecursivePattern() =>
        RecursivePatternAccessor.Invoke();

    /// <summary>
    /// Each of the four parts is forwarded as given, and any of them may be null. For Point(0, _) {
    /// X: 1 } p, type is Point, the positional clause is (0, _), the property clause is { X: 1 }
    /// and the designation is p.
    /// </summary>
    public static RecursivePatternSyntaxWrapper RecursivePattern(TypeSyntax type, PositionalPatternClauseSyntaxWrapper positionalPatternClause, PropertyPatternClauseSyntaxWrapper propertyPatternClause, VariableDesignationSyntaxWrapper designation) =>
        RecursivePatternAccessor_Overload2.Invoke(type, positionalPatternClause, propertyPatternClause, designation);

    public static RefExpressionSyntaxWrapper RefExpression(ExpressionSyntax expression) =>
        RefExpressionAccessor.Invoke(expression);

    /// <summary>
    /// The explicit refKeyword is forwarded ahead of the expression, matching the source order of
    /// ref x.
    /// </summary>
    public static RefExpressionSyntaxWrapper RefExpression(SyntaxToken refKeyword, ExpressionSyntax expression) =>
        RefExpressionAccessor_Overload2.Invoke(refKeyword, expression);

    public static RefStructConstraintSyntaxWrapper RefStructConstraint() =>
        RefStructConstraintAccessor.Invoke();

    /// <summary>
    /// Forwards two separate tokens, ref then struct, rather than one combined token.
    /// </summary>
    public static RefStructConstraintSyntaxWrapper RefStructConstraint(SyntaxToken refKeyword, SyntaxToken structKeyword) =>
        RefStructConstraintAccessor_Overload2.Invoke(refKeyword, structKeyword);

    public static RefTypeSyntaxWrapper RefType(TypeSyntax type) =>
        RefTypeAccessor.Invoke(type);

    public static RefTypeSyntaxWrapper RefType(SyntaxToken refKeyword, TypeSyntax type) =>
        RefTypeAccessor_Overload2.Invoke(refKeyword, type);

    /// <summary>
    /// readOnlyKeyword sits between ref and the type, matching the source order of ref readonly T.
    /// </summary>
    public static RefTypeSyntaxWrapper RefType(SyntaxToken refKeyword, SyntaxToken readOnlyKeyword, TypeSyntax type) =>
        RefTypeAccessor_Overload3.Invoke(refKeyword, readOnlyKeyword, type);

    /// <summary>
    /// For &gt; 5, operatorToken is &gt; and expression is 5. The operator kind is not checked
    /// here.
    /// </summary>
    public static RelationalPatternSyntaxWrapper RelationalPattern(SyntaxToken operatorToken, ExpressionSyntax expression) =>
        RelationalPatternAccessor.Invoke(operatorToken, expression);

    /// <summary>
    /// The only ReturnStatement overloads here take attributeLists and map to accessor suffixes 2
    /// and 3.
    /// </summary>
    public static ReturnStatementSyntax ReturnStatement(SyntaxList<AttributeListSyntax> attributeLists, ExpressionSyntax expression) =>
        ReturnStatementAccessor_Overload2.Invoke(attributeLists, expression);

    public static ReturnStatementSyntax ReturnStatement(SyntaxList<AttributeListSyntax> attributeLists, SyntaxToken returnKeyword, ExpressionSyntax expression, SyntaxToken semicolonToken) =>
        ReturnStatementAccessor_Overload3.Invoke(attributeLists, returnKeyword, expression, semicolonToken);

    public static ScopedTypeSyntaxWrapper ScopedType(TypeSyntax type) =>
        ScopedTypeAccessor.Invoke(type);

    /// <summary>
    /// scopedKeyword precedes the type, matching scoped Span&lt;int&gt; in source order.
    /// </summary>
    public static ScopedTypeSyntaxWrapper ScopedType(SyntaxToken scopedKeyword, TypeSyntax type) =>
        ScopedTypeAccessor_Overload2.Invoke(scopedKeyword, type);

    public static SimpleLambdaExpressionSyntax SimpleLambdaExpression(ParameterSyntax parameter) =>
        SimpleLambdaExpressionAccessor.Invoke(parameter);

    /// <summary>
    /// As with the parenthesized lambdas, block and expressionBody are both forwarded and nothing
    /// here requires only one to be set.
    /// </summary>
    public static SimpleLambdaExpressionSyntax SimpleLambdaExpression(ParameterSyntax parameter, BlockSyntax block, ExpressionSyntax expressionBody) =>
        SimpleLambdaExpressionAccessor_Overload3.Invoke(parameter, block, expressionBody);

    public static SimpleLambdaExpressionSyntax SimpleLambdaExpression(SyntaxList<AttributeListSyntax> attributeLists, SyntaxTokenList modifiers, ParameterSyntax parameter, BlockSyntax block, ExpressionSyntax expressionBody) =>
        SimpleLambdaExpressionAccessor_Overload4.Invoke(attributeLists, modifiers, parameter, block, expressionBody);

    /// <summary>
    /// Suffix 5 takes the fullest form: attributes, modifiers, the parameter, the arrow and both
    /// body arguments.
    /// </summary>
    public static SimpleLambdaExpressionSyntax SimpleLambdaExpression(SyntaxList<AttributeListSyntax> attributeLists, SyntaxTokenList modifiers, ParameterSyntax parameter, SyntaxToken arrowToken, BlockSyntax block, ExpressionSyntax expressionBody) =>
        SimpleLambdaExpressionAccessor_Overload5.Invoke(attributeLists, modifiers, parameter, arrowToken, block, expressionBody);

    /// <summary>
    /// Takes a single asyncKeyword token, whereas the Overload8 and Overload9 forms take a
    /// SyntaxTokenList of modifiers. Pick the overload that matches what the caller holds.
    /// </summary>
    public static SimpleLambdaExpressionSyntax SimpleLambdaExpression(SyntaxToken asyncKeyword, ParameterSyntax parameter, SyntaxToken arrowToken, BlockSyntax block, ExpressionSyntax expressionBody) =>
        SimpleLambdaExpressionAccessor_Overload7.Invoke(asyncKeyword, parameter, arrowToken, block, expressionBody);

    public static SimpleLambdaExpressionSyntax SimpleLambdaExpression(SyntaxTokenList modifiers, ParameterSyntax parameter, BlockSyntax block, ExpressionSyntax expressionBody) =>
        SimpleLambdaExpressionAccessor_Overload8.Invoke(modifiers, parameter, block, expressionBody);

    /// <summary>
    /// Suffixes 7, 8 and 9 follow 5 directly, so the accessor names, not overload positions, decide
    /// which call is made.
    /// </summary>
    public static SimpleLambdaExpressionSyntax SimpleLambdaExpression(SyntaxTokenList modifiers, ParameterSyntax parameter, SyntaxToken arrowToken, BlockSyntax block, ExpressionSyntax expressionBody) =>
        SimpleLambdaExpressionAccessor_Overload9.Invoke(modifiers, parameter, arrowToken, block, expressionBody);

    public static SingleVariableDesignationSyntaxWrapper SingleVariableDesignation(SyntaxToken identifier) =>
        SingleVariableDesignationAccessor.Invoke(identifier);

    /// <summary>
    /// Slice patterns appear inside list patterns, as in [1, .. var rest]. Only the pattern after
    /// the dots is passed here.
    /// </summary>
    public static SlicePatternSyntaxWrapper SlicePattern(PatternSyntaxWrapper pattern) =>
        SlicePatternAccessor.Invoke(pattern);

    /// <summary>
    /// dotDotToken comes before pattern, matching source order.
    /// </summary>
    public static SlicePatternSyntaxWrapper SlicePattern(SyntaxToken dotDotToken, PatternSyntaxWrapper pattern) =>
        SlicePatternAccessor_Overload2.Invoke(dotDotToken, pattern);

    public static SpreadElementSyntaxWrapper SpreadElement(ExpressionSyntax expression) =>
        SpreadElementAccessor.Invoke(expression);

    /// <summary>
    /// operatorToken is forwarded before the expression. For ..items it is the two-dot token.
    /// </summary>
    public static SpreadElementSyntaxWrapper SpreadElement(SyntaxToken operatorToken, ExpressionSyntax expression) =>
        SpreadElementAccessor_Overload2.Invoke(operatorToken, expression);

    public static StackAllocArrayCreationExpressionSyntax StackAllocArrayCreationExpression(TypeSyntax type, InitializerExpressionSyntax initializer) =>
        StackAllocArrayCreationExpressionAccessor_Overload2.Invoke(type, initializer);

    /// <summary>
    /// For stackalloc int[] { 1, 2 }, type is int[] and initializer is { 1, 2 }. The keyword token
    /// leads the argument list.
    /// </summary>
    public static StackAllocArrayCreationExpressionSyntax StackAllocArrayCreationExpression(SyntaxToken stackAllocKeyword, TypeSyntax type, InitializerExpressionSyntax initializer) =>
        StackAllocArrayCreationExpressionAccessor_Overload4.Invoke(stackAllocKeyword, type, initializer);

    /// <summary>
    /// Takes a parameterList, so primary-constructor structs can be built. No keyword token is
    /// passed in this form.
    /// </summary>
    public static StructDeclarationSyntax StructDeclaration(SyntaxList<AttributeListSyntax> attributeLists, SyntaxTokenList modifiers, SyntaxToken identifier, TypeParameterListSyntax typeParameterList, ParameterListSyntax parameterList, BaseListSyntax baseList, SyntaxList<TypeParameterConstraintClauseSyntax> constraintClauses, SyntaxList<MemberDeclarationSyntax> members) =>
        StructDeclarationAccessor_Overload2.Invoke(attributeLists, modifiers, identifier, typeParameterList, parameterList, baseList, constraintClauses, members);

    public static StructDeclarationSyntax StructDeclaration(SyntaxList<AttributeListSyntax> attributeLists, SyntaxTokenList modifiers, SyntaxToken keyword, SyntaxToken identifier, TypeParameterListSyntax typeParameterList, ParameterListSyntax parameterList, BaseListSyntax baseList, SyntaxList<TypeParameterConstraintClauseSyntax> constraintClauses, SyntaxToken openBraceToken, SyntaxList<MemberDeclarationSyntax> members, SyntaxToken closeBraceToken, SyntaxToken semicolonToken) =>
        StructDeclarationAccessor_Overload4.Invoke(attributeLists, modifiers, keyword, identifier, typeParameterList, parameterList, baseList, constraintClauses, openBraceToken, members, closeBraceToken, semicolonToken);

    /// <summary>
    /// Three entry points exist: expressionColon here, nameColon in the next overload, and no label
    /// in the third. For X: 1, nameColon holds X.
    /// </summary>
    public static SubpatternSyntaxWrapper Subpattern(BaseExpressionColonSyntaxWrapper expressionColon, PatternSyntaxWrapper pattern) =>
        SubpatternAccessor.Invoke(expressionColon, pattern);

    public static SubpatternSyntaxWrapper Subpattern(NameColonSyntax nameColon, PatternSyntaxWrapper pattern) =>
        SubpatternAccessor_Overload2.Invoke(nameColon, pattern);

    /// <summary>
    /// Forwards only the pattern, which suits positional subpatterns such as the 0 in (0, _).
    /// </summary>
    public static SubpatternSyntaxWrapper Subpattern(PatternSyntaxWrapper pattern) =>
        SubpatternAccessor_Overload3.Invoke(pattern);

    /// <summary>
    /// Takes only the governing expression. Arms are supplied only by the next overload.
    /// </summary>
    public static SwitchExpressionSyntaxWrapper SwitchExpression(ExpressionSyntax governingExpression) =>
        SwitchExpressionAccessor.Invoke(governingExpression);

    /// <summary>
    /// Arms are forwarded in the order they appear in the list. An empty arms list is passed
    /// through as it is.
    /// </summary>
    public static SwitchExpressionSyntaxWrapper SwitchExpression(ExpressionSyntax governingExpression, SeparatedSyntaxListWrapper<SwitchExpressionArmSyntaxWrapper> arms) =>
        SwitchExpressionAccessor_Overload2.Invoke(governingExpression, arms);
}
