/*
 * Lets code holding a CSharpSyntaxVisitor call visit methods for newer syntax node kinds by
 * passing wrapper types instead of the concrete node classes. The visitor type is captured first.
 * Static initialization then asks AccessorFactory for one delegate per visitor method, naming the
 * method by a string and typing the delegate to take the visitor plus the matching wrapper. Each
 * public extension method only forwards its two arguments to its cached delegate, so the delegates
 * are built once per process rather than on every call. Fields and methods are kept as matching
 * pairs in the same alphabetical order, so each field can be checked against its method.
 */
using System;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    /// <summary>
    /// Must be a non-generic static class for its members to be extension methods. It holds no
    /// instance state, only private read-only delegates. The runtime initializes these once, no
    /// later than the first field read, and all threads then share them without locking.
    /// </summary>
    public static class CSharpSyntaxVisitorShimExtensions
    {
        /// <summary>
        /// Static field initializers run in textual order, so this has to stay above the accessors
        /// that read it; if it were moved below VisitWithExpressionAccessor, every accessor above
        /// it would be created while WrappedType was still null.
        /// </summary>
        private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor);

        // This needs to be updated every time a new Roslyn version is referenced
        private static readonly Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, AllowsConstraintClauseSyntaxWrapper> VisitAllowsConstraintClauseAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, AllowsConstraintClauseSyntaxWrapper>>(WrappedType, "VisitAllowsConstraintClause");
        /// <summary>
        /// Nothing at compile time ties the string "VisitBinaryPattern" to a real method, so a typo
        /// compiles cleanly; whatever AccessorFactory does with a name it cannot use happens during
        /// type initialization, not at the call site.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, BinaryPatternSyntaxWrapper> VisitBinaryPatternAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, BinaryPatternSyntaxWrapper>>(WrappedType, "VisitBinaryPattern");
        /// <summary>
        /// If this or any other CreateMethod call throws, the whole type initializer fails, and
        /// every later call to any method in this class throws TypeInitializationException, not
        /// only VisitCasePatternSwitchLabel.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, CasePatternSwitchLabelSyntaxWrapper> VisitCasePatternSwitchLabelAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, CasePatternSwitchLabelSyntaxWrapper>>(WrappedType, "VisitCasePatternSwitchLabel");
        /// <summary>
        /// The delegate type fixes the call shape: the first argument is the visitor the call runs
        /// against and the second is the wrapper, which lets VisitCollectionExpression hand both
        /// over without conversion.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, CollectionExpressionSyntaxWrapper> VisitCollectionExpressionAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, CollectionExpressionSyntaxWrapper>>(WrappedType, "VisitCollectionExpression");
        /// <summary>
        /// Names follow one pattern: the string is "Visit" plus the node name, the field adds
        /// "Accessor", and the wrapper adds "SyntaxWrapper"; ConstantPattern gives
        /// "VisitConstantPattern", VisitConstantPatternAccessor and ConstantPatternSyntaxWrapper.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, ConstantPatternSyntaxWrapper> VisitConstantPatternAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, ConstantPatternSyntaxWrapper>>(WrappedType, "VisitConstantPattern");
        /// <summary>
        /// Only the string selects the target. Renaming this field or the
        /// VisitDeclarationExpression extension method leaves the reached visitor method unchanged,
        /// while editing the string changes it even if every identifier stays the same.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, DeclarationExpressionSyntaxWrapper> VisitDeclarationExpressionAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, DeclarationExpressionSyntaxWrapper>>(WrappedType, "VisitDeclarationExpression");
        /// <summary>
        /// Being readonly, the delegate cannot be replaced after initialization, so
        /// VisitDeclarationPattern reads it without any synchronization.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, DeclarationPatternSyntaxWrapper> VisitDeclarationPatternAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, DeclarationPatternSyntaxWrapper>>(WrappedType, "VisitDeclarationPattern");
        /// <summary>
        /// Serves `where T : default` constraints; the delegate's second parameter type is
        /// DefaultConstraintSyntaxWrapper, so callers cannot pass a different wrapper kind here.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, DefaultConstraintSyntaxWrapper> VisitDefaultConstraintAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, DefaultConstraintSyntaxWrapper>>(WrappedType, "VisitDefaultConstraint");
        /// <summary>
        /// Serves the `_` designation in forms such as `out _`; it is kept separate from the
        /// discard pattern accessor below because the two are different visitor methods with
        /// different wrapper types.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, DiscardDesignationSyntaxWrapper> VisitDiscardDesignationAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, DiscardDesignationSyntaxWrapper>>(WrappedType, "VisitDiscardDesignation");
        /// <summary>
        /// Serves the `_` discard used as a pattern, as in a final `_ =&gt; 0` switch arm.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, DiscardPatternSyntaxWrapper> VisitDiscardPatternAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, DiscardPatternSyntaxWrapper>>(WrappedType, "VisitDiscardPattern");
        /// <summary>
        /// Serves the expression-and-colon part of extended property patterns such as `{ A.B: 1 }`;
        /// its method is called the same way as the simpler subpattern one further down.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, ExpressionColonSyntaxWrapper> VisitExpressionColonAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, ExpressionColonSyntaxWrapper>>(WrappedType, "VisitExpressionColon");
        /// <summary>
        /// Serves plain elements of a collection expression; spread elements reach the visitor
        /// through the separate SpreadElement accessor instead.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, ExpressionElementSyntaxWrapper> VisitExpressionElementAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, ExpressionElementSyntaxWrapper>>(WrappedType, "VisitExpressionElement");
        /// <summary>
        /// Serves extension block declarations; a new entry like this one goes at its alphabetical
        /// place in the field list, with its forwarding method at the matching place below.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, ExtensionBlockDeclarationSyntaxWrapper> VisitExtensionBlockDeclarationAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, ExtensionBlockDeclarationSyntaxWrapper>>(WrappedType, "VisitExtensionBlockDeclaration");
        /// <summary>
        /// Serves cref references to extension members inside documentation comments; the pairing
        /// rule is the same as for every other entry in this list.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, ExtensionMemberCrefSyntaxWrapper> VisitExtensionMemberCrefAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, ExtensionMemberCrefSyntaxWrapper>>(WrappedType, "VisitExtensionMemberCref");
        /// <summary>
        /// Serves the `field` keyword used inside property accessors.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, FieldExpressionSyntaxWrapper> VisitFieldExpressionAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, FieldExpressionSyntaxWrapper>>(WrappedType, "VisitFieldExpression");
        /// <summary>
        /// Serves `namespace N;` declarations that cover the rest of the file.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, FileScopedNamespaceDeclarationSyntaxWrapper> VisitFileScopedNamespaceDeclarationAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, FileScopedNamespaceDeclarationSyntaxWrapper>>(WrappedType, "VisitFileScopedNamespaceDeclaration");
        /// <summary>
        /// Serves `foreach` loops that deconstruct into several variables, such as `foreach (var
        /// (k, v) in map)`.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, ForEachVariableStatementSyntaxWrapper> VisitForEachVariableStatementAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, ForEachVariableStatementSyntaxWrapper>>(WrappedType, "VisitForEachVariableStatement");
        /// <summary>
        /// The function pointer accessors, from here down to the unmanaged calling convention list,
        /// cover the parts of a `delegate* unmanaged[Cdecl]&lt;int, void&gt;` type. Each part has
        /// its own visitor method, so each needs its own delegate.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, FunctionPointerCallingConventionSyntaxWrapper> VisitFunctionPointerCallingConventionAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, FunctionPointerCallingConventionSyntaxWrapper>>(WrappedType, "VisitFunctionPointerCallingConvention");
        private static readonly Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, FunctionPointerParameterSyntaxWrapper> VisitFunctionPointerParameterAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, FunctionPointerParameterSyntaxWrapper>>(WrappedType, "VisitFunctionPointerParameter");
        private static readonly Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, FunctionPointerParameterListSyntaxWrapper> VisitFunctionPointerParameterListAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, FunctionPointerParameterListSyntaxWrapper>>(WrappedType, "VisitFunctionPointerParameterList");
        /// <summary>
        /// Serves the whole function pointer type, whose parameter list and calling convention
        /// parts have the neighbouring accessors.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, FunctionPointerTypeSyntaxWrapper> VisitFunctionPointerTypeAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, FunctionPointerTypeSyntaxWrapper>>(WrappedType, "VisitFunctionPointerType");
        private static readonly Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, FunctionPointerUnmanagedCallingConventionSyntaxWrapper> VisitFunctionPointerUnmanagedCallingConventionAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, FunctionPointerUnmanagedCallingConventionSyntaxWrapper>>(WrappedType, "VisitFunctionPointerUnmanagedCallingConvention");
        private static readonly Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, FunctionPointerUnmanagedCallingConventionListSyntaxWrapper> VisitFunctionPointerUnmanagedCallingConventionListAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, FunctionPointerUnmanagedCallingConventionListSyntaxWrapper>>(WrappedType, "VisitFunctionPointerUnmanagedCallingConventionList");
        /// <summary>
        /// Built like its neighbours from the visitor type and the method name string; the wrapper
        /// type in the delegate signature is the only place the node kind is stated.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, IgnoredDirectiveTriviaSyntaxWrapper> VisitIgnoredDirectiveTriviaAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, IgnoredDirectiveTriviaSyntaxWrapper>>(WrappedType, "VisitIgnoredDirectiveTrivia");
        /// <summary>
        /// Serves target-typed `new()` expressions.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, ImplicitObjectCreationExpressionSyntaxWrapper> VisitImplicitObjectCreationExpressionAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, ImplicitObjectCreationExpressionSyntaxWrapper>>(WrappedType, "VisitImplicitObjectCreationExpression");
        /// <summary>
        /// Serves `stackalloc[] { 1, 2 }`, where the element type is left out.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, ImplicitStackAllocArrayCreationExpressionSyntaxWrapper> VisitImplicitStackAllocArrayCreationExpressionAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, ImplicitStackAllocArrayCreationExpressionSyntaxWrapper>>(WrappedType, "VisitImplicitStackAllocArrayCreationExpression");
        /// <summary>
        /// Serves `x is pattern` expressions; the pattern itself is visited through one of the
        /// pattern accessors, such as the constant, type or recursive ones.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, IsPatternExpressionSyntaxWrapper> VisitIsPatternExpressionAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, IsPatternExpressionSyntaxWrapper>>(WrappedType, "VisitIsPatternExpression");
        /// <summary>
        /// Together with the next accessor, serves `#line (1, 1) - (2, 10) "file"`: this one
        /// handles a single `(line, character)` position, and the next handles the whole directive.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, LineDirectivePositionSyntaxWrapper> VisitLineDirectivePositionAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, LineDirectivePositionSyntaxWrapper>>(WrappedType, "VisitLineDirectivePosition");
        private static readonly Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, LineSpanDirectiveTriviaSyntaxWrapper> VisitLineSpanDirectiveTriviaAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, LineSpanDirectiveTriviaSyntaxWrapper>>(WrappedType, "VisitLineSpanDirectiveTrivia");
        /// <summary>
        /// Serves list patterns such as `[1, .., 3]`; the `..` inside them goes through the slice
        /// pattern accessor.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, ListPatternSyntaxWrapper> VisitListPatternAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, ListPatternSyntaxWrapper>>(WrappedType, "VisitListPattern");
        /// <summary>
        /// Serves local functions declared inside a method body.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, LocalFunctionStatementSyntaxWrapper> VisitLocalFunctionStatementAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, LocalFunctionStatementSyntaxWrapper>>(WrappedType, "VisitLocalFunctionStatement");
        /// <summary>
        /// Serves `#nullable enable` and similar directives.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, NullableDirectiveTriviaSyntaxWrapper> VisitNullableDirectiveTriviaAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, NullableDirectiveTriviaSyntaxWrapper>>(WrappedType, "VisitNullableDirectiveTrivia");
        /// <summary>
        /// Serves a pattern wrapped in parentheses, as in `not (A or B)`.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, ParenthesizedPatternSyntaxWrapper> VisitParenthesizedPatternAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, ParenthesizedPatternSyntaxWrapper>>(WrappedType, "VisitParenthesizedPattern");
        /// <summary>
        /// Serves `(a, b)` designations in deconstruction such as `var (a, b) = pair`; the single
        /// names inside go through the single variable designation accessor.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, ParenthesizedVariableDesignationSyntaxWrapper> VisitParenthesizedVariableDesignationAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, ParenthesizedVariableDesignationSyntaxWrapper>>(WrappedType, "VisitParenthesizedVariableDesignation");
        /// <summary>
        /// Serves the `(1, 2)` positional part of a recursive pattern, while the property pattern
        /// clause accessor handles the `{ P: 1 }` part.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, PositionalPatternClauseSyntaxWrapper> VisitPositionalPatternClauseAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, PositionalPatternClauseSyntaxWrapper>>(WrappedType, "VisitPositionalPatternClause");
        /// <summary>
        /// Serves a base type given with arguments, as in `record R(int X) : Base(X)`.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, PrimaryConstructorBaseTypeSyntaxWrapper> VisitPrimaryConstructorBaseTypeAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, PrimaryConstructorBaseTypeSyntaxWrapper>>(WrappedType, "VisitPrimaryConstructorBaseType");
        private static readonly Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, PropertyPatternClauseSyntaxWrapper> VisitPropertyPatternClauseAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, PropertyPatternClauseSyntaxWrapper>>(WrappedType, "VisitPropertyPatternClause");
        /// <summary>
        /// Serves `a..b` ranges, including open ends such as `..^1`.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, RangeExpressionSyntaxWrapper> VisitRangeExpressionAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, RangeExpressionSyntaxWrapper>>(WrappedType, "VisitRangeExpression");
        /// <summary>
        /// Serves record declarations, which the visitor handles through a method separate from the
        /// class and struct visit methods.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, RecordDeclarationSyntaxWrapper> VisitRecordDeclarationAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, RecordDeclarationSyntaxWrapper>>(WrappedType, "VisitRecordDeclaration");
        /// <summary>
        /// Serves patterns that combine a type, a positional clause and a property clause, such as
        /// `Point(0, _) { Z: 1 }`.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, RecursivePatternSyntaxWrapper> VisitRecursivePatternAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, RecursivePatternSyntaxWrapper>>(WrappedType, "VisitRecursivePattern");
        /// <summary>
        /// Serves `ref x` used as an expression, for example in a ref return.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, RefExpressionSyntaxWrapper> VisitRefExpressionAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, RefExpressionSyntaxWrapper>>(WrappedType, "VisitRefExpression");
        /// <summary>
        /// Serves the `ref struct` item inside an `allows` clause, which the AllowsConstraintClause
        /// accessor at the top of the list handles as a whole.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, RefStructConstraintSyntaxWrapper> VisitRefStructConstraintAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, RefStructConstraintSyntaxWrapper>>(WrappedType, "VisitRefStructConstraint");
        /// <summary>
        /// Serves `ref int` written as a type, such as a ref local or ref return type.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, RefTypeSyntaxWrapper> VisitRefTypeAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, RefTypeSyntaxWrapper>>(WrappedType, "VisitRefType");
        /// <summary>
        /// Serves comparisons in patterns such as `&gt; 5` or `&lt;= limit`.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, RelationalPatternSyntaxWrapper> VisitRelationalPatternAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, RelationalPatternSyntaxWrapper>>(WrappedType, "VisitRelationalPattern");
        /// <summary>
        /// Serves types marked `scoped`.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, ScopedTypeSyntaxWrapper> VisitScopedTypeAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, ScopedTypeSyntaxWrapper>>(WrappedType, "VisitScopedType");
        private static readonly Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, SingleVariableDesignationSyntaxWrapper> VisitSingleVariableDesignationAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, SingleVariableDesignationSyntaxWrapper>>(WrappedType, "VisitSingleVariableDesignation");
        /// <summary>
        /// Serves the `..` slice inside a list pattern, which may itself hold a pattern, as in `[1,
        /// .. var rest]`.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, SlicePatternSyntaxWrapper> VisitSlicePatternAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, SlicePatternSyntaxWrapper>>(WrappedType, "VisitSlicePattern");
        /// <summary>
        /// Serves `..items` spreads inside a collection expression.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, SpreadElementSyntaxWrapper> VisitSpreadElementAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, SpreadElementSyntaxWrapper>>(WrappedType, "VisitSpreadElement");
        /// <summary>
        /// Serves one `Name: pattern` entry of a positional or property pattern clause.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, SubpatternSyntaxWrapper> VisitSubpatternAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, SubpatternSyntaxWrapper>>(WrappedType, "VisitSubpattern");
        /// <summary>
        /// This accessor and the next cover `value switch { 1 =&gt; "a", _ =&gt; "b" }`: this one
        /// the whole expression, the next one a single `pattern =&gt; result` arm.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, SwitchExpressionSyntaxWrapper> VisitSwitchExpressionAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, SwitchExpressionSyntaxWrapper>>(WrappedType, "VisitSwitchExpression");
        private static readonly Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, SwitchExpressionArmSyntaxWrapper> VisitSwitchExpressionArmAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, SwitchExpressionArmSyntaxWrapper>>(WrappedType, "VisitSwitchExpressionArm");
        /// <summary>
        /// Serves `throw` in expression position, as in `x ?? throw new ArgumentNullException()`.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, ThrowExpressionSyntaxWrapper> VisitThrowExpressionAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, ThrowExpressionSyntaxWrapper>>(WrappedType, "VisitThrowExpression");
        /// <summary>
        /// The three tuple accessors are split by role: one element such as `int a` in a tuple
        /// type, a tuple literal `(1, 2)`, and a tuple type `(int a, int b)`.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, TupleElementSyntaxWrapper> VisitTupleElementAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, TupleElementSyntaxWrapper>>(WrappedType, "VisitTupleElement");
        private static readonly Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, TupleExpressionSyntaxWrapper> VisitTupleExpressionAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, TupleExpressionSyntaxWrapper>>(WrappedType, "VisitTupleExpression");
        private static readonly Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, TupleTypeSyntaxWrapper> VisitTupleTypeAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, TupleTypeSyntaxWrapper>>(WrappedType, "VisitTupleType");
        /// <summary>
        /// Serves a bare type used as a pattern, as in `is string`, with no designation after it.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, TypePatternSyntaxWrapper> VisitTypePatternAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, TypePatternSyntaxWrapper>>(WrappedType, "VisitTypePattern");
        /// <summary>
        /// Serves negated patterns such as `not null`.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, UnaryPatternSyntaxWrapper> VisitUnaryPatternAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, UnaryPatternSyntaxWrapper>>(WrappedType, "VisitUnaryPattern");
        /// <summary>
        /// Created the same way as the rest from the visitor type and the name string.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, UnionDeclarationSyntaxWrapper> VisitUnionDeclarationAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, UnionDeclarationSyntaxWrapper>>(WrappedType, "VisitUnionDeclaration");
        private static readonly Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, UnsafeExpressionSyntaxWrapper> VisitUnsafeExpressionAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, UnsafeExpressionSyntaxWrapper>>(WrappedType, "VisitUnsafeExpression");
        /// <summary>
        /// Serves `var x` used as a pattern, which matches any value, null included.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, VarPatternSyntaxWrapper> VisitVarPatternAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, VarPatternSyntaxWrapper>>(WrappedType, "VisitVarPattern");
        /// <summary>
        /// Serves the `when condition` guard on a case label or a switch arm.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, WhenClauseSyntaxWrapper> VisitWhenClauseAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, WhenClauseSyntaxWrapper>>(WrappedType, "VisitWhenClause");
        private static readonly Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, WithElementSyntaxWrapper> VisitWithElementAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, WithElementSyntaxWrapper>>(WrappedType, "VisitWithElement");
        /// <summary>
        /// Serves `r with { X = 1 }` non-destructive copies; this is the last field, so every
        /// accessor above has been built once initialization reaches this point.
        /// </summary>
        private static readonly Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, WithExpressionSyntaxWrapper> VisitWithExpressionAccessor =
            AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor, WithExpressionSyntaxWrapper>>(WrappedType, "VisitWithExpression");

        // This needs to be updated every time a new Roslyn version is referenced
        public static void VisitAllowsConstraintClause(this Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor wrappedInstance, AllowsConstraintClauseSyntaxWrapper node)
        {
            // Passes both arguments straight to the delegate built at type initialization. Nothing
            // here checks the visitor or the wrapper, so what happens with a null visitor or a
            // default wrapper rests with the accessor and the visitor method.
            VisitAllowsConstraintClauseAccessor(wrappedInstance, node);
        }

        /// <summary>
        /// Called as visitor.VisitBinaryPattern(wrapper). The method returns void, so any outcome
        /// of the visit exists only in the visitor's own state.
        /// </summary>
        public static void VisitBinaryPattern(this Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor wrappedInstance, BinaryPatternSyntaxWrapper node)
        {
            VisitBinaryPatternAccessor(wrappedInstance, node);
        }

        /// <summary>
        /// Nothing here catches an exception raised during the forwarded call, so it propagates to
        /// the caller of VisitCasePatternSwitchLabel.
        /// </summary>
        public static void VisitCasePatternSwitchLabel(this Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor wrappedInstance, CasePatternSwitchLabelSyntaxWrapper node)
        {
            VisitCasePatternSwitchLabelAccessor(wrappedInstance, node);
        }

        /// <summary>
        /// Visits the collection expression as a whole; its ExpressionElement and SpreadElement
        /// parts have their own forwarding methods further down.
        /// </summary>
        public static void VisitCollectionExpression(this Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor wrappedInstance, CollectionExpressionSyntaxWrapper node)
        {
            VisitCollectionExpressionAccessor(wrappedInstance, node);
        }

        /// <summary>
        /// As an extension method, this can also be called as
        /// CSharpSyntaxVisitorShimExtensions.VisitConstantPattern(visitor, wrapper); both forms
        /// compile to the same static call.
        /// </summary>
        public static void VisitConstantPattern(this Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor wrappedInstance, ConstantPatternSyntaxWrapper node)
        {
            VisitConstantPatternAccessor(wrappedInstance, node);
        }

        /// <summary>
        /// The first call to this or any other method here may carry the cost of building all
        /// accessors, because they are created together no later than the first field read.
        /// </summary>
        public static void VisitDeclarationExpression(this Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor wrappedInstance, DeclarationExpressionSyntaxWrapper node)
        {
            VisitDeclarationExpressionAccessor(wrappedInstance, node);
        }

        /// <summary>
        /// The wrapper's static type is what selects this method; a DeclarationPatternSyntaxWrapper
        /// can only go to the accessor built for "VisitDeclarationPattern".
        /// </summary>
        public static void VisitDeclarationPattern(this Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor wrappedInstance, DeclarationPatternSyntaxWrapper node)
        {
            VisitDeclarationPatternAccessor(wrappedInstance, node);
        }

        public static void VisitDefaultConstraint(this Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor wrappedInstance, DefaultConstraintSyntaxWrapper node)
        {
            VisitDefaultConstraintAccessor(wrappedInstance, node);
        }

        /// <summary>
        /// Forwards unchanged; the visitor method reached is fixed by the string the accessor was
        /// created with, not by this method's name.
        /// </summary>
        public static void VisitDiscardDesignation(this Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor wrappedInstance, DiscardDesignationSyntaxWrapper node)
        {
            VisitDiscardDesignationAccessor(wrappedInstance, node);
        }

        public static void VisitDiscardPattern(this Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor wrappedInstance, DiscardPatternSyntaxWrapper node)
        {
            VisitDiscardPatternAccessor(wrappedInstance, node);
        }

        public static void VisitExpressionColon(this Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor wrappedInstance, ExpressionColonSyntaxWrapper node)
        {
            VisitExpressionColonAccessor(wrappedInstance, node);
        }

        public static void VisitExpressionElement(this Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor wrappedInstance, ExpressionElementSyntaxWrapper node)
        {
            VisitExpressionElementAccessor(wrappedInstance, node);
        }

        /// <summary>
        /// Like the other methods, adds no behaviour of its own, so a change in how extension
        /// blocks are visited belongs in the visitor, not here.
        /// </summary>
        public static void VisitExtensionBlockDeclaration(this Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor wrappedInstance, ExtensionBlockDeclarationSyntaxWrapper node)
        {
            VisitExtensionBlockDeclarationAccessor(wrappedInstance, node);
        }

        public static void VisitExtensionMemberCref(this Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor wrappedInstance, ExtensionMemberCrefSyntaxWrapper node)
        {
            VisitExtensionMemberCrefAccessor(wrappedInstance, node);
        }

        public static void VisitFieldExpression(this Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor wrappedInstance, FieldExpressionSyntaxWrapper node)
        {
            VisitFieldExpressionAccessor(wrappedInstance, node);
        }

        /// <summary>
        /// Forwards the visitor and wrapper as given; the field read here is the one initialized
        /// from the "VisitFileScopedNamespaceDeclaration" string.
        /// </summary>
        public static void VisitFileScopedNamespaceDeclaration(this Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor wrappedInstance, FileScopedNamespaceDeclarationSyntaxWrapper node)
        {
            VisitFileScopedNamespaceDeclarationAccessor(wrappedInstance, node);
        }

        public static void VisitForEachVariableStatement(this Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor wrappedInstance, ForEachVariableStatementSyntaxWrapper node)
        {
            VisitForEachVariableStatementAccessor(wrappedInstance, node);
        }

        public static void VisitFunctionPointerCallingConvention(this Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor wrappedInstance, FunctionPointerCallingConventionSyntaxWrapper node)
        {
            VisitFunctionPointerCallingConventionAccessor(wrappedInstance, node);
        }

        public static void VisitFunctionPointerParameter(this Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor wrappedInstance, FunctionPointerParameterSyntaxWrapper node)
        {
            VisitFunctionPointerParameterAccessor(wrappedInstance, node);
        }

        public static void VisitFunctionPointerParameterList(this Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor wrappedInstance, FunctionPointerParameterListSyntaxWrapper node)
        {
            VisitFunctionPointerParameterListAccessor(wrappedInstance, node);
        }

        /// <summary>
        /// Visits the function pointer type itself; callers that need its parameters or calling
        /// convention use the separate forwarding methods around this one.
        /// </summary>
        public static void VisitFunctionPointerType(this Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor wrappedInstance, FunctionPointerTypeSyntaxWrapper node)
        {
            VisitFunctionPointerTypeAccessor(wrappedInstance, node);
        }

        public static void VisitFunctionPointerUnmanagedCallingConvention(this Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor wrappedInstance, FunctionPointerUnmanagedCallingConventionSyntaxWrapper node)
        {
            VisitFunctionPointerUnmanagedCallingConventionAccessor(wrappedInstance, node);
        }

        public static void VisitFunctionPointerUnmanagedCallingConventionList(this Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor wrappedInstance, FunctionPointerUnmanagedCallingConventionListSyntaxWrapper node)
        {
            VisitFunctionPointerUnmanagedCallingConventionListAccessor(wrappedInstance, node);
        }

        public static void VisitIgnoredDirectiveTrivia(this Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor wrappedInstance, IgnoredDirectiveTriviaSyntaxWrapper node)
        {
            VisitIgnoredDirectiveTriviaAccessor(wrappedInstance, node);
        }

        /// <summary>
        /// Forwards target-typed `new()` nodes; the private field is reachable only through this
        /// method, so this is the single entry point for it.
        /// </summary>
        public static void VisitImplicitObjectCreationExpression(this Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor wrappedInstance, ImplicitObjectCreationExpressionSyntaxWrapper node)
        {
            VisitImplicitObjectCreationExpressionAccessor(wrappedInstance, node);
        }

        public static void VisitImplicitStackAllocArrayCreationExpression(this Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor wrappedInstance, ImplicitStackAllocArrayCreationExpressionSyntaxWrapper node)
        {
            VisitImplicitStackAllocArrayCreationExpressionAccessor(wrappedInstance, node);
        }

        /// <summary>
        /// Forwards `is` pattern expressions; the pattern on the right side is reached through its
        /// own method, such as VisitConstantPattern or VisitRecursivePattern.
        /// </summary>
        public static void VisitIsPatternExpression(this Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor wrappedInstance, IsPatternExpressionSyntaxWrapper node)
        {
            VisitIsPatternExpressionAccessor(wrappedInstance, node);
        }

        public static void VisitLineDirectivePosition(this Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor wrappedInstance, LineDirectivePositionSyntaxWrapper node)
        {
            VisitLineDirectivePositionAccessor(wrappedInstance, node);
        }

        public static void VisitLineSpanDirectiveTrivia(this Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor wrappedInstance, LineSpanDirectiveTriviaSyntaxWrapper node)
        {
            VisitLineSpanDirectiveTriviaAccessor(wrappedInstance, node);
        }

        /// <summary>
        /// Forwards list patterns; a slice inside them is a separate node with its own method,
        /// VisitSlicePattern.
        /// </summary>
        public static void VisitListPattern(this Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor wrappedInstance, ListPatternSyntaxWrapper node)
        {
            VisitListPatternAccessor(wrappedInstance, node);
        }

        /// <summary>
        /// A call that fails during type initialization surfaces here as
        /// TypeInitializationException before the accessor is invoked at all.
        /// </summary>
        public static void VisitLocalFunctionStatement(this Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor wrappedInstance, LocalFunctionStatementSyntaxWrapper node)
        {
            VisitLocalFunctionStatementAccessor(wrappedInstance, node);
        }

        public static void VisitNullableDirectiveTrivia(this Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor wrappedInstance, NullableDirectiveTriviaSyntaxWrapper node)
        {
            VisitNullableDirectiveTriviaAccessor(wrappedInstance, node);
        }

        public static void VisitParenthesizedPattern(this Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor wrappedInstance, ParenthesizedPatternSyntaxWrapper node)
        {
            VisitParenthesizedPatternAccessor(wrappedInstance, node);
        }

        public static void VisitParenthesizedVariableDesignation(this Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor wrappedInstance, ParenthesizedVariableDesignationSyntaxWrapper node)
        {
            VisitParenthesizedVariableDesignationAccessor(wrappedInstance, node);
        }

        public static void VisitPositionalPatternClause(this Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor wrappedInstance, PositionalPatternClauseSyntaxWrapper node)
        {
            VisitPositionalPatternClauseAccessor(wrappedInstance, node);
        }

        public static void VisitPrimaryConstructorBaseType(this Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor wrappedInstance, PrimaryConstructorBaseTypeSyntaxWrapper node)
        {
            VisitPrimaryConstructorBaseTypeAccessor(wrappedInstance, node);
        }

        public static void VisitPropertyPatternClause(this Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor wrappedInstance, PropertyPatternClauseSyntaxWrapper node)
        {
            VisitPropertyPatternClauseAccessor(wrappedInstance, node);
        }

        public static void VisitRangeExpression(this Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor wrappedInstance, RangeExpressionSyntaxWrapper node)
        {
            VisitRangeExpressionAccessor(wrappedInstance, node);
        }

        /// <summary>
        /// Forwards record declarations through the cached delegate; no visitor method is looked up
        /// at call time.
        /// </summary>
        public static void VisitRecordDeclaration(this Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor wrappedInstance, RecordDeclarationSyntaxWrapper node)
        {
            VisitRecordDeclarationAccessor(wrappedInstance, node);
        }

        /// <summary>
        /// Forwards the pattern as a whole; its positional and property clauses have separate
        /// methods, VisitPositionalPatternClause and VisitPropertyPatternClause.
        /// </summary>
        public static void VisitRecursivePattern(this Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor wrappedInstance, RecursivePatternSyntaxWrapper node)
        {
            VisitRecursivePatternAccessor(wrappedInstance, node);
        }

        public static void VisitRefExpression(this Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor wrappedInstance, RefExpressionSyntaxWrapper node)
        {
            VisitRefExpressionAccessor(wrappedInstance, node);
        }

        public static void VisitRefStructConstraint(this Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor wrappedInstance, RefStructConstraintSyntaxWrapper node)
        {
            VisitRefStructConstraintAccessor(wrappedInstance, node);
        }

        public static void VisitRefType(this Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor wrappedInstance, RefTypeSyntaxWrapper node)
        {
            VisitRefTypeAccessor(wrappedInstance, node);
        }

        public static void VisitRelationalPattern(this Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor wrappedInstance, RelationalPatternSyntaxWrapper node)
        {
            VisitRelationalPatternAccessor(wrappedInstance, node);
        }

        public static void VisitScopedType(this Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor wrappedInstance, ScopedTypeSyntaxWrapper node)
        {
            VisitScopedTypeAccessor(wrappedInstance, node);
        }

        public static void VisitSingleVariableDesignation(this Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor wrappedInstance, SingleVariableDesignationSyntaxWrapper node)
        {
            VisitSingleVariableDesignationAccessor(wrappedInstance, node);
        }

        public static void VisitSlicePattern(this Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor wrappedInstance, SlicePatternSyntaxWrapper node)
        {
            VisitSlicePatternAccessor(wrappedInstance, node);
        }

        public static void VisitSpreadElement(this Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor wrappedInstance, SpreadElementSyntaxWrapper node)
        {
            VisitSpreadElementAccessor(wrappedInstance, node);
        }

        public static void VisitSubpattern(this Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor wrappedInstance, SubpatternSyntaxWrapper node)
        {
            VisitSubpatternAccessor(wrappedInstance, node);
        }

        /// <summary>
        /// Visits the switch expression as a whole; the individual arms go through
        /// VisitSwitchExpressionArm just below.
        /// </summary>
        public static void VisitSwitchExpression(this Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor wrappedInstance, SwitchExpressionSyntaxWrapper node)
        {
            VisitSwitchExpressionAccessor(wrappedInstance, node);
        }

        public static void VisitSwitchExpressionArm(this Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor wrappedInstance, SwitchExpressionArmSyntaxWrapper node)
        {
            VisitSwitchExpressionArmAccessor(wrappedInstance, node);
        }

        public static void VisitThrowExpression(this Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor wrappedInstance, ThrowExpressionSyntaxWrapper node)
        {
            VisitThrowExpressionAccessor(wrappedInstance, node);
        }

        public static void VisitTupleElement(this Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor wrappedInstance, TupleElementSyntaxWrapper node)
        {
            VisitTupleElementAccessor(wrappedInstance, node);
        }

        /// <summary>
        /// Forwards tuple literals; tuple types and their elements have their own methods next to
        /// this one, because they are different node kinds.
        /// </summary>
        public static void VisitTupleExpression(this Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor wrappedInstance, TupleExpressionSyntaxWrapper node)
        {
            VisitTupleExpressionAccessor(wrappedInstance, node);
        }

        public static void VisitTupleType(this Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor wrappedInstance, TupleTypeSyntaxWrapper node)
        {
            VisitTupleTypeAccessor(wrappedInstance, node);
        }

        public static void VisitTypePattern(this Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor wrappedInstance, TypePatternSyntaxWrapper node)
        {
            VisitTypePatternAccessor(wrappedInstance, node);
        }

        public static void VisitUnaryPattern(this Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor wrappedInstance, UnaryPatternSyntaxWrapper node)
        {
            VisitUnaryPatternAccessor(wrappedInstance, node);
        }

        /// <summary>
        /// Forwards in the same way as its neighbours; adding a node kind needs a new field, a
        /// method like this one and its wrapper type, all kept in the same alphabetical order.
        /// </summary>
        public static void VisitUnionDeclaration(this Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor wrappedInstance, UnionDeclarationSyntaxWrapper node)
        {
            VisitUnionDeclarationAccessor(wrappedInstance, node);
        }

        public static void VisitUnsafeExpression(this Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor wrappedInstance, UnsafeExpressionSyntaxWrapper node)
        {
            VisitUnsafeExpressionAccessor(wrappedInstance, node);
        }

        public static void VisitVarPattern(this Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor wrappedInstance, VarPatternSyntaxWrapper node)
        {
            VisitVarPatternAccessor(wrappedInstance, node);
        }

        public static void VisitWhenClause(this Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor wrappedInstance, WhenClauseSyntaxWrapper node)
        {
            VisitWhenClauseAccessor(wrappedInstance, node);
        }

        public static void VisitWithElement(this Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor wrappedInstance, WithElementSyntaxWrapper node)
        {
            VisitWithElementAccessor(wrappedInstance, node);
        }

        /// <summary>
        /// The last method; it reads the last field initialized above, and, like the rest, it only
        /// forwards to the delegate created once for "VisitWithExpression".
        /// </summary>
        public static void VisitWithExpression(this Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor wrappedInstance, WithExpressionSyntaxWrapper node)
        {
            VisitWithExpressionAccessor(wrappedInstance, node);
        }
    }
}
