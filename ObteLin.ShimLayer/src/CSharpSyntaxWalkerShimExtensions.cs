/*
 * Adds extension methods to CSharpSyntaxWalker that take a wrapper object instead of a Roslyn
 * syntax node and forward the call through a stored delegate. Each delegate is built by
 * AccessorFactory.CreateMethod from the walker type in WrappedType and a method name string, and
 * is kept in a private static readonly field. The public method paired with each field only
 * invokes that delegate with the walker and the wrapper; it adds no logic of its own. All fields
 * are static initializers in one class, so the first use of any member builds every delegate, in
 * the order the fields appear in the source.
 */
using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    /// <summary>
    /// Static class, so every public member can be called as walker.VisitSomething(wrapper) once
    /// the ObteLin.ShimLayer namespace is in scope. Members come in 63 pairs: a private delegate
    /// field followed by the public forwarder that reads it. The pairs are ordered by name and
    /// share nothing except WrappedType. Each public method has the same name as the string its
    /// field passes to AccessorFactory, so a call site reads like a call to the walker's own method
    /// of that name.
    /// </summary>
    public static class CSharpSyntaxWalkerShimExtensions
    {
        /// <summary>
        /// This must stay above every accessor field. C# runs static field initializers in textual
        /// order, so each CreateMethod call below relies on this value already being set. If this
        /// line moved below an accessor, that accessor's initializer would read the default value
        /// of a Type field, which is null, and pass it to AccessorFactory.
        /// </summary>
        private static readonly Type WrappedType = typeof(CSharpSyntaxWalker);

        /// <summary>
        /// Built once, when the class is initialized, not on each call; the same delegate then
        /// serves every walker instance and every thread. The type argument fixes the delegate
        /// shape, with the walker first and the wrapper second, and it is written to match the
        /// field type exactly. If this or any other CreateMethod call throws here, the runtime
        /// wraps the exception in TypeInitializationException. Every later use of any member of
        /// this class then fails, not only VisitAllowsConstraintClause.
        /// </summary>
        private static readonly Action<CSharpSyntaxWalker, AllowsConstraintClauseSyntaxWrapper> VisitAllowsConstraintClauseAccessor =
            AccessorFactory.CreateMethod<Action<CSharpSyntaxWalker, AllowsConstraintClauseSyntaxWrapper>>(WrappedType, "VisitAllowsConstraintClause");

        /// <summary>
        /// Passes the walker and the wrapper through unchanged and returns nothing, so anything the
        /// delegate does, including an exception it throws, reaches the caller directly. No null
        /// check is made here. Because this is an extension method, a null walker does not fail at
        /// the call site itself; it is handed to the delegate like any other value.
        /// </summary>
        public static void VisitAllowsConstraintClause(this CSharpSyntaxWalker wrappedInstance, AllowsConstraintClauseSyntaxWrapper node) =>
            VisitAllowsConstraintClauseAccessor(wrappedInstance, node);

        /// <summary>
        /// Same shape as every accessor field in this class: the string names the walker method and
        /// must equal the name of the public method below. The compiler does not check the string.
        /// A misspelled name is seen only by AccessorFactory during type initialization, with
        /// whatever result it gives for a name it cannot use.
        /// </summary>
        private static readonly Action<CSharpSyntaxWalker, BinaryPatternSyntaxWrapper> VisitBinaryPatternAccessor =
            AccessorFactory.CreateMethod<Action<CSharpSyntaxWalker, BinaryPatternSyntaxWrapper>>(WrappedType, "VisitBinaryPattern");

        /// <summary>
        /// C# prefers an applicable instance method over an extension method. This forwarder is
        /// reached only when the walker has no instance VisitBinaryPattern that accepts the
        /// argument as written, which is the case when a BinaryPatternSyntaxWrapper is passed.
        /// </summary>
        public static void VisitBinaryPattern(this CSharpSyntaxWalker wrappedInstance, BinaryPatternSyntaxWrapper node) =>
            VisitBinaryPatternAccessor(wrappedInstance, node);

        /// <summary>
        /// Holds the delegate for the name "VisitCasePatternSwitchLabel". Like every field here, it
        /// is assigned only in its initializer and is readonly, so nothing in this class can swap
        /// the target after type initialization.
        /// </summary>
        private static readonly Action<CSharpSyntaxWalker, CasePatternSwitchLabelSyntaxWrapper> VisitCasePatternSwitchLabelAccessor =
            AccessorFactory.CreateMethod<Action<CSharpSyntaxWalker, CasePatternSwitchLabelSyntaxWrapper>>(WrappedType, "VisitCasePatternSwitchLabel");

        /// <summary>
        /// Forwards a case pattern label wrapper. This class does not inspect the wrapper or decide
        /// whether to visit it; that choice belongs entirely to the delegate's target.
        /// </summary>
        public static void VisitCasePatternSwitchLabel(this CSharpSyntaxWalker wrappedInstance, CasePatternSwitchLabelSyntaxWrapper node) =>
            VisitCasePatternSwitchLabelAccessor(wrappedInstance, node);

        /// <summary>
        /// To add a pair, copy one, then change the name string, both wrapper type arguments, the
        /// field name and the method name together. A string that does not match the wrapper type
        /// still compiles, so this mismatch can surface only when AccessorFactory runs.
        /// </summary>
        private static readonly Action<CSharpSyntaxWalker, CollectionExpressionSyntaxWrapper> VisitCollectionExpressionAccessor =
            AccessorFactory.CreateMethod<Action<CSharpSyntaxWalker, CollectionExpressionSyntaxWrapper>>(WrappedType, "VisitCollectionExpression");

        /// <summary>
        /// Same forwarding as the other public methods. The walker is the receiver, so the call is
        /// written walker.VisitCollectionExpression(node) even though no such instance method is
        /// involved.
        /// </summary>
        public static void VisitCollectionExpression(this CSharpSyntaxWalker wrappedInstance, CollectionExpressionSyntaxWrapper node) =>
            VisitCollectionExpressionAccessor(wrappedInstance, node);

        private static readonly Action<CSharpSyntaxWalker, ConstantPatternSyntaxWrapper> VisitConstantPatternAccessor =
            AccessorFactory.CreateMethod<Action<CSharpSyntaxWalker, ConstantPatternSyntaxWrapper>>(WrappedType, "VisitConstantPattern");

        public static void VisitConstantPattern(this CSharpSyntaxWalker wrappedInstance, ConstantPatternSyntaxWrapper node) =>
            VisitConstantPatternAccessor(wrappedInstance, node);

        /// <summary>
        /// The delegate for "VisitDeclarationExpression" sits next to the one for
        /// "VisitDeclarationPattern". The two differ only in the name string and the wrapper type,
        /// so confusing them when editing still compiles.
        /// </summary>
        private static readonly Action<CSharpSyntaxWalker, DeclarationExpressionSyntaxWrapper> VisitDeclarationExpressionAccessor =
            AccessorFactory.CreateMethod<Action<CSharpSyntaxWalker, DeclarationExpressionSyntaxWrapper>>(WrappedType, "VisitDeclarationExpression");

        /// <summary>
        /// Forwards to the declaration-expression delegate. The wrapper is passed exactly as
        /// received, with no conversion done in this class.
        /// </summary>
        public static void VisitDeclarationExpression(this CSharpSyntaxWalker wrappedInstance, DeclarationExpressionSyntaxWrapper node) =>
            VisitDeclarationExpressionAccessor(wrappedInstance, node);

        private static readonly Action<CSharpSyntaxWalker, DeclarationPatternSyntaxWrapper> VisitDeclarationPatternAccessor =
            AccessorFactory.CreateMethod<Action<CSharpSyntaxWalker, DeclarationPatternSyntaxWrapper>>(WrappedType, "VisitDeclarationPattern");

        public static void VisitDeclarationPattern(this CSharpSyntaxWalker wrappedInstance, DeclarationPatternSyntaxWrapper node) =>
            VisitDeclarationPatternAccessor(wrappedInstance, node);

        /// <summary>
        /// Initialized in order after the earlier accessors. If an earlier CreateMethod call
        /// throws, this field is never assigned, and the failure shows up as
        /// TypeInitializationException on the first call to any method here.
        /// </summary>
        private static readonly Action<CSharpSyntaxWalker, DefaultConstraintSyntaxWrapper> VisitDefaultConstraintAccessor =
            AccessorFactory.CreateMethod<Action<CSharpSyntaxWalker, DefaultConstraintSyntaxWrapper>>(WrappedType, "VisitDefaultConstraint");

        /// <summary>
        /// Forwards a default-constraint wrapper to its delegate. The return type is void because
        /// the field is an Action, so there is no result to pass back.
        /// </summary>
        public static void VisitDefaultConstraint(this CSharpSyntaxWalker wrappedInstance, DefaultConstraintSyntaxWrapper node) =>
            VisitDefaultConstraintAccessor(wrappedInstance, node);

        private static readonly Action<CSharpSyntaxWalker, DiscardDesignationSyntaxWrapper> VisitDiscardDesignationAccessor =
            AccessorFactory.CreateMethod<Action<CSharpSyntaxWalker, DiscardDesignationSyntaxWrapper>>(WrappedType, "VisitDiscardDesignation");

        public static void VisitDiscardDesignation(this CSharpSyntaxWalker wrappedInstance, DiscardDesignationSyntaxWrapper node) =>
            VisitDiscardDesignationAccessor(wrappedInstance, node);

        private static readonly Action<CSharpSyntaxWalker, DiscardPatternSyntaxWrapper> VisitDiscardPatternAccessor =
            AccessorFactory.CreateMethod<Action<CSharpSyntaxWalker, DiscardPatternSyntaxWrapper>>(WrappedType, "VisitDiscardPattern");

        public static void VisitDiscardPattern(this CSharpSyntaxWalker wrappedInstance, DiscardPatternSyntaxWrapper node) =>
            VisitDiscardPatternAccessor(wrappedInstance, node);

        /// <summary>
        /// Accessor for "VisitExpressionColon". Its position in the file only changes when it is
        /// created relative to its neighbours; since the forwarders read the fields only after type
        /// initialization has finished, moving pairs around does not change behaviour, except for
        /// moving WrappedType.
        /// </summary>
        private static readonly Action<CSharpSyntaxWalker, ExpressionColonSyntaxWrapper> VisitExpressionColonAccessor =
            AccessorFactory.CreateMethod<Action<CSharpSyntaxWalker, ExpressionColonSyntaxWrapper>>(WrappedType, "VisitExpressionColon");

        public static void VisitExpressionColon(this CSharpSyntaxWalker wrappedInstance, ExpressionColonSyntaxWrapper node) =>
            VisitExpressionColonAccessor(wrappedInstance, node);

        private static readonly Action<CSharpSyntaxWalker, ExpressionElementSyntaxWrapper> VisitExpressionElementAccessor =
            AccessorFactory.CreateMethod<Action<CSharpSyntaxWalker, ExpressionElementSyntaxWrapper>>(WrappedType, "VisitExpressionElement");

        public static void VisitExpressionElement(this CSharpSyntaxWalker wrappedInstance, ExpressionElementSyntaxWrapper node) =>
            VisitExpressionElementAccessor(wrappedInstance, node);

        /// <summary>
        /// Built at the same moment as every other accessor, even when a program only ever calls
        /// VisitBinaryPattern. The cost or any failure of creating this entry is therefore paid on
        /// first use of unrelated members as well.
        /// </summary>
        private static readonly Action<CSharpSyntaxWalker, ExtensionBlockDeclarationSyntaxWrapper> VisitExtensionBlockDeclarationAccessor =
            AccessorFactory.CreateMethod<Action<CSharpSyntaxWalker, ExtensionBlockDeclarationSyntaxWrapper>>(WrappedType, "VisitExtensionBlockDeclaration");

        /// <summary>
        /// Forwards an extension-block declaration wrapper. Like every forwarder, it holds no
        /// state, so concurrent calls from several walkers share only the readonly delegate.
        /// </summary>
        public static void VisitExtensionBlockDeclaration(this CSharpSyntaxWalker wrappedInstance, ExtensionBlockDeclarationSyntaxWrapper node) =>
            VisitExtensionBlockDeclarationAccessor(wrappedInstance, node);

        private static readonly Action<CSharpSyntaxWalker, ExtensionMemberCrefSyntaxWrapper> VisitExtensionMemberCrefAccessor =
            AccessorFactory.CreateMethod<Action<CSharpSyntaxWalker, ExtensionMemberCrefSyntaxWrapper>>(WrappedType, "VisitExtensionMemberCref");

        public static void VisitExtensionMemberCref(this CSharpSyntaxWalker wrappedInstance, ExtensionMemberCrefSyntaxWrapper node) =>
            VisitExtensionMemberCrefAccessor(wrappedInstance, node);

        /// <summary>
        /// Accessor for "VisitFieldExpression". The static readonly reference is written once
        /// during type initialization, and the runtime finishes that initialization before any
        /// member is used, so reads here need no locking.
        /// </summary>
        private static readonly Action<CSharpSyntaxWalker, FieldExpressionSyntaxWrapper> VisitFieldExpressionAccessor =
            AccessorFactory.CreateMethod<Action<CSharpSyntaxWalker, FieldExpressionSyntaxWrapper>>(WrappedType, "VisitFieldExpression");

        /// <summary>
        /// Forwards a field-expression wrapper. A null node is not rejected here; it goes to the
        /// delegate as is.
        /// </summary>
        public static void VisitFieldExpression(this CSharpSyntaxWalker wrappedInstance, FieldExpressionSyntaxWrapper node) =>
            VisitFieldExpressionAccessor(wrappedInstance, node);

        /// <summary>
        /// Accessor for "VisitFileScopedNamespaceDeclaration". As with the others, the Type passed
        /// is CSharpSyntaxWalker itself, taken from WrappedType, not the runtime type of the walker
        /// later passed to the forwarder.
        /// </summary>
        private static readonly Action<CSharpSyntaxWalker, FileScopedNamespaceDeclarationSyntaxWrapper> VisitFileScopedNamespaceDeclarationAccessor =
            AccessorFactory.CreateMethod<Action<CSharpSyntaxWalker, FileScopedNamespaceDeclarationSyntaxWrapper>>(WrappedType, "VisitFileScopedNamespaceDeclaration");

        /// <summary>
        /// The walker passed here may be a subclass of CSharpSyntaxWalker. This forwarder accepts
        /// it through the base-typed parameter and passes it on unchanged.
        /// </summary>
        public static void VisitFileScopedNamespaceDeclaration(this CSharpSyntaxWalker wrappedInstance, FileScopedNamespaceDeclarationSyntaxWrapper node) =>
            VisitFileScopedNamespaceDeclarationAccessor(wrappedInstance, node);

        private static readonly Action<CSharpSyntaxWalker, ForEachVariableStatementSyntaxWrapper> VisitForEachVariableStatementAccessor =
            AccessorFactory.CreateMethod<Action<CSharpSyntaxWalker, ForEachVariableStatementSyntaxWrapper>>(WrappedType, "VisitForEachVariableStatement");

        public static void VisitForEachVariableStatement(this CSharpSyntaxWalker wrappedInstance, ForEachVariableStatementSyntaxWrapper node) =>
            VisitForEachVariableStatementAccessor(wrappedInstance, node);

        /// <summary>
        /// This is the first of six neighbouring function-pointer pairs, each with its own delegate
        /// and name string. None of these forwarders calls another, so a call to one never runs the
        /// others from this class.
        /// </summary>
        private static readonly Action<CSharpSyntaxWalker, FunctionPointerCallingConventionSyntaxWrapper> VisitFunctionPointerCallingConventionAccessor =
            AccessorFactory.CreateMethod<Action<CSharpSyntaxWalker, FunctionPointerCallingConventionSyntaxWrapper>>(WrappedType, "VisitFunctionPointerCallingConvention");

        public static void VisitFunctionPointerCallingConvention(this CSharpSyntaxWalker wrappedInstance, FunctionPointerCallingConventionSyntaxWrapper node) =>
            VisitFunctionPointerCallingConventionAccessor(wrappedInstance, node);

        private static readonly Action<CSharpSyntaxWalker, FunctionPointerParameterSyntaxWrapper> VisitFunctionPointerParameterAccessor =
            AccessorFactory.CreateMethod<Action<CSharpSyntaxWalker, FunctionPointerParameterSyntaxWrapper>>(WrappedType, "VisitFunctionPointerParameter");

        public static void VisitFunctionPointerParameter(this CSharpSyntaxWalker wrappedInstance, FunctionPointerParameterSyntaxWrapper node) =>
            VisitFunctionPointerParameterAccessor(wrappedInstance, node);

        private static readonly Action<CSharpSyntaxWalker, FunctionPointerParameterListSyntaxWrapper> VisitFunctionPointerParameterListAccessor =
            AccessorFactory.CreateMethod<Action<CSharpSyntaxWalker, FunctionPointerParameterListSyntaxWrapper>>(WrappedType, "VisitFunctionPointerParameterList");

        public static void VisitFunctionPointerParameterList(this CSharpSyntaxWalker wrappedInstance, FunctionPointerParameterListSyntaxWrapper node) =>
            VisitFunctionPointerParameterListAccessor(wrappedInstance, node);

        private static readonly Action<CSharpSyntaxWalker, FunctionPointerTypeSyntaxWrapper> VisitFunctionPointerTypeAccessor =
            AccessorFactory.CreateMethod<Action<CSharpSyntaxWalker, FunctionPointerTypeSyntaxWrapper>>(WrappedType, "VisitFunctionPointerType");

        /// <summary>
        /// Forwards a function-pointer type wrapper to its own delegate. It does not visit the
        /// parameter list or the calling convention pairs defined above.
        /// </summary>
        public static void VisitFunctionPointerType(this CSharpSyntaxWalker wrappedInstance, FunctionPointerTypeSyntaxWrapper node) =>
            VisitFunctionPointerTypeAccessor(wrappedInstance, node);

        private static readonly Action<CSharpSyntaxWalker, FunctionPointerUnmanagedCallingConventionSyntaxWrapper> VisitFunctionPointerUnmanagedCallingConventionAccessor =
            AccessorFactory.CreateMethod<Action<CSharpSyntaxWalker, FunctionPointerUnmanagedCallingConventionSyntaxWrapper>>(WrappedType, "VisitFunctionPointerUnmanagedCallingConvention");

        public static void VisitFunctionPointerUnmanagedCallingConvention(this CSharpSyntaxWalker wrappedInstance, FunctionPointerUnmanagedCallingConventionSyntaxWrapper node) =>
            VisitFunctionPointerUnmanagedCallingConventionAccessor(wrappedInstance, node);

        private static readonly Action<CSharpSyntaxWalker, FunctionPointerUnmanagedCallingConventionListSyntaxWrapper> VisitFunctionPointerUnmanagedCallingConventionListAccessor =
            AccessorFactory.CreateMethod<Action<CSharpSyntaxWalker, FunctionPointerUnmanagedCallingConventionListSyntaxWrapper>>(WrappedType, "VisitFunctionPointerUnmanagedCallingConventionList");

        public static void VisitFunctionPointerUnmanagedCallingConventionList(this CSharpSyntaxWalker wrappedInstance, FunctionPointerUnmanagedCallingConventionListSyntaxWrapper node) =>
            VisitFunctionPointerUnmanagedCallingConventionListAccessor(wrappedInstance, node);

        /// <summary>
        /// A trivia name is handled exactly like the node names. AccessorFactory receives the same
        /// walker type and a different string, and this class draws no distinction between trivia
        /// and nodes.
        /// </summary>
        private static readonly Action<CSharpSyntaxWalker, IgnoredDirectiveTriviaSyntaxWrapper> VisitIgnoredDirectiveTriviaAccessor =
            AccessorFactory.CreateMethod<Action<CSharpSyntaxWalker, IgnoredDirectiveTriviaSyntaxWrapper>>(WrappedType, "VisitIgnoredDirectiveTrivia");

        /// <summary>
        /// Forwards an ignored-directive trivia wrapper. Nothing here checks the directive kind;
        /// the wrapper's type is the only thing that selects this method.
        /// </summary>
        public static void VisitIgnoredDirectiveTrivia(this CSharpSyntaxWalker wrappedInstance, IgnoredDirectiveTriviaSyntaxWrapper node) =>
            VisitIgnoredDirectiveTriviaAccessor(wrappedInstance, node);

        private static readonly Action<CSharpSyntaxWalker, ImplicitObjectCreationExpressionSyntaxWrapper> VisitImplicitObjectCreationExpressionAccessor =
            AccessorFactory.CreateMethod<Action<CSharpSyntaxWalker, ImplicitObjectCreationExpressionSyntaxWrapper>>(WrappedType, "VisitImplicitObjectCreationExpression");

        public static void VisitImplicitObjectCreationExpression(this CSharpSyntaxWalker wrappedInstance, ImplicitObjectCreationExpressionSyntaxWrapper node) =>
            VisitImplicitObjectCreationExpressionAccessor(wrappedInstance, node);

        private static readonly Action<CSharpSyntaxWalker, ImplicitStackAllocArrayCreationExpressionSyntaxWrapper> VisitImplicitStackAllocArrayCreationExpressionAccessor =
            AccessorFactory.CreateMethod<Action<CSharpSyntaxWalker, ImplicitStackAllocArrayCreationExpressionSyntaxWrapper>>(WrappedType, "VisitImplicitStackAllocArrayCreationExpression");

        public static void VisitImplicitStackAllocArrayCreationExpression(this CSharpSyntaxWalker wrappedInstance, ImplicitStackAllocArrayCreationExpressionSyntaxWrapper node) =>
            VisitImplicitStackAllocArrayCreationExpressionAccessor(wrappedInstance, node);

        /// <summary>
        /// Accessor for "VisitIsPatternExpression". The names in this file are not grouped by
        /// feature, only sorted, so pattern-related pairs are spread across the class.
        /// </summary>
        private static readonly Action<CSharpSyntaxWalker, IsPatternExpressionSyntaxWrapper> VisitIsPatternExpressionAccessor =
            AccessorFactory.CreateMethod<Action<CSharpSyntaxWalker, IsPatternExpressionSyntaxWrapper>>(WrappedType, "VisitIsPatternExpression");

        public static void VisitIsPatternExpression(this CSharpSyntaxWalker wrappedInstance, IsPatternExpressionSyntaxWrapper node) =>
            VisitIsPatternExpressionAccessor(wrappedInstance, node);

        /// <summary>
        /// The "VisitLineDirectivePosition" and "VisitLineSpanDirectiveTrivia" pairs sit next to
        /// each other but are independent. Each has its own CreateMethod call and its own field.
        /// </summary>
        private static readonly Action<CSharpSyntaxWalker, LineDirectivePositionSyntaxWrapper> VisitLineDirectivePositionAccessor =
            AccessorFactory.CreateMethod<Action<CSharpSyntaxWalker, LineDirectivePositionSyntaxWrapper>>(WrappedType, "VisitLineDirectivePosition");

        public static void VisitLineDirectivePosition(this CSharpSyntaxWalker wrappedInstance, LineDirectivePositionSyntaxWrapper node) =>
            VisitLineDirectivePositionAccessor(wrappedInstance, node);

        private static readonly Action<CSharpSyntaxWalker, LineSpanDirectiveTriviaSyntaxWrapper> VisitLineSpanDirectiveTriviaAccessor =
            AccessorFactory.CreateMethod<Action<CSharpSyntaxWalker, LineSpanDirectiveTriviaSyntaxWrapper>>(WrappedType, "VisitLineSpanDirectiveTrivia");

        public static void VisitLineSpanDirectiveTrivia(this CSharpSyntaxWalker wrappedInstance, LineSpanDirectiveTriviaSyntaxWrapper node) =>
            VisitLineSpanDirectiveTriviaAccessor(wrappedInstance, node);

        private static readonly Action<CSharpSyntaxWalker, ListPatternSyntaxWrapper> VisitListPatternAccessor =
            AccessorFactory.CreateMethod<Action<CSharpSyntaxWalker, ListPatternSyntaxWrapper>>(WrappedType, "VisitListPattern");

        public static void VisitListPattern(this CSharpSyntaxWalker wrappedInstance, ListPatternSyntaxWrapper node) =>
            VisitListPatternAccessor(wrappedInstance, node);

        /// <summary>
        /// Accessor for "VisitLocalFunctionStatement". Like every field, it is typed Action with
        /// two parameters, so the target is invoked with exactly the walker and the wrapper and
        /// nothing else.
        /// </summary>
        private static readonly Action<CSharpSyntaxWalker, LocalFunctionStatementSyntaxWrapper> VisitLocalFunctionStatementAccessor =
            AccessorFactory.CreateMethod<Action<CSharpSyntaxWalker, LocalFunctionStatementSyntaxWrapper>>(WrappedType, "VisitLocalFunctionStatement");

        /// <summary>
        /// Forwards a local-function statement wrapper. Exceptions from the target are not caught,
        /// so they propagate through this expression-bodied method unchanged.
        /// </summary>
        public static void VisitLocalFunctionStatement(this CSharpSyntaxWalker wrappedInstance, LocalFunctionStatementSyntaxWrapper node) =>
            VisitLocalFunctionStatementAccessor(wrappedInstance, node);

        private static readonly Action<CSharpSyntaxWalker, NullableDirectiveTriviaSyntaxWrapper> VisitNullableDirectiveTriviaAccessor =
            AccessorFactory.CreateMethod<Action<CSharpSyntaxWalker, NullableDirectiveTriviaSyntaxWrapper>>(WrappedType, "VisitNullableDirectiveTrivia");

        public static void VisitNullableDirectiveTrivia(this CSharpSyntaxWalker wrappedInstance, NullableDirectiveTriviaSyntaxWrapper node) =>
            VisitNullableDirectiveTriviaAccessor(wrappedInstance, node);

        private static readonly Action<CSharpSyntaxWalker, ParenthesizedPatternSyntaxWrapper> VisitParenthesizedPatternAccessor =
            AccessorFactory.CreateMethod<Action<CSharpSyntaxWalker, ParenthesizedPatternSyntaxWrapper>>(WrappedType, "VisitParenthesizedPattern");

        public static void VisitParenthesizedPattern(this CSharpSyntaxWalker wrappedInstance, ParenthesizedPatternSyntaxWrapper node) =>
            VisitParenthesizedPatternAccessor(wrappedInstance, node);

        /// <summary>
        /// The name differs from "VisitParenthesizedPattern" just above by one word. The string and
        /// the wrapper type must both name the same construct, because the compiler cannot tell
        /// when they disagree.
        /// </summary>
        private static readonly Action<CSharpSyntaxWalker, ParenthesizedVariableDesignationSyntaxWrapper> VisitParenthesizedVariableDesignationAccessor =
            AccessorFactory.CreateMethod<Action<CSharpSyntaxWalker, ParenthesizedVariableDesignationSyntaxWrapper>>(WrappedType, "VisitParenthesizedVariableDesignation");

        public static void VisitParenthesizedVariableDesignation(this CSharpSyntaxWalker wrappedInstance, ParenthesizedVariableDesignationSyntaxWrapper node) =>
            VisitParenthesizedVariableDesignationAccessor(wrappedInstance, node);

        private static readonly Action<CSharpSyntaxWalker, PositionalPatternClauseSyntaxWrapper> VisitPositionalPatternClauseAccessor =
            AccessorFactory.CreateMethod<Action<CSharpSyntaxWalker, PositionalPatternClauseSyntaxWrapper>>(WrappedType, "VisitPositionalPatternClause");

        public static void VisitPositionalPatternClause(this CSharpSyntaxWalker wrappedInstance, PositionalPatternClauseSyntaxWrapper node) =>
            VisitPositionalPatternClauseAccessor(wrappedInstance, node);

        private static readonly Action<CSharpSyntaxWalker, PrimaryConstructorBaseTypeSyntaxWrapper> VisitPrimaryConstructorBaseTypeAccessor =
            AccessorFactory.CreateMethod<Action<CSharpSyntaxWalker, PrimaryConstructorBaseTypeSyntaxWrapper>>(WrappedType, "VisitPrimaryConstructorBaseType");

        public static void VisitPrimaryConstructorBaseType(this CSharpSyntaxWalker wrappedInstance, PrimaryConstructorBaseTypeSyntaxWrapper node) =>
            VisitPrimaryConstructorBaseTypeAccessor(wrappedInstance, node);

        private static readonly Action<CSharpSyntaxWalker, PropertyPatternClauseSyntaxWrapper> VisitPropertyPatternClauseAccessor =
            AccessorFactory.CreateMethod<Action<CSharpSyntaxWalker, PropertyPatternClauseSyntaxWrapper>>(WrappedType, "VisitPropertyPatternClause");

        public static void VisitPropertyPatternClause(this CSharpSyntaxWalker wrappedInstance, PropertyPatternClauseSyntaxWrapper node) =>
            VisitPropertyPatternClauseAccessor(wrappedInstance, node);

        private static readonly Action<CSharpSyntaxWalker, RangeExpressionSyntaxWrapper> VisitRangeExpressionAccessor =
            AccessorFactory.CreateMethod<Action<CSharpSyntaxWalker, RangeExpressionSyntaxWrapper>>(WrappedType, "VisitRangeExpression");

        public static void VisitRangeExpression(this CSharpSyntaxWalker wrappedInstance, RangeExpressionSyntaxWrapper node) =>
            VisitRangeExpressionAccessor(wrappedInstance, node);

        /// <summary>
        /// Accessor for "VisitRecordDeclaration", created during the same type initialization as
        /// every other field and reused for every record wrapper passed to the forwarder below.
        /// </summary>
        private static readonly Action<CSharpSyntaxWalker, RecordDeclarationSyntaxWrapper> VisitRecordDeclarationAccessor =
            AccessorFactory.CreateMethod<Action<CSharpSyntaxWalker, RecordDeclarationSyntaxWrapper>>(WrappedType, "VisitRecordDeclaration");

        /// <summary>
        /// Forwards a record declaration wrapper. Because this is an extension method, it resolves
        /// at compile time from the argument's static type, not from the wrapper's runtime type.
        /// </summary>
        public static void VisitRecordDeclaration(this CSharpSyntaxWalker wrappedInstance, RecordDeclarationSyntaxWrapper node) =>
            VisitRecordDeclarationAccessor(wrappedInstance, node);

        private static readonly Action<CSharpSyntaxWalker, RecursivePatternSyntaxWrapper> VisitRecursivePatternAccessor =
            AccessorFactory.CreateMethod<Action<CSharpSyntaxWalker, RecursivePatternSyntaxWrapper>>(WrappedType, "VisitRecursivePattern");

        public static void VisitRecursivePattern(this CSharpSyntaxWalker wrappedInstance, RecursivePatternSyntaxWrapper node) =>
            VisitRecursivePatternAccessor(wrappedInstance, node);

        private static readonly Action<CSharpSyntaxWalker, RefExpressionSyntaxWrapper> VisitRefExpressionAccessor =
            AccessorFactory.CreateMethod<Action<CSharpSyntaxWalker, RefExpressionSyntaxWrapper>>(WrappedType, "VisitRefExpression");

        public static void VisitRefExpression(this CSharpSyntaxWalker wrappedInstance, RefExpressionSyntaxWrapper node) =>
            VisitRefExpressionAccessor(wrappedInstance, node);

        /// <summary>
        /// The ref-struct constraint pair is separate from the ref-expression and ref-type pairs
        /// around it. Each of the three delegates is created and invoked on its own.
        /// </summary>
        private static readonly Action<CSharpSyntaxWalker, RefStructConstraintSyntaxWrapper> VisitRefStructConstraintAccessor =
            AccessorFactory.CreateMethod<Action<CSharpSyntaxWalker, RefStructConstraintSyntaxWrapper>>(WrappedType, "VisitRefStructConstraint");

        public static void VisitRefStructConstraint(this CSharpSyntaxWalker wrappedInstance, RefStructConstraintSyntaxWrapper node) =>
            VisitRefStructConstraintAccessor(wrappedInstance, node);

        private static readonly Action<CSharpSyntaxWalker, RefTypeSyntaxWrapper> VisitRefTypeAccessor =
            AccessorFactory.CreateMethod<Action<CSharpSyntaxWalker, RefTypeSyntaxWrapper>>(WrappedType, "VisitRefType");

        public static void VisitRefType(this CSharpSyntaxWalker wrappedInstance, RefTypeSyntaxWrapper node) =>
            VisitRefTypeAccessor(wrappedInstance, node);

        private static readonly Action<CSharpSyntaxWalker, RelationalPatternSyntaxWrapper> VisitRelationalPatternAccessor =
            AccessorFactory.CreateMethod<Action<CSharpSyntaxWalker, RelationalPatternSyntaxWrapper>>(WrappedType, "VisitRelationalPattern");

        public static void VisitRelationalPattern(this CSharpSyntaxWalker wrappedInstance, RelationalPatternSyntaxWrapper node) =>
            VisitRelationalPatternAccessor(wrappedInstance, node);

        /// <summary>
        /// Accessor for "VisitScopedType". Removing a pair deletes both the field and its method.
        /// Keeping the field alone would still cost a CreateMethod call at type initialization,
        /// even though nothing reads it.
        /// </summary>
        private static readonly Action<CSharpSyntaxWalker, ScopedTypeSyntaxWrapper> VisitScopedTypeAccessor =
            AccessorFactory.CreateMethod<Action<CSharpSyntaxWalker, ScopedTypeSyntaxWrapper>>(WrappedType, "VisitScopedType");

        public static void VisitScopedType(this CSharpSyntaxWalker wrappedInstance, ScopedTypeSyntaxWrapper node) =>
            VisitScopedTypeAccessor(wrappedInstance, node);

        private static readonly Action<CSharpSyntaxWalker, SingleVariableDesignationSyntaxWrapper> VisitSingleVariableDesignationAccessor =
            AccessorFactory.CreateMethod<Action<CSharpSyntaxWalker, SingleVariableDesignationSyntaxWrapper>>(WrappedType, "VisitSingleVariableDesignation");

        public static void VisitSingleVariableDesignation(this CSharpSyntaxWalker wrappedInstance, SingleVariableDesignationSyntaxWrapper node) =>
            VisitSingleVariableDesignationAccessor(wrappedInstance, node);

        private static readonly Action<CSharpSyntaxWalker, SlicePatternSyntaxWrapper> VisitSlicePatternAccessor =
            AccessorFactory.CreateMethod<Action<CSharpSyntaxWalker, SlicePatternSyntaxWrapper>>(WrappedType, "VisitSlicePattern");

        public static void VisitSlicePattern(this CSharpSyntaxWalker wrappedInstance, SlicePatternSyntaxWrapper node) =>
            VisitSlicePatternAccessor(wrappedInstance, node);

        private static readonly Action<CSharpSyntaxWalker, SpreadElementSyntaxWrapper> VisitSpreadElementAccessor =
            AccessorFactory.CreateMethod<Action<CSharpSyntaxWalker, SpreadElementSyntaxWrapper>>(WrappedType, "VisitSpreadElement");

        public static void VisitSpreadElement(this CSharpSyntaxWalker wrappedInstance, SpreadElementSyntaxWrapper node) =>
            VisitSpreadElementAccessor(wrappedInstance, node);

        private static readonly Action<CSharpSyntaxWalker, SubpatternSyntaxWrapper> VisitSubpatternAccessor =
            AccessorFactory.CreateMethod<Action<CSharpSyntaxWalker, SubpatternSyntaxWrapper>>(WrappedType, "VisitSubpattern");

        public static void VisitSubpattern(this CSharpSyntaxWalker wrappedInstance, SubpatternSyntaxWrapper node) =>
            VisitSubpatternAccessor(wrappedInstance, node);

        /// <summary>
        /// The switch-expression pair and the switch-expression-arm pair below are two distinct
        /// delegates. Calling VisitSwitchExpression does not reach the arm forwarder through this
        /// class.
        /// </summary>
        private static readonly Action<CSharpSyntaxWalker, SwitchExpressionSyntaxWrapper> VisitSwitchExpressionAccessor =
            AccessorFactory.CreateMethod<Action<CSharpSyntaxWalker, SwitchExpressionSyntaxWrapper>>(WrappedType, "VisitSwitchExpression");

        public static void VisitSwitchExpression(this CSharpSyntaxWalker wrappedInstance, SwitchExpressionSyntaxWrapper node) =>
            VisitSwitchExpressionAccessor(wrappedInstance, node);

        private static readonly Action<CSharpSyntaxWalker, SwitchExpressionArmSyntaxWrapper> VisitSwitchExpressionArmAccessor =
            AccessorFactory.CreateMethod<Action<CSharpSyntaxWalker, SwitchExpressionArmSyntaxWrapper>>(WrappedType, "VisitSwitchExpressionArm");

        /// <summary>
        /// Forwards a single switch-expression arm wrapper. The caller decides when to call it for
        /// each arm; this method handles only the one wrapper it is given.
        /// </summary>
        public static void VisitSwitchExpressionArm(this CSharpSyntaxWalker wrappedInstance, SwitchExpressionArmSyntaxWrapper node) =>
            VisitSwitchExpressionArmAccessor(wrappedInstance, node);

        private static readonly Action<CSharpSyntaxWalker, ThrowExpressionSyntaxWrapper> VisitThrowExpressionAccessor =
            AccessorFactory.CreateMethod<Action<CSharpSyntaxWalker, ThrowExpressionSyntaxWrapper>>(WrappedType, "VisitThrowExpression");

        public static void VisitThrowExpression(this CSharpSyntaxWalker wrappedInstance, ThrowExpressionSyntaxWrapper node) =>
            VisitThrowExpressionAccessor(wrappedInstance, node);

        private static readonly Action<CSharpSyntaxWalker, TupleElementSyntaxWrapper> VisitTupleElementAccessor =
            AccessorFactory.CreateMethod<Action<CSharpSyntaxWalker, TupleElementSyntaxWrapper>>(WrappedType, "VisitTupleElement");

        public static void VisitTupleElement(this CSharpSyntaxWalker wrappedInstance, TupleElementSyntaxWrapper node) =>
            VisitTupleElementAccessor(wrappedInstance, node);

        /// <summary>
        /// Accessor for "VisitTupleExpression". It shares its shape with the tuple-element and
        /// tuple-type accessors next to it, and it can be told apart from them only by its string
        /// and its wrapper type.
        /// </summary>
        private static readonly Action<CSharpSyntaxWalker, TupleExpressionSyntaxWrapper> VisitTupleExpressionAccessor =
            AccessorFactory.CreateMethod<Action<CSharpSyntaxWalker, TupleExpressionSyntaxWrapper>>(WrappedType, "VisitTupleExpression");

        public static void VisitTupleExpression(this CSharpSyntaxWalker wrappedInstance, TupleExpressionSyntaxWrapper node) =>
            VisitTupleExpressionAccessor(wrappedInstance, node);

        private static readonly Action<CSharpSyntaxWalker, TupleTypeSyntaxWrapper> VisitTupleTypeAccessor =
            AccessorFactory.CreateMethod<Action<CSharpSyntaxWalker, TupleTypeSyntaxWrapper>>(WrappedType, "VisitTupleType");

        public static void VisitTupleType(this CSharpSyntaxWalker wrappedInstance, TupleTypeSyntaxWrapper node) =>
            VisitTupleTypeAccessor(wrappedInstance, node);

        private static readonly Action<CSharpSyntaxWalker, TypePatternSyntaxWrapper> VisitTypePatternAccessor =
            AccessorFactory.CreateMethod<Action<CSharpSyntaxWalker, TypePatternSyntaxWrapper>>(WrappedType, "VisitTypePattern");

        public static void VisitTypePattern(this CSharpSyntaxWalker wrappedInstance, TypePatternSyntaxWrapper node) =>
            VisitTypePatternAccessor(wrappedInstance, node);

        private static readonly Action<CSharpSyntaxWalker, UnaryPatternSyntaxWrapper> VisitUnaryPatternAccessor =
            AccessorFactory.CreateMethod<Action<CSharpSyntaxWalker, UnaryPatternSyntaxWrapper>>(WrappedType, "VisitUnaryPattern");

        public static void VisitUnaryPattern(this CSharpSyntaxWalker wrappedInstance, UnaryPatternSyntaxWrapper node) =>
            VisitUnaryPatternAccessor(wrappedInstance, node);

        /// <summary>
        /// Accessor for "VisitUnionDeclaration". Its creation follows the same rule as all the
        /// others: the CreateMethod call runs once during type initialization, and a failure here
        /// stops the whole class from initializing.
        /// </summary>
        private static readonly Action<CSharpSyntaxWalker, UnionDeclarationSyntaxWrapper> VisitUnionDeclarationAccessor =
            AccessorFactory.CreateMethod<Action<CSharpSyntaxWalker, UnionDeclarationSyntaxWrapper>>(WrappedType, "VisitUnionDeclaration");

        /// <summary>
        /// Forwards a union declaration wrapper. As in every forwarder, the result is void and no
        /// extra step runs before or after the delegate.
        /// </summary>
        public static void VisitUnionDeclaration(this CSharpSyntaxWalker wrappedInstance, UnionDeclarationSyntaxWrapper node) =>
            VisitUnionDeclarationAccessor(wrappedInstance, node);

        private static readonly Action<CSharpSyntaxWalker, UnsafeExpressionSyntaxWrapper> VisitUnsafeExpressionAccessor =
            AccessorFactory.CreateMethod<Action<CSharpSyntaxWalker, UnsafeExpressionSyntaxWrapper>>(WrappedType, "VisitUnsafeExpression");

        public static void VisitUnsafeExpression(this CSharpSyntaxWalker wrappedInstance, UnsafeExpressionSyntaxWrapper node) =>
            VisitUnsafeExpressionAccessor(wrappedInstance, node);

        private static readonly Action<CSharpSyntaxWalker, VarPatternSyntaxWrapper> VisitVarPatternAccessor =
            AccessorFactory.CreateMethod<Action<CSharpSyntaxWalker, VarPatternSyntaxWrapper>>(WrappedType, "VisitVarPattern");

        public static void VisitVarPattern(this CSharpSyntaxWalker wrappedInstance, VarPatternSyntaxWrapper node) =>
            VisitVarPatternAccessor(wrappedInstance, node);

        private static readonly Action<CSharpSyntaxWalker, WhenClauseSyntaxWrapper> VisitWhenClauseAccessor =
            AccessorFactory.CreateMethod<Action<CSharpSyntaxWalker, WhenClauseSyntaxWrapper>>(WrappedType, "VisitWhenClause");

        public static void VisitWhenClause(this CSharpSyntaxWalker wrappedInstance, WhenClauseSyntaxWrapper node) =>
            VisitWhenClauseAccessor(wrappedInstance, node);

        private static readonly Action<CSharpSyntaxWalker, WithElementSyntaxWrapper> VisitWithElementAccessor =
            AccessorFactory.CreateMethod<Action<CSharpSyntaxWalker, WithElementSyntaxWrapper>>(WrappedType, "VisitWithElement");

        public static void VisitWithElement(this CSharpSyntaxWalker wrappedInstance, WithElementSyntaxWrapper node) =>
            VisitWithElementAccessor(wrappedInstance, node);

        /// <summary>
        /// The last accessor in the class, so its initializer runs last during type initialization.
        /// It runs only after every CreateMethod call above has returned without throwing.
        /// </summary>
        private static readonly Action<CSharpSyntaxWalker, WithExpressionSyntaxWrapper> VisitWithExpressionAccessor =
            AccessorFactory.CreateMethod<Action<CSharpSyntaxWalker, WithExpressionSyntaxWrapper>>(WrappedType, "VisitWithExpression");

        /// <summary>
        /// Forwards a with-expression wrapper, the final pair. A new pair placed after this one
        /// would be initialized last but would otherwise behave the same as those above.
        /// </summary>
        public static void VisitWithExpression(this CSharpSyntaxWalker wrappedInstance, WithExpressionSyntaxWrapper node) =>
            VisitWithExpressionAccessor(wrappedInstance, node);
    }
}
