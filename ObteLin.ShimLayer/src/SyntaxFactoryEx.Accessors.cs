/*
 * Binds static factory and parse methods of SyntaxFactory to typed delegates, each built once by
 * AccessorFactory.CreateStaticMethod from a method name and a delegate type. Many fields pass the
 * same name, so the delegate type's parameter list is the only thing telling overloads apart; the
 * _OverloadN suffix is just a field name. Where a signature names a wrapper struct, the delegate
 * takes or returns that wrapper where SyntaxFactory uses the node it holds. All initializers run
 * during type initialization, so an exception from any one surfaces as TypeInitializationException
 * and leaves the class unusable.
 */
namespace ObteLin.ShimLayer;

public static partial class SyntaxFactoryEx
{
    /// <summary>
    /// Takes modifiers, parameters, a block body and an expression body in that order; the arrow
    /// token is not passed, so the factory chooses it.
    /// </summary>
    private static readonly Func<SyntaxTokenList, ParameterListSyntax, BlockSyntax, ExpressionSyntax, ParenthesizedLambdaExpressionSyntax> ParenthesizedLambdaExpressionAccessor_Overload10 =
        AccessorFactory.CreateStaticMethod<Func<SyntaxTokenList, ParameterListSyntax, BlockSyntax, ExpressionSyntax, ParenthesizedLambdaExpressionSyntax>>(typeof(SyntaxFactory), "ParenthesizedLambdaExpression");

    /// <summary>
    /// Same as the overload above but with the arrow token between the parameter list and the
    /// bodies, so callers can give it their own trivia.
    /// </summary>
    private static readonly Func<SyntaxTokenList, ParameterListSyntax, SyntaxToken, BlockSyntax, ExpressionSyntax, ParenthesizedLambdaExpressionSyntax> ParenthesizedLambdaExpressionAccessor_Overload11 =
        AccessorFactory.CreateStaticMethod<Func<SyntaxTokenList, ParameterListSyntax, SyntaxToken, BlockSyntax, ExpressionSyntax, ParenthesizedLambdaExpressionSyntax>>(typeof(SyntaxFactory), "ParenthesizedLambdaExpression");

    /// <summary>
    /// Wraps a pattern in parentheses, such as turning "&gt; 0 and &lt; 10" into "(&gt; 0 and &lt;
    /// 10)", with the parenthesis tokens left to the factory.
    /// </summary>
    private static readonly Func<PatternSyntaxWrapper, ParenthesizedPatternSyntaxWrapper> ParenthesizedPatternAccessor =
        AccessorFactory.CreateStaticMethod<Func<PatternSyntaxWrapper, ParenthesizedPatternSyntaxWrapper>>(typeof(SyntaxFactory), "ParenthesizedPattern");

    /// <summary>
    /// Open-parenthesis token, inner pattern, close-parenthesis token: the argument order matches
    /// the source order of the pattern.
    /// </summary>
    private static readonly Func<SyntaxToken, PatternSyntaxWrapper, SyntaxToken, ParenthesizedPatternSyntaxWrapper> ParenthesizedPatternAccessor_Overload2 =
        AccessorFactory.CreateStaticMethod<Func<SyntaxToken, PatternSyntaxWrapper, SyntaxToken, ParenthesizedPatternSyntaxWrapper>>(typeof(SyntaxFactory), "ParenthesizedPattern");

    /// <summary>
    /// Builds a designation like "(a, b)" from a separated list of inner designations; nested
    /// entries give forms such as "(a, (b, c))".
    /// </summary>
    private static readonly Func<SeparatedSyntaxListWrapper<VariableDesignationSyntaxWrapper>, ParenthesizedVariableDesignationSyntaxWrapper> ParenthesizedVariableDesignationAccessor =
        AccessorFactory.CreateStaticMethod<Func<SeparatedSyntaxListWrapper<VariableDesignationSyntaxWrapper>, ParenthesizedVariableDesignationSyntaxWrapper>>(typeof(SyntaxFactory), "ParenthesizedVariableDesignation");

    /// <summary>
    /// The explicit-token form of the designation above, taking both parenthesis tokens around the
    /// separated list.
    /// </summary>
    private static readonly Func<SyntaxToken, SeparatedSyntaxListWrapper<VariableDesignationSyntaxWrapper>, SyntaxToken, ParenthesizedVariableDesignationSyntaxWrapper> ParenthesizedVariableDesignationAccessor_Overload2 =
        AccessorFactory.CreateStaticMethod<Func<SyntaxToken, SeparatedSyntaxListWrapper<VariableDesignationSyntaxWrapper>, SyntaxToken, ParenthesizedVariableDesignationSyntaxWrapper>>(typeof(SyntaxFactory), "ParenthesizedVariableDesignation");

    /// <summary>
    /// The int is an offset into the string where parsing starts, and the bool says whether the
    /// whole remaining text must be consumed; an offset of 0 on "void M() { }" parses the entire
    /// member.
    /// </summary>
    private static readonly Func<string, int, ParseOptions, bool, MemberDeclarationSyntax> ParseMemberDeclarationAccessor =
        AccessorFactory.CreateStaticMethod<Func<string, int, ParseOptions, bool, MemberDeclarationSyntax>>(typeof(SyntaxFactory), "ParseMemberDeclaration");

    /// <summary>
    /// Parses from SourceText; the string is the file path, the dictionary holds per-diagnostic
    /// severity overrides, and the nullable bool marks generated code, with null leaving that
    /// undecided.
    /// </summary>
    private static readonly Func<SourceText, ParseOptions, string, ImmutableDictionary<string, ReportDiagnostic>, bool?, CancellationToken, SyntaxTree> ParseSyntaxTreeAccessor =
        AccessorFactory.CreateStaticMethod<Func<SourceText, ParseOptions, string, ImmutableDictionary<string, ReportDiagnostic>, bool?, CancellationToken, SyntaxTree>>(typeof(SyntaxFactory), "ParseSyntaxTree");

    /// <summary>
    /// The SourceText form without the nullable generated-code flag, so the delegate type has five
    /// inputs instead of six.
    /// </summary>
    private static readonly Func<SourceText, ParseOptions, string, ImmutableDictionary<string, ReportDiagnostic>, CancellationToken, SyntaxTree> ParseSyntaxTreeAccessor_Overload2 =
        AccessorFactory.CreateStaticMethod<Func<SourceText, ParseOptions, string, ImmutableDictionary<string, ReportDiagnostic>, CancellationToken, SyntaxTree>>(typeof(SyntaxFactory), "ParseSyntaxTree");

    /// <summary>
    /// Parses from a string, adding an Encoding after the path; the nullable generated-code flag
    /// sits just before the cancellation token.
    /// </summary>
    private static readonly Func<string, ParseOptions, string, Encoding, ImmutableDictionary<string, ReportDiagnostic>, bool?, CancellationToken, SyntaxTree> ParseSyntaxTreeAccessor_Overload4 =
        AccessorFactory.CreateStaticMethod<Func<string, ParseOptions, string, Encoding, ImmutableDictionary<string, ReportDiagnostic>, bool?, CancellationToken, SyntaxTree>>(typeof(SyntaxFactory), "ParseSyntaxTree");

    /// <summary>
    /// String form again, this time without the generated-code flag, which makes its delegate type
    /// one input shorter than the overload above.
    /// </summary>
    private static readonly Func<string, ParseOptions, string, Encoding, ImmutableDictionary<string, ReportDiagnostic>, CancellationToken, SyntaxTree> ParseSyntaxTreeAccessor_Overload5 =
        AccessorFactory.CreateStaticMethod<Func<string, ParseOptions, string, Encoding, ImmutableDictionary<string, ReportDiagnostic>, CancellationToken, SyntaxTree>>(typeof(SyntaxFactory), "ParseSyntaxTree");

    /// <summary>
    /// Same offset and full-text rules as member parsing: parsing "List&lt;int&gt; x" from offset 0
    /// with the bool set to false can stop after "List&lt;int&gt;".
    /// </summary>
    private static readonly Func<string, int, ParseOptions, bool, TypeSyntax> ParseTypeNameAccessor =
        AccessorFactory.CreateStaticMethod<Func<string, int, ParseOptions, bool, TypeSyntax>>(typeof(SyntaxFactory), "ParseTypeName");

    /// <summary>
    /// Builds the parenthesized part of a positional pattern such as "(1, _)" in "Point(1, _)" from
    /// its subpatterns.
    /// </summary>
    private static readonly Func<SeparatedSyntaxListWrapper<SubpatternSyntaxWrapper>, PositionalPatternClauseSyntaxWrapper> PositionalPatternClauseAccessor =
        AccessorFactory.CreateStaticMethod<Func<SeparatedSyntaxListWrapper<SubpatternSyntaxWrapper>, PositionalPatternClauseSyntaxWrapper>>(typeof(SyntaxFactory), "PositionalPatternClause");

    /// <summary>
    /// Explicit-token form of the positional clause, with the parenthesis tokens given by the
    /// caller.
    /// </summary>
    private static readonly Func<SyntaxToken, SeparatedSyntaxListWrapper<SubpatternSyntaxWrapper>, SyntaxToken, PositionalPatternClauseSyntaxWrapper> PositionalPatternClauseAccessor_Overload2 =
        AccessorFactory.CreateStaticMethod<Func<SyntaxToken, SeparatedSyntaxListWrapper<SubpatternSyntaxWrapper>, SyntaxToken, PositionalPatternClauseSyntaxWrapper>>(typeof(SyntaxFactory), "PositionalPatternClause");

    /// <summary>
    /// A base type without an argument list; the overload below adds the arguments that make it
    /// call a primary constructor.
    /// </summary>
    private static readonly Func<TypeSyntax, PrimaryConstructorBaseTypeSyntaxWrapper> PrimaryConstructorBaseTypeAccessor =
        AccessorFactory.CreateStaticMethod<Func<TypeSyntax, PrimaryConstructorBaseTypeSyntaxWrapper>>(typeof(SyntaxFactory), "PrimaryConstructorBaseType");

    /// <summary>
    /// The argument list gives forms like "Base(x, y)" in a record's base list, passing x and y to
    /// the base primary constructor.
    /// </summary>
    private static readonly Func<TypeSyntax, ArgumentListSyntax, PrimaryConstructorBaseTypeSyntaxWrapper> PrimaryConstructorBaseTypeAccessor_Overload2 =
        AccessorFactory.CreateStaticMethod<Func<TypeSyntax, ArgumentListSyntax, PrimaryConstructorBaseTypeSyntaxWrapper>>(typeof(SyntaxFactory), "PrimaryConstructorBaseType");

    /// <summary>
    /// Builds the braced part of a property pattern, for example "{ X: 1, Y: &gt; 0 }", from its
    /// subpatterns.
    /// </summary>
    private static readonly Func<SeparatedSyntaxListWrapper<SubpatternSyntaxWrapper>, PropertyPatternClauseSyntaxWrapper> PropertyPatternClauseAccessor =
        AccessorFactory.CreateStaticMethod<Func<SeparatedSyntaxListWrapper<SubpatternSyntaxWrapper>, PropertyPatternClauseSyntaxWrapper>>(typeof(SyntaxFactory), "PropertyPatternClause");

    /// <summary>
    /// Explicit-token form of the property clause, taking the open and close brace tokens.
    /// </summary>
    private static readonly Func<SyntaxToken, SeparatedSyntaxListWrapper<SubpatternSyntaxWrapper>, SyntaxToken, PropertyPatternClauseSyntaxWrapper> PropertyPatternClauseAccessor_Overload2 =
        AccessorFactory.CreateStaticMethod<Func<SyntaxToken, SeparatedSyntaxListWrapper<SubpatternSyntaxWrapper>, SyntaxToken, PropertyPatternClauseSyntaxWrapper>>(typeof(SyntaxFactory), "PropertyPatternClause");

    /// <summary>
    /// With no inputs this yields a bare ".." range, with both operands absent.
    /// </summary>
    private static readonly Func<RangeExpressionSyntaxWrapper> RangeExpressionAccessor =
        AccessorFactory.CreateStaticMethod<Func<RangeExpressionSyntaxWrapper>>(typeof(SyntaxFactory), "RangeExpression");

    /// <summary>
    /// Left and right operands of a range; "1..^1" has 1 on the left and "^1" on the right, and
    /// either side may be left out for an open end.
    /// </summary>
    private static readonly Func<ExpressionSyntax, ExpressionSyntax, RangeExpressionSyntaxWrapper> RangeExpressionAccessor_Overload2 =
        AccessorFactory.CreateStaticMethod<Func<ExpressionSyntax, ExpressionSyntax, RangeExpressionSyntaxWrapper>>(typeof(SyntaxFactory), "RangeExpression");

    /// <summary>
    /// Range form that also takes the ".." operator token between the operands.
    /// </summary>
    private static readonly Func<ExpressionSyntax, SyntaxToken, ExpressionSyntax, RangeExpressionSyntaxWrapper> RangeExpressionAccessor_Overload3 =
        AccessorFactory.CreateStaticMethod<Func<ExpressionSyntax, SyntaxToken, ExpressionSyntax, RangeExpressionSyntaxWrapper>>(typeof(SyntaxFactory), "RangeExpression");

    /// <summary>
    /// The leading SyntaxKind picks the kind of record being built, such as a record class or a
    /// record struct; the rest follow source order from attributes to members.
    /// </summary>
    private static readonly Func<SyntaxKind, SyntaxList<AttributeListSyntax>, SyntaxTokenList, SyntaxToken, SyntaxToken, TypeParameterListSyntax, ParameterListSyntax, BaseListSyntax, SyntaxList<TypeParameterConstraintClauseSyntax>, SyntaxList<MemberDeclarationSyntax>, RecordDeclarationSyntaxWrapper> RecordDeclarationAccessor =
        AccessorFactory.CreateStaticMethod<Func<SyntaxKind, SyntaxList<AttributeListSyntax>, SyntaxTokenList, SyntaxToken, SyntaxToken, TypeParameterListSyntax, ParameterListSyntax, BaseListSyntax, SyntaxList<TypeParameterConstraintClauseSyntax>, SyntaxList<MemberDeclarationSyntax>, RecordDeclarationSyntaxWrapper>>(typeof(SyntaxFactory), "RecordDeclaration");

    /// <summary>
    /// The fullest record form: besides the kind it takes the class or struct keyword, braces, an
    /// optional semicolon and each token explicitly, fourteen inputs in all.
    /// </summary>
    private static readonly Func<SyntaxKind, SyntaxList<AttributeListSyntax>, SyntaxTokenList, SyntaxToken, SyntaxToken, SyntaxToken, TypeParameterListSyntax, ParameterListSyntax, BaseListSyntax, SyntaxList<TypeParameterConstraintClauseSyntax>, SyntaxToken, SyntaxList<MemberDeclarationSyntax>, SyntaxToken, SyntaxToken, RecordDeclarationSyntaxWrapper> RecordDeclarationAccessor_Overload2 =
        AccessorFactory.CreateStaticMethod<Func<SyntaxKind, SyntaxList<AttributeListSyntax>, SyntaxTokenList, SyntaxToken, SyntaxToken, SyntaxToken, TypeParameterListSyntax, ParameterListSyntax, BaseListSyntax, SyntaxList<TypeParameterConstraintClauseSyntax>, SyntaxToken, SyntaxList<MemberDeclarationSyntax>, SyntaxToken, SyntaxToken, RecordDeclarationSyntaxWrapper>>(typeof(SyntaxFactory), "RecordDeclaration");

    /// <summary>
    /// Kind, record keyword and identifier token only; every other part is left empty.
    /// </summary>
    private static readonly Func<SyntaxKind, SyntaxToken, SyntaxToken, RecordDeclarationSyntaxWrapper> RecordDeclarationAccessor_Overload3 =
        AccessorFactory.CreateStaticMethod<Func<SyntaxKind, SyntaxToken, SyntaxToken, RecordDeclarationSyntaxWrapper>>(typeof(SyntaxFactory), "RecordDeclaration");

    /// <summary>
    /// Same as the kind-keyword-identifier form above, but the name is given as a string rather
    /// than a token.
    /// </summary>
    private static readonly Func<SyntaxKind, SyntaxToken, string, RecordDeclarationSyntaxWrapper> RecordDeclarationAccessor_Overload4 =
        AccessorFactory.CreateStaticMethod<Func<SyntaxKind, SyntaxToken, string, RecordDeclarationSyntaxWrapper>>(typeof(SyntaxFactory), "RecordDeclaration");

    /// <summary>
    /// Record form without the leading SyntaxKind, so the kind is chosen by the factory rather than
    /// the caller.
    /// </summary>
    private static readonly Func<SyntaxList<AttributeListSyntax>, SyntaxTokenList, SyntaxToken, SyntaxToken, TypeParameterListSyntax, ParameterListSyntax, BaseListSyntax, SyntaxList<TypeParameterConstraintClauseSyntax>, SyntaxList<MemberDeclarationSyntax>, RecordDeclarationSyntaxWrapper> RecordDeclarationAccessor_Overload5 =
        AccessorFactory.CreateStaticMethod<Func<SyntaxList<AttributeListSyntax>, SyntaxTokenList, SyntaxToken, SyntaxToken, TypeParameterListSyntax, ParameterListSyntax, BaseListSyntax, SyntaxList<TypeParameterConstraintClauseSyntax>, SyntaxList<MemberDeclarationSyntax>, RecordDeclarationSyntaxWrapper>>(typeof(SyntaxFactory), "RecordDeclaration");

    /// <summary>
    /// Kindless form with explicit braces and the trailing semicolon token, mirroring the fuller
    /// overload above minus the kind and keyword for class or struct.
    /// </summary>
    private static readonly Func<SyntaxList<AttributeListSyntax>, SyntaxTokenList, SyntaxToken, SyntaxToken, TypeParameterListSyntax, ParameterListSyntax, BaseListSyntax, SyntaxList<TypeParameterConstraintClauseSyntax>, SyntaxToken, SyntaxList<MemberDeclarationSyntax>, SyntaxToken, SyntaxToken, RecordDeclarationSyntaxWrapper> RecordDeclarationAccessor_Overload6 =
        AccessorFactory.CreateStaticMethod<Func<SyntaxList<AttributeListSyntax>, SyntaxTokenList, SyntaxToken, SyntaxToken, TypeParameterListSyntax, ParameterListSyntax, BaseListSyntax, SyntaxList<TypeParameterConstraintClauseSyntax>, SyntaxToken, SyntaxList<MemberDeclarationSyntax>, SyntaxToken, SyntaxToken, RecordDeclarationSyntaxWrapper>>(typeof(SyntaxFactory), "RecordDeclaration");

    /// <summary>
    /// Record keyword and identifier only, with no kind argument.
    /// </summary>
    private static readonly Func<SyntaxToken, SyntaxToken, RecordDeclarationSyntaxWrapper> RecordDeclarationAccessor_Overload7 =
        AccessorFactory.CreateStaticMethod<Func<SyntaxToken, SyntaxToken, RecordDeclarationSyntaxWrapper>>(typeof(SyntaxFactory), "RecordDeclaration");

    /// <summary>
    /// Record keyword with a string name, the shortest way to start a record declaration through
    /// this layer.
    /// </summary>
    private static readonly Func<SyntaxToken, string, RecordDeclarationSyntaxWrapper> RecordDeclarationAccessor_Overload8 =
        AccessorFactory.CreateStaticMethod<Func<SyntaxToken, string, RecordDeclarationSyntaxWrapper>>(typeof(SyntaxFactory), "RecordDeclaration");

    /// <summary>
    /// With no inputs the recursive pattern has no type, clauses or designation; callers fill parts
    /// in afterwards.
    /// </summary>
    private static readonly Func<RecursivePatternSyntaxWrapper> RecursivePatternAccessor =
        AccessorFactory.CreateStaticMethod<Func<RecursivePatternSyntaxWrapper>>(typeof(SyntaxFactory), "RecursivePattern");

    /// <summary>
    /// Type, positional clause, property clause and designation in source order: "Point(1, _) { Y:
    /// &gt; 0 } p" uses all four, and any can be absent.
    /// </summary>
    private static readonly Func<TypeSyntax, PositionalPatternClauseSyntaxWrapper, PropertyPatternClauseSyntaxWrapper, VariableDesignationSyntaxWrapper, RecursivePatternSyntaxWrapper> RecursivePatternAccessor_Overload2 =
        AccessorFactory.CreateStaticMethod<Func<TypeSyntax, PositionalPatternClauseSyntaxWrapper, PropertyPatternClauseSyntaxWrapper, VariableDesignationSyntaxWrapper, RecursivePatternSyntaxWrapper>>(typeof(SyntaxFactory), "RecursivePattern");

    /// <summary>
    /// Prefixes an expression with "ref", as in "ref x" used as a ref return or ref local
    /// initializer.
    /// </summary>
    private static readonly Func<ExpressionSyntax, RefExpressionSyntaxWrapper> RefExpressionAccessor =
        AccessorFactory.CreateStaticMethod<Func<ExpressionSyntax, RefExpressionSyntaxWrapper>>(typeof(SyntaxFactory), "RefExpression");

    /// <summary>
    /// Explicit-token form of the ref expression, taking the ref keyword before the expression.
    /// </summary>
    private static readonly Func<SyntaxToken, ExpressionSyntax, RefExpressionSyntaxWrapper> RefExpressionAccessor_Overload2 =
        AccessorFactory.CreateStaticMethod<Func<SyntaxToken, ExpressionSyntax, RefExpressionSyntaxWrapper>>(typeof(SyntaxFactory), "RefExpression");

    /// <summary>
    /// Builds the "allows ref struct" anti-constraint part, with both keywords left to the factory.
    /// </summary>
    private static readonly Func<RefStructConstraintSyntaxWrapper> RefStructConstraintAccessor =
        AccessorFactory.CreateStaticMethod<Func<RefStructConstraintSyntaxWrapper>>(typeof(SyntaxFactory), "RefStructConstraint");

    /// <summary>
    /// Takes the "ref" and "struct" keyword tokens explicitly, in that order.
    /// </summary>
    private static readonly Func<SyntaxToken, SyntaxToken, RefStructConstraintSyntaxWrapper> RefStructConstraintAccessor_Overload2 =
        AccessorFactory.CreateStaticMethod<Func<SyntaxToken, SyntaxToken, RefStructConstraintSyntaxWrapper>>(typeof(SyntaxFactory), "RefStructConstraint");

    /// <summary>
    /// Wraps a type as a ref type, giving "ref T" for ref returns and ref locals.
    /// </summary>
    private static readonly Func<TypeSyntax, RefTypeSyntaxWrapper> RefTypeAccessor =
        AccessorFactory.CreateStaticMethod<Func<TypeSyntax, RefTypeSyntaxWrapper>>(typeof(SyntaxFactory), "RefType");

    /// <summary>
    /// Ref keyword and type, without the readonly modifier.
    /// </summary>
    private static readonly Func<SyntaxToken, TypeSyntax, RefTypeSyntaxWrapper> RefTypeAccessor_Overload2 =
        AccessorFactory.CreateStaticMethod<Func<SyntaxToken, TypeSyntax, RefTypeSyntaxWrapper>>(typeof(SyntaxFactory), "RefType");

    /// <summary>
    /// The middle token is the readonly keyword, which gives "ref readonly T".
    /// </summary>
    private static readonly Func<SyntaxToken, SyntaxToken, TypeSyntax, RefTypeSyntaxWrapper> RefTypeAccessor_Overload3 =
        AccessorFactory.CreateStaticMethod<Func<SyntaxToken, SyntaxToken, TypeSyntax, RefTypeSyntaxWrapper>>(typeof(SyntaxFactory), "RefType");

    /// <summary>
    /// Operator token and operand form a relational pattern such as "&gt; 5" or "&lt;= limit".
    /// </summary>
    private static readonly Func<SyntaxToken, ExpressionSyntax, RelationalPatternSyntaxWrapper> RelationalPatternAccessor =
        AccessorFactory.CreateStaticMethod<Func<SyntaxToken, ExpressionSyntax, RelationalPatternSyntaxWrapper>>(typeof(SyntaxFactory), "RelationalPattern");

    /// <summary>
    /// A return statement with attribute lists and an optional expression, its keyword and
    /// semicolon supplied by the factory.
    /// </summary>
    private static readonly Func<SyntaxList<AttributeListSyntax>, ExpressionSyntax, ReturnStatementSyntax> ReturnStatementAccessor_Overload2 =
        AccessorFactory.CreateStaticMethod<Func<SyntaxList<AttributeListSyntax>, ExpressionSyntax, ReturnStatementSyntax>>(typeof(SyntaxFactory), "ReturnStatement");

    /// <summary>
    /// Attribute lists, return keyword, expression and semicolon token in source order.
    /// </summary>
    private static readonly Func<SyntaxList<AttributeListSyntax>, SyntaxToken, ExpressionSyntax, SyntaxToken, ReturnStatementSyntax> ReturnStatementAccessor_Overload3 =
        AccessorFactory.CreateStaticMethod<Func<SyntaxList<AttributeListSyntax>, SyntaxToken, ExpressionSyntax, SyntaxToken, ReturnStatementSyntax>>(typeof(SyntaxFactory), "ReturnStatement");

    /// <summary>
    /// Prefixes a type with "scoped", as in "scoped Span&lt;int&gt; s", limiting how far a ref-like
    /// value may escape.
    /// </summary>
    private static readonly Func<TypeSyntax, ScopedTypeSyntaxWrapper> ScopedTypeAccessor =
        AccessorFactory.CreateStaticMethod<Func<TypeSyntax, ScopedTypeSyntaxWrapper>>(typeof(SyntaxFactory), "ScopedType");

    /// <summary>
    /// Explicit-token form, taking the scoped keyword before the type.
    /// </summary>
    private static readonly Func<SyntaxToken, TypeSyntax, ScopedTypeSyntaxWrapper> ScopedTypeAccessor_Overload2 =
        AccessorFactory.CreateStaticMethod<Func<SyntaxToken, TypeSyntax, ScopedTypeSyntaxWrapper>>(typeof(SyntaxFactory), "ScopedType");

    /// <summary>
    /// A lambda with one unparenthesized parameter, such as "x =&gt; ...", with no body yet.
    /// </summary>
    private static readonly Func<ParameterSyntax, SimpleLambdaExpressionSyntax> SimpleLambdaExpressionAccessor =
        AccessorFactory.CreateStaticMethod<Func<ParameterSyntax, SimpleLambdaExpressionSyntax>>(typeof(SyntaxFactory), "SimpleLambdaExpression");

    /// <summary>
    /// Block body and expression body are separate inputs; a lambda normally gets one of them, e.g.
    /// "x =&gt; x + 1" has only the expression.
    /// </summary>
    private static readonly Func<ParameterSyntax, BlockSyntax, ExpressionSyntax, SimpleLambdaExpressionSyntax> SimpleLambdaExpressionAccessor_Overload3 =
        AccessorFactory.CreateStaticMethod<Func<ParameterSyntax, BlockSyntax, ExpressionSyntax, SimpleLambdaExpressionSyntax>>(typeof(SyntaxFactory), "SimpleLambdaExpression");

    /// <summary>
    /// Adds attribute lists and modifiers such as async or static in front of the parameter.
    /// </summary>
    private static readonly Func<SyntaxList<AttributeListSyntax>, SyntaxTokenList, ParameterSyntax, BlockSyntax, ExpressionSyntax, SimpleLambdaExpressionSyntax> SimpleLambdaExpressionAccessor_Overload4 =
        AccessorFactory.CreateStaticMethod<Func<SyntaxList<AttributeListSyntax>, SyntaxTokenList, ParameterSyntax, BlockSyntax, ExpressionSyntax, SimpleLambdaExpressionSyntax>>(typeof(SyntaxFactory), "SimpleLambdaExpression");

    /// <summary>
    /// Attributes and modifiers plus the arrow token between the parameter and the bodies.
    /// </summary>
    private static readonly Func<SyntaxList<AttributeListSyntax>, SyntaxTokenList, ParameterSyntax, SyntaxToken, BlockSyntax, ExpressionSyntax, SimpleLambdaExpressionSyntax> SimpleLambdaExpressionAccessor_Overload5 =
        AccessorFactory.CreateStaticMethod<Func<SyntaxList<AttributeListSyntax>, SyntaxTokenList, ParameterSyntax, SyntaxToken, BlockSyntax, ExpressionSyntax, SimpleLambdaExpressionSyntax>>(typeof(SyntaxFactory), "SimpleLambdaExpression");

    /// <summary>
    /// The first token is for the async keyword in the lambda's older form, and the second token is
    /// the arrow.
    /// </summary>
    private static readonly Func<SyntaxToken, ParameterSyntax, SyntaxToken, BlockSyntax, ExpressionSyntax, SimpleLambdaExpressionSyntax> SimpleLambdaExpressionAccessor_Overload7 =
        AccessorFactory.CreateStaticMethod<Func<SyntaxToken, ParameterSyntax, SyntaxToken, BlockSyntax, ExpressionSyntax, SimpleLambdaExpressionSyntax>>(typeof(SyntaxFactory), "SimpleLambdaExpression");

    /// <summary>
    /// Modifier list, parameter and both bodies, without attributes or an explicit arrow.
    /// </summary>
    private static readonly Func<SyntaxTokenList, ParameterSyntax, BlockSyntax, ExpressionSyntax, SimpleLambdaExpressionSyntax> SimpleLambdaExpressionAccessor_Overload8 =
        AccessorFactory.CreateStaticMethod<Func<SyntaxTokenList, ParameterSyntax, BlockSyntax, ExpressionSyntax, SimpleLambdaExpressionSyntax>>(typeof(SyntaxFactory), "SimpleLambdaExpression");

    /// <summary>
    /// Modifier list with an explicit arrow token before the bodies.
    /// </summary>
    private static readonly Func<SyntaxTokenList, ParameterSyntax, SyntaxToken, BlockSyntax, ExpressionSyntax, SimpleLambdaExpressionSyntax> SimpleLambdaExpressionAccessor_Overload9 =
        AccessorFactory.CreateStaticMethod<Func<SyntaxTokenList, ParameterSyntax, SyntaxToken, BlockSyntax, ExpressionSyntax, SimpleLambdaExpressionSyntax>>(typeof(SyntaxFactory), "SimpleLambdaExpression");

    /// <summary>
    /// A single named designation, such as "p" in "is Point p" or in a deconstruction.
    /// </summary>
    private static readonly Func<SyntaxToken, SingleVariableDesignationSyntaxWrapper> SingleVariableDesignationAccessor =
        AccessorFactory.CreateStaticMethod<Func<SyntaxToken, SingleVariableDesignationSyntaxWrapper>>(typeof(SyntaxFactory), "SingleVariableDesignation");

    /// <summary>
    /// A slice pattern inside a list pattern, such as ".. var rest" in "[1, .. var rest]"; the
    /// inner pattern may be absent for a bare "..".
    /// </summary>
    private static readonly Func<PatternSyntaxWrapper, SlicePatternSyntaxWrapper> SlicePatternAccessor =
        AccessorFactory.CreateStaticMethod<Func<PatternSyntaxWrapper, SlicePatternSyntaxWrapper>>(typeof(SyntaxFactory), "SlicePattern");

    /// <summary>
    /// Explicit-token form of the slice pattern, taking the ".." token before the inner pattern.
    /// </summary>
    private static readonly Func<SyntaxToken, PatternSyntaxWrapper, SlicePatternSyntaxWrapper> SlicePatternAccessor_Overload2 =
        AccessorFactory.CreateStaticMethod<Func<SyntaxToken, PatternSyntaxWrapper, SlicePatternSyntaxWrapper>>(typeof(SyntaxFactory), "SlicePattern");

    /// <summary>
    /// A spread element in a collection expression, such as "..xs" in "[1, ..xs]".
    /// </summary>
    private static readonly Func<ExpressionSyntax, SpreadElementSyntaxWrapper> SpreadElementAccessor =
        AccessorFactory.CreateStaticMethod<Func<ExpressionSyntax, SpreadElementSyntaxWrapper>>(typeof(SyntaxFactory), "SpreadElement");

    /// <summary>
    /// Explicit-token form of the spread element, taking the ".." token before the expression.
    /// </summary>
    private static readonly Func<SyntaxToken, ExpressionSyntax, SpreadElementSyntaxWrapper> SpreadElementAccessor_Overload2 =
        AccessorFactory.CreateStaticMethod<Func<SyntaxToken, ExpressionSyntax, SpreadElementSyntaxWrapper>>(typeof(SyntaxFactory), "SpreadElement");

    /// <summary>
    /// Type and initializer for forms like "stackalloc int[] { 1, 2 }", with the stackalloc keyword
    /// supplied by the factory.
    /// </summary>
    private static readonly Func<TypeSyntax, InitializerExpressionSyntax, StackAllocArrayCreationExpressionSyntax> StackAllocArrayCreationExpressionAccessor_Overload2 =
        AccessorFactory.CreateStaticMethod<Func<TypeSyntax, InitializerExpressionSyntax, StackAllocArrayCreationExpressionSyntax>>(typeof(SyntaxFactory), "StackAllocArrayCreationExpression");

    /// <summary>
    /// Explicit stackalloc keyword, then the type and initializer in source order.
    /// </summary>
    private static readonly Func<SyntaxToken, TypeSyntax, InitializerExpressionSyntax, StackAllocArrayCreationExpressionSyntax> StackAllocArrayCreationExpressionAccessor_Overload4 =
        AccessorFactory.CreateStaticMethod<Func<SyntaxToken, TypeSyntax, InitializerExpressionSyntax, StackAllocArrayCreationExpressionSyntax>>(typeof(SyntaxFactory), "StackAllocArrayCreationExpression");

    /// <summary>
    /// Struct form that takes a parameter list, as used for primary constructors such as "struct
    /// S(int x)".
    /// </summary>
    private static readonly Func<SyntaxList<AttributeListSyntax>, SyntaxTokenList, SyntaxToken, TypeParameterListSyntax, ParameterListSyntax, BaseListSyntax, SyntaxList<TypeParameterConstraintClauseSyntax>, SyntaxList<MemberDeclarationSyntax>, StructDeclarationSyntax> StructDeclarationAccessor_Overload2 =
        AccessorFactory.CreateStaticMethod<Func<SyntaxList<AttributeListSyntax>, SyntaxTokenList, SyntaxToken, TypeParameterListSyntax, ParameterListSyntax, BaseListSyntax, SyntaxList<TypeParameterConstraintClauseSyntax>, SyntaxList<MemberDeclarationSyntax>, StructDeclarationSyntax>>(typeof(SyntaxFactory), "StructDeclaration");

    /// <summary>
    /// Fullest struct form: the extra token after the name slot is for the keyword, then braces and
    /// an optional trailing semicolon given explicitly.
    /// </summary>
    private static readonly Func<SyntaxList<AttributeListSyntax>, SyntaxTokenList, SyntaxToken, SyntaxToken, TypeParameterListSyntax, ParameterListSyntax, BaseListSyntax, SyntaxList<TypeParameterConstraintClauseSyntax>, SyntaxToken, SyntaxList<MemberDeclarationSyntax>, SyntaxToken, SyntaxToken, StructDeclarationSyntax> StructDeclarationAccessor_Overload4 =
        AccessorFactory.CreateStaticMethod<Func<SyntaxList<AttributeListSyntax>, SyntaxTokenList, SyntaxToken, SyntaxToken, TypeParameterListSyntax, ParameterListSyntax, BaseListSyntax, SyntaxList<TypeParameterConstraintClauseSyntax>, SyntaxToken, SyntaxList<MemberDeclarationSyntax>, SyntaxToken, SyntaxToken, StructDeclarationSyntax>>(typeof(SyntaxFactory), "StructDeclaration");

    /// <summary>
    /// A subpattern whose prefix may be an expression-colon, allowing extended property patterns
    /// such as "A.B: 1".
    /// </summary>
    private static readonly Func<BaseExpressionColonSyntaxWrapper, PatternSyntaxWrapper, SubpatternSyntaxWrapper> SubpatternAccessor =
        AccessorFactory.CreateStaticMethod<Func<BaseExpressionColonSyntaxWrapper, PatternSyntaxWrapper, SubpatternSyntaxWrapper>>(typeof(SyntaxFactory), "Subpattern");

    /// <summary>
    /// Subpattern with a plain name-colon prefix, such as "X: 1" in a property pattern.
    /// </summary>
    private static readonly Func<NameColonSyntax, PatternSyntaxWrapper, SubpatternSyntaxWrapper> SubpatternAccessor_Overload2 =
        AccessorFactory.CreateStaticMethod<Func<NameColonSyntax, PatternSyntaxWrapper, SubpatternSyntaxWrapper>>(typeof(SyntaxFactory), "Subpattern");

    /// <summary>
    /// Subpattern with no name, as in a positional clause like the 1 in "(1, _)".
    /// </summary>
    private static readonly Func<PatternSyntaxWrapper, SubpatternSyntaxWrapper> SubpatternAccessor_Overload3 =
        AccessorFactory.CreateStaticMethod<Func<PatternSyntaxWrapper, SubpatternSyntaxWrapper>>(typeof(SyntaxFactory), "Subpattern");

    /// <summary>
    /// A switch expression with only its governing expression, such as "x switch { }", the arm list
    /// left empty.
    /// </summary>
    private static readonly Func<ExpressionSyntax, SwitchExpressionSyntaxWrapper> SwitchExpressionAccessor =
        AccessorFactory.CreateStaticMethod<Func<ExpressionSyntax, SwitchExpressionSyntaxWrapper>>(typeof(SyntaxFactory), "SwitchExpression");

    /// <summary>
    /// Governing expression and a separated list of arms, such as "x switch { 0 =&gt; a, _ =&gt; b
    /// }", with braces supplied by the factory.
    /// </summary>
    private static readonly Func<ExpressionSyntax, SeparatedSyntaxListWrapper<SwitchExpressionArmSyntaxWrapper>, SwitchExpressionSyntaxWrapper> SwitchExpressionAccessor_Overload2 =
        AccessorFactory.CreateStaticMethod<Func<ExpressionSyntax, SeparatedSyntaxListWrapper<SwitchExpressionArmSyntaxWrapper>, SwitchExpressionSyntaxWrapper>>(typeof(SyntaxFactory), "SwitchExpression");
}
