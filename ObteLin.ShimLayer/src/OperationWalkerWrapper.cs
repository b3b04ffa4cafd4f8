/*
 * Wraps an object of Roslyn's Microsoft.CodeAnalysis.Operations.OperationWalker type, found
 * through TypeRegister from its name, so callers can drive that walker through a typed struct
 * without referencing the type directly. The first time the struct is used, its type initializer
 * resolves the wrapped type once and then binds one delegate to each walker member, looking each
 * member up by its name. Each public Visit method is a one-line forward that passes the wrapped
 * object and its own argument to the matching delegate. Wrappers around an object come only from
 * From or from the explicit conversion out of OperationVisitorWrapper, which check the object's
 * type and throw on a mismatch. Equality and hashing depend only on the wrapped object, so copies
 * that hold the same walker compare equal.
 */
using System;
using System.Collections.Concurrent;
using Microsoft.CodeAnalysis;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{
    /// <summary>
    /// A value type that holds a single reference. Copying the struct copies that reference, so
    /// every copy forwards to the same walker object and acts on whatever state that object keeps
    /// between visits.
    /// </summary>
    public struct OperationWalkerWrapper : IWrapper, IEquatable<OperationWalkerWrapper>
    {
        /// <summary>
        /// Full name of the wrapped Roslyn type. It feeds both the type lookup on the next line and
        /// the InvalidCastException message in From, so changing it changes both.
        /// </summary>
        private const string WrappedTypeName = "Microsoft.CodeAnalysis.Operations.OperationWalker";

        /// <summary>
        /// Must stay above every accessor field. C# runs static field initializers in textual
        /// order, so each CreateMethod call below reads this value only after it has been set. If
        /// this line moved below them, those calls would receive the field's null default instead
        /// of the type.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType(WrappedTypeName, null);
        /// <summary>
        /// Store of bool results keyed by Type, passed to TypeExtensions.CanWrap on every
        /// IsInstance call. It is static and concurrent, so a single dictionary is shared by all
        /// wrappers and all threads.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();

        /// <summary>
        /// Like every accessor field here, this is created once by the type initializer and then
        /// shared. If any CreateMethod call in these initializers throws, the runtime reports a
        /// TypeInitializationException on every later use of this struct's statics, not only on
        /// DefaultVisit. The delegate's first parameter receives the walker object and its second
        /// receives the argument.
        /// </summary>
        private static readonly Action<object, IOperation> DefaultVisitAccessor = AccessorFactory.CreateMethod<Action<object, IOperation>>(WrappedType, "DefaultVisit", Array.Empty<Type>());
        /// <summary>
        /// Visit and DefaultVisit are the only two accessors whose second parameter is the plain
        /// IOperation. Every accessor after these two takes a wrapper interface instead.
        /// </summary>
        private static readonly Action<object, IOperation> VisitAccessor = AccessorFactory.CreateMethod<Action<object, IOperation>>(WrappedType, "Visit", Array.Empty<Type>());
        /// <summary>
        /// The string is the member name looked up on WrappedType, so it alone decides what gets
        /// bound, not this field's name or the public method's name. The Action's second type
        /// argument must match the parameter type of the forwarding method, because that method
        /// passes its argument straight into the delegate. A mismatch fails at compile time.
        /// </summary>
        private static readonly Action<object, IAddressOfOperationWrapper> VisitAddressOfAccessor = AccessorFactory.CreateMethod<Action<object, IAddressOfOperationWrapper>>(WrappedType, "VisitAddressOf", Array.Empty<Type>());
        /// <summary>
        /// From here on, the fields run in ordinal order of the bound name. The public methods
        /// further down follow the same order, which makes it easy to pair each accessor with its
        /// forwarding method.
        /// </summary>
        private static readonly Action<object, IAnonymousFunctionOperationWrapper> VisitAnonymousFunctionAccessor = AccessorFactory.CreateMethod<Action<object, IAnonymousFunctionOperationWrapper>>(WrappedType, "VisitAnonymousFunction", Array.Empty<Type>());
        private static readonly Action<object, IAnonymousObjectCreationOperationWrapper> VisitAnonymousObjectCreationAccessor = AccessorFactory.CreateMethod<Action<object, IAnonymousObjectCreationOperationWrapper>>(WrappedType, "VisitAnonymousObjectCreation", Array.Empty<Type>());
        /// <summary>
        /// Each field pairs one bound name with one wrapper type. Adding a walker member means
        /// adding a field in its sorted place here and a forwarding method in the same place below.
        /// </summary>
        private static readonly Action<object, IArgumentOperationWrapper> VisitArgumentAccessor = AccessorFactory.CreateMethod<Action<object, IArgumentOperationWrapper>>(WrappedType, "VisitArgument", Array.Empty<Type>());
        private static readonly Action<object, IArrayCreationOperationWrapper> VisitArrayCreationAccessor = AccessorFactory.CreateMethod<Action<object, IArrayCreationOperationWrapper>>(WrappedType, "VisitArrayCreation", Array.Empty<Type>());
        private static readonly Action<object, IArrayElementReferenceOperationWrapper> VisitArrayElementReferenceAccessor = AccessorFactory.CreateMethod<Action<object, IArrayElementReferenceOperationWrapper>>(WrappedType, "VisitArrayElementReference", Array.Empty<Type>());
        private static readonly Action<object, IArrayInitializerOperationWrapper> VisitArrayInitializerAccessor = AccessorFactory.CreateMethod<Action<object, IArrayInitializerOperationWrapper>>(WrappedType, "VisitArrayInitializer", Array.Empty<Type>());
        private static readonly Action<object, IAttributeOperationWrapper> VisitAttributeAccessor = AccessorFactory.CreateMethod<Action<object, IAttributeOperationWrapper>>(WrappedType, "VisitAttribute", Array.Empty<Type>());
        private static readonly Action<object, IAwaitOperationWrapper> VisitAwaitAccessor = AccessorFactory.CreateMethod<Action<object, IAwaitOperationWrapper>>(WrappedType, "VisitAwait", Array.Empty<Type>());
        /// <summary>
        /// The bound name says Operator while the wrapper type says Operation. The same split
        /// recurs for VisitUnaryOperator and VisitTupleBinaryOperator, so deriving one name from
        /// the other mechanically would miss these three members.
        /// </summary>
        private static readonly Action<object, IBinaryOperationWrapper> VisitBinaryOperatorAccessor = AccessorFactory.CreateMethod<Action<object, IBinaryOperationWrapper>>(WrappedType, "VisitBinaryOperator", Array.Empty<Type>());
        private static readonly Action<object, IBinaryPatternOperationWrapper> VisitBinaryPatternAccessor = AccessorFactory.CreateMethod<Action<object, IBinaryPatternOperationWrapper>>(WrappedType, "VisitBinaryPattern", Array.Empty<Type>());
        /// <summary>
        /// VisitBlock, VisitBranch and the other statement-level accessors bind exactly like the
        /// expression ones. Only the name string and the wrapper type differ between fields.
        /// </summary>
        private static readonly Action<object, IBlockOperationWrapper> VisitBlockAccessor = AccessorFactory.CreateMethod<Action<object, IBlockOperationWrapper>>(WrappedType, "VisitBlock", Array.Empty<Type>());
        private static readonly Action<object, IBranchOperationWrapper> VisitBranchAccessor = AccessorFactory.CreateMethod<Action<object, IBranchOperationWrapper>>(WrappedType, "VisitBranch", Array.Empty<Type>());
        private static readonly Action<object, ICatchClauseOperationWrapper> VisitCatchClauseAccessor = AccessorFactory.CreateMethod<Action<object, ICatchClauseOperationWrapper>>(WrappedType, "VisitCatchClause", Array.Empty<Type>());
        private static readonly Action<object, ICaughtExceptionOperationWrapper> VisitCaughtExceptionAccessor = AccessorFactory.CreateMethod<Action<object, ICaughtExceptionOperationWrapper>>(WrappedType, "VisitCaughtException", Array.Empty<Type>());
        private static readonly Action<object, ICoalesceOperationWrapper> VisitCoalesceAccessor = AccessorFactory.CreateMethod<Action<object, ICoalesceOperationWrapper>>(WrappedType, "VisitCoalesce", Array.Empty<Type>());
        private static readonly Action<object, ICoalesceAssignmentOperationWrapper> VisitCoalesceAssignmentAccessor = AccessorFactory.CreateMethod<Action<object, ICoalesceAssignmentOperationWrapper>>(WrappedType, "VisitCoalesceAssignment", Array.Empty<Type>());
        /// <summary>
        /// This accessor is still bound during type initialization, even though its forwarding
        /// method below carries Obsolete with error set. The lookup runs on first use of the struct
        /// whether or not any caller can reach the method.
        /// </summary>
        private static readonly Action<object, ICollectionElementInitializerOperationWrapper> VisitCollectionElementInitializerAccessor = AccessorFactory.CreateMethod<Action<object, ICollectionElementInitializerOperationWrapper>>(WrappedType, "VisitCollectionElementInitializer", Array.Empty<Type>());
        /// <summary>
        /// Collection expressions get two separate bindings. This one serves the expression itself
        /// and the next line serves its elements placeholder, each with its own wrapper type.
        /// </summary>
        private static readonly Action<object, ICollectionExpressionOperationWrapper> VisitCollectionExpressionAccessor = AccessorFactory.CreateMethod<Action<object, ICollectionExpressionOperationWrapper>>(WrappedType, "VisitCollectionExpression", Array.Empty<Type>());
        private static readonly Action<object, ICollectionExpressionElementsPlaceholderOperationWrapper> VisitCollectionExpressionElementsPlaceholderAccessor = AccessorFactory.CreateMethod<Action<object, ICollectionExpressionElementsPlaceholderOperationWrapper>>(WrappedType, "VisitCollectionExpressionElementsPlaceholder", Array.Empty<Type>());
        private static readonly Action<object, ICompoundAssignmentOperationWrapper> VisitCompoundAssignmentAccessor = AccessorFactory.CreateMethod<Action<object, ICompoundAssignmentOperationWrapper>>(WrappedType, "VisitCompoundAssignment", Array.Empty<Type>());
        private static readonly Action<object, IConditionalOperationWrapper> VisitConditionalAccessor = AccessorFactory.CreateMethod<Action<object, IConditionalOperationWrapper>>(WrappedType, "VisitConditional", Array.Empty<Type>());
        private static readonly Action<object, IConditionalAccessOperationWrapper> VisitConditionalAccessAccessor = AccessorFactory.CreateMethod<Action<object, IConditionalAccessOperationWrapper>>(WrappedType, "VisitConditionalAccess", Array.Empty<Type>());
        private static readonly Action<object, IConditionalAccessInstanceOperationWrapper> VisitConditionalAccessInstanceAccessor = AccessorFactory.CreateMethod<Action<object, IConditionalAccessInstanceOperationWrapper>>(WrappedType, "VisitConditionalAccessInstance", Array.Empty<Type>());
        private static readonly Action<object, IConstantPatternOperationWrapper> VisitConstantPatternAccessor = AccessorFactory.CreateMethod<Action<object, IConstantPatternOperationWrapper>>(WrappedType, "VisitConstantPattern", Array.Empty<Type>());
        /// <summary>
        /// Unlike most bound names, this one keeps the Operation suffix. The same is true for
        /// VisitDiscardOperation, VisitMethodBodyOperation and VisitRangeOperation, so those
        /// strings have to stay spelled this way.
        /// </summary>
        private static readonly Action<object, IConstructorBodyOperationWrapper> VisitConstructorBodyOperationAccessor = AccessorFactory.CreateMethod<Action<object, IConstructorBodyOperationWrapper>>(WrappedType, "VisitConstructorBodyOperation", Array.Empty<Type>());
        private static readonly Action<object, IConversionOperationWrapper> VisitConversionAccessor = AccessorFactory.CreateMethod<Action<object, IConversionOperationWrapper>>(WrappedType, "VisitConversion", Array.Empty<Type>());
        private static readonly Action<object, IDeclarationExpressionOperationWrapper> VisitDeclarationExpressionAccessor = AccessorFactory.CreateMethod<Action<object, IDeclarationExpressionOperationWrapper>>(WrappedType, "VisitDeclarationExpression", Array.Empty<Type>());
        private static readonly Action<object, IDeclarationPatternOperationWrapper> VisitDeclarationPatternAccessor = AccessorFactory.CreateMethod<Action<object, IDeclarationPatternOperationWrapper>>(WrappedType, "VisitDeclarationPattern", Array.Empty<Type>());
        private static readonly Action<object, IDeconstructionAssignmentOperationWrapper> VisitDeconstructionAssignmentAccessor = AccessorFactory.CreateMethod<Action<object, IDeconstructionAssignmentOperationWrapper>>(WrappedType, "VisitDeconstructionAssignment", Array.Empty<Type>());
        private static readonly Action<object, IDefaultCaseClauseOperationWrapper> VisitDefaultCaseClauseAccessor = AccessorFactory.CreateMethod<Action<object, IDefaultCaseClauseOperationWrapper>>(WrappedType, "VisitDefaultCaseClause", Array.Empty<Type>());
        private static readonly Action<object, IDefaultValueOperationWrapper> VisitDefaultValueAccessor = AccessorFactory.CreateMethod<Action<object, IDefaultValueOperationWrapper>>(WrappedType, "VisitDefaultValue", Array.Empty<Type>());
        private static readonly Action<object, IDelegateCreationOperationWrapper> VisitDelegateCreationAccessor = AccessorFactory.CreateMethod<Action<object, IDelegateCreationOperationWrapper>>(WrappedType, "VisitDelegateCreation", Array.Empty<Type>());
        /// <summary>
        /// Two discard bindings sit side by side. This one takes IDiscardOperationWrapper and the
        /// next takes IDiscardPatternOperationWrapper, so the two delegates cannot be swapped.
        /// </summary>
        private static readonly Action<object, IDiscardOperationWrapper> VisitDiscardOperationAccessor = AccessorFactory.CreateMethod<Action<object, IDiscardOperationWrapper>>(WrappedType, "VisitDiscardOperation", Array.Empty<Type>());
        private static readonly Action<object, IDiscardPatternOperationWrapper> VisitDiscardPatternAccessor = AccessorFactory.CreateMethod<Action<object, IDiscardPatternOperationWrapper>>(WrappedType, "VisitDiscardPattern", Array.Empty<Type>());
        private static readonly Action<object, IDynamicIndexerAccessOperationWrapper> VisitDynamicIndexerAccessAccessor = AccessorFactory.CreateMethod<Action<object, IDynamicIndexerAccessOperationWrapper>>(WrappedType, "VisitDynamicIndexerAccess", Array.Empty<Type>());
        private static readonly Action<object, IDynamicInvocationOperationWrapper> VisitDynamicInvocationAccessor = AccessorFactory.CreateMethod<Action<object, IDynamicInvocationOperationWrapper>>(WrappedType, "VisitDynamicInvocation", Array.Empty<Type>());
        private static readonly Action<object, IDynamicMemberReferenceOperationWrapper> VisitDynamicMemberReferenceAccessor = AccessorFactory.CreateMethod<Action<object, IDynamicMemberReferenceOperationWrapper>>(WrappedType, "VisitDynamicMemberReference", Array.Empty<Type>());
        private static readonly Action<object, IDynamicObjectCreationOperationWrapper> VisitDynamicObjectCreationAccessor = AccessorFactory.CreateMethod<Action<object, IDynamicObjectCreationOperationWrapper>>(WrappedType, "VisitDynamicObjectCreation", Array.Empty<Type>());
        /// <summary>
        /// VisitEmpty and VisitEnd are neighbours only because of the sort order. They bind
        /// unrelated members with unrelated wrapper types.
        /// </summary>
        private static readonly Action<object, IEmptyOperationWrapper> VisitEmptyAccessor = AccessorFactory.CreateMethod<Action<object, IEmptyOperationWrapper>>(WrappedType, "VisitEmpty", Array.Empty<Type>());
        private static readonly Action<object, IEndOperationWrapper> VisitEndAccessor = AccessorFactory.CreateMethod<Action<object, IEndOperationWrapper>>(WrappedType, "VisitEnd", Array.Empty<Type>());
        private static readonly Action<object, IEventAssignmentOperationWrapper> VisitEventAssignmentAccessor = AccessorFactory.CreateMethod<Action<object, IEventAssignmentOperationWrapper>>(WrappedType, "VisitEventAssignment", Array.Empty<Type>());
        private static readonly Action<object, IEventReferenceOperationWrapper> VisitEventReferenceAccessor = AccessorFactory.CreateMethod<Action<object, IEventReferenceOperationWrapper>>(WrappedType, "VisitEventReference", Array.Empty<Type>());
        private static readonly Action<object, IExpressionStatementOperationWrapper> VisitExpressionStatementAccessor = AccessorFactory.CreateMethod<Action<object, IExpressionStatementOperationWrapper>>(WrappedType, "VisitExpressionStatement", Array.Empty<Type>());
        private static readonly Action<object, IFieldInitializerOperationWrapper> VisitFieldInitializerAccessor = AccessorFactory.CreateMethod<Action<object, IFieldInitializerOperationWrapper>>(WrappedType, "VisitFieldInitializer", Array.Empty<Type>());
        private static readonly Action<object, IFieldReferenceOperationWrapper> VisitFieldReferenceAccessor = AccessorFactory.CreateMethod<Action<object, IFieldReferenceOperationWrapper>>(WrappedType, "VisitFieldReference", Array.Empty<Type>());
        private static readonly Action<object, IFlowAnonymousFunctionOperationWrapper> VisitFlowAnonymousFunctionAccessor = AccessorFactory.CreateMethod<Action<object, IFlowAnonymousFunctionOperationWrapper>>(WrappedType, "VisitFlowAnonymousFunction", Array.Empty<Type>());
        /// <summary>
        /// The flow capture pair binds two members: one for the capture and one for a reference to
        /// it. Each has its own wrapper type.
        /// </summary>
        private static readonly Action<object, IFlowCaptureOperationWrapper> VisitFlowCaptureAccessor = AccessorFactory.CreateMethod<Action<object, IFlowCaptureOperationWrapper>>(WrappedType, "VisitFlowCapture", Array.Empty<Type>());
        private static readonly Action<object, IFlowCaptureReferenceOperationWrapper> VisitFlowCaptureReferenceAccessor = AccessorFactory.CreateMethod<Action<object, IFlowCaptureReferenceOperationWrapper>>(WrappedType, "VisitFlowCaptureReference", Array.Empty<Type>());
        private static readonly Action<object, IForEachLoopOperationWrapper> VisitForEachLoopAccessor = AccessorFactory.CreateMethod<Action<object, IForEachLoopOperationWrapper>>(WrappedType, "VisitForEachLoop", Array.Empty<Type>());
        private static readonly Action<object, IForLoopOperationWrapper> VisitForLoopAccessor = AccessorFactory.CreateMethod<Action<object, IForLoopOperationWrapper>>(WrappedType, "VisitForLoop", Array.Empty<Type>());
        private static readonly Action<object, IForToLoopOperationWrapper> VisitForToLoopAccessor = AccessorFactory.CreateMethod<Action<object, IForToLoopOperationWrapper>>(WrappedType, "VisitForToLoop", Array.Empty<Type>());
        private static readonly Action<object, IFunctionPointerInvocationOperationWrapper> VisitFunctionPointerInvocationAccessor = AccessorFactory.CreateMethod<Action<object, IFunctionPointerInvocationOperationWrapper>>(WrappedType, "VisitFunctionPointerInvocation", Array.Empty<Type>());
        private static readonly Action<object, IImplicitIndexerReferenceOperationWrapper> VisitImplicitIndexerReferenceAccessor = AccessorFactory.CreateMethod<Action<object, IImplicitIndexerReferenceOperationWrapper>>(WrappedType, "VisitImplicitIndexerReference", Array.Empty<Type>());
        private static readonly Action<object, IIncrementOrDecrementOperationWrapper> VisitIncrementOrDecrementAccessor = AccessorFactory.CreateMethod<Action<object, IIncrementOrDecrementOperationWrapper>>(WrappedType, "VisitIncrementOrDecrement", Array.Empty<Type>());
        private static readonly Action<object, IInlineArrayAccessOperationWrapper> VisitInlineArrayAccessAccessor = AccessorFactory.CreateMethod<Action<object, IInlineArrayAccessOperationWrapper>>(WrappedType, "VisitInlineArrayAccess", Array.Empty<Type>());
        private static readonly Action<object, IInstanceReferenceOperationWrapper> VisitInstanceReferenceAccessor = AccessorFactory.CreateMethod<Action<object, IInstanceReferenceOperationWrapper>>(WrappedType, "VisitInstanceReference", Array.Empty<Type>());
        private static readonly Action<object, IInterpolatedStringOperationWrapper> VisitInterpolatedStringAccessor = AccessorFactory.CreateMethod<Action<object, IInterpolatedStringOperationWrapper>>(WrappedType, "VisitInterpolatedString", Array.Empty<Type>());
        private static readonly Action<object, IInterpolatedStringAdditionOperationWrapper> VisitInterpolatedStringAdditionAccessor = AccessorFactory.CreateMethod<Action<object, IInterpolatedStringAdditionOperationWrapper>>(WrappedType, "VisitInterpolatedStringAddition", Array.Empty<Type>());
        private static readonly Action<object, IInterpolatedStringAppendOperationWrapper> VisitInterpolatedStringAppendAccessor = AccessorFactory.CreateMethod<Action<object, IInterpolatedStringAppendOperationWrapper>>(WrappedType, "VisitInterpolatedStringAppend", Array.Empty<Type>());
        /// <summary>
        /// This is the longest of the interpolated string bindings. A typo in any of these strings
        /// is not caught by the compiler, because the member is found by name only when
        /// CreateMethod runs.
        /// </summary>
        private static readonly Action<object, IInterpolatedStringHandlerArgumentPlaceholderOperationWrapper> VisitInterpolatedStringHandlerArgumentPlaceholderAccessor = AccessorFactory.CreateMethod<Action<object, IInterpolatedStringHandlerArgumentPlaceholderOperationWrapper>>(WrappedType, "VisitInterpolatedStringHandlerArgumentPlaceholder", Array.Empty<Type>());
        private static readonly Action<object, IInterpolatedStringHandlerCreationOperationWrapper> VisitInterpolatedStringHandlerCreationAccessor = AccessorFactory.CreateMethod<Action<object, IInterpolatedStringHandlerCreationOperationWrapper>>(WrappedType, "VisitInterpolatedStringHandlerCreation", Array.Empty<Type>());
        private static readonly Action<object, IInterpolatedStringTextOperationWrapper> VisitInterpolatedStringTextAccessor = AccessorFactory.CreateMethod<Action<object, IInterpolatedStringTextOperationWrapper>>(WrappedType, "VisitInterpolatedStringText", Array.Empty<Type>());
        private static readonly Action<object, IInterpolationOperationWrapper> VisitInterpolationAccessor = AccessorFactory.CreateMethod<Action<object, IInterpolationOperationWrapper>>(WrappedType, "VisitInterpolation", Array.Empty<Type>());
        private static readonly Action<object, IInvalidOperationWrapper> VisitInvalidAccessor = AccessorFactory.CreateMethod<Action<object, IInvalidOperationWrapper>>(WrappedType, "VisitInvalid", Array.Empty<Type>());
        /// <summary>
        /// Delegate for VisitInvocation. It is one of the two members that the Obsolete message on
        /// VisitCollectionElementInitializer names as replacements.
        /// </summary>
        private static readonly Action<object, IInvocationOperationWrapper> VisitInvocationAccessor = AccessorFactory.CreateMethod<Action<object, IInvocationOperationWrapper>>(WrappedType, "VisitInvocation", Array.Empty<Type>());
        private static readonly Action<object, IIsNullOperationWrapper> VisitIsNullAccessor = AccessorFactory.CreateMethod<Action<object, IIsNullOperationWrapper>>(WrappedType, "VisitIsNull", Array.Empty<Type>());
        private static readonly Action<object, IIsPatternOperationWrapper> VisitIsPatternAccessor = AccessorFactory.CreateMethod<Action<object, IIsPatternOperationWrapper>>(WrappedType, "VisitIsPattern", Array.Empty<Type>());
        private static readonly Action<object, IIsTypeOperationWrapper> VisitIsTypeAccessor = AccessorFactory.CreateMethod<Action<object, IIsTypeOperationWrapper>>(WrappedType, "VisitIsType", Array.Empty<Type>());
        private static readonly Action<object, ILabeledOperationWrapper> VisitLabeledAccessor = AccessorFactory.CreateMethod<Action<object, ILabeledOperationWrapper>>(WrappedType, "VisitLabeled", Array.Empty<Type>());
        private static readonly Action<object, IListPatternOperationWrapper> VisitListPatternAccessor = AccessorFactory.CreateMethod<Action<object, IListPatternOperationWrapper>>(WrappedType, "VisitListPattern", Array.Empty<Type>());
        private static readonly Action<object, ILiteralOperationWrapper> VisitLiteralAccessor = AccessorFactory.CreateMethod<Action<object, ILiteralOperationWrapper>>(WrappedType, "VisitLiteral", Array.Empty<Type>());
        private static readonly Action<object, ILocalFunctionOperationWrapper> VisitLocalFunctionAccessor = AccessorFactory.CreateMethod<Action<object, ILocalFunctionOperationWrapper>>(WrappedType, "VisitLocalFunction", Array.Empty<Type>());
        private static readonly Action<object, ILocalReferenceOperationWrapper> VisitLocalReferenceAccessor = AccessorFactory.CreateMethod<Action<object, ILocalReferenceOperationWrapper>>(WrappedType, "VisitLocalReference", Array.Empty<Type>());
        private static readonly Action<object, ILockOperationWrapper> VisitLockAccessor = AccessorFactory.CreateMethod<Action<object, ILockOperationWrapper>>(WrappedType, "VisitLock", Array.Empty<Type>());
        private static readonly Action<object, IMemberInitializerOperationWrapper> VisitMemberInitializerAccessor = AccessorFactory.CreateMethod<Action<object, IMemberInitializerOperationWrapper>>(WrappedType, "VisitMemberInitializer", Array.Empty<Type>());
        /// <summary>
        /// The method body binding keeps the Operation suffix, like the constructor body binding
        /// above it.
        /// </summary>
        private static readonly Action<object, IMethodBodyOperationWrapper> VisitMethodBodyOperationAccessor = AccessorFactory.CreateMethod<Action<object, IMethodBodyOperationWrapper>>(WrappedType, "VisitMethodBodyOperation", Array.Empty<Type>());
        private static readonly Action<object, IMethodReferenceOperationWrapper> VisitMethodReferenceAccessor = AccessorFactory.CreateMethod<Action<object, IMethodReferenceOperationWrapper>>(WrappedType, "VisitMethodReference", Array.Empty<Type>());
        private static readonly Action<object, INameOfOperationWrapper> VisitNameOfAccessor = AccessorFactory.CreateMethod<Action<object, INameOfOperationWrapper>>(WrappedType, "VisitNameOf", Array.Empty<Type>());
        private static readonly Action<object, INegatedPatternOperationWrapper> VisitNegatedPatternAccessor = AccessorFactory.CreateMethod<Action<object, INegatedPatternOperationWrapper>>(WrappedType, "VisitNegatedPattern", Array.Empty<Type>());
        private static readonly Action<object, IObjectCreationOperationWrapper> VisitObjectCreationAccessor = AccessorFactory.CreateMethod<Action<object, IObjectCreationOperationWrapper>>(WrappedType, "VisitObjectCreation", Array.Empty<Type>());
        private static readonly Action<object, IObjectOrCollectionInitializerOperationWrapper> VisitObjectOrCollectionInitializerAccessor = AccessorFactory.CreateMethod<Action<object, IObjectOrCollectionInitializerOperationWrapper>>(WrappedType, "VisitObjectOrCollectionInitializer", Array.Empty<Type>());
        private static readonly Action<object, IOmittedArgumentOperationWrapper> VisitOmittedArgumentAccessor = AccessorFactory.CreateMethod<Action<object, IOmittedArgumentOperationWrapper>>(WrappedType, "VisitOmittedArgument", Array.Empty<Type>());
        private static readonly Action<object, IParameterInitializerOperationWrapper> VisitParameterInitializerAccessor = AccessorFactory.CreateMethod<Action<object, IParameterInitializerOperationWrapper>>(WrappedType, "VisitParameterInitializer", Array.Empty<Type>());
        private static readonly Action<object, IParameterReferenceOperationWrapper> VisitParameterReferenceAccessor = AccessorFactory.CreateMethod<Action<object, IParameterReferenceOperationWrapper>>(WrappedType, "VisitParameterReference", Array.Empty<Type>());
        private static readonly Action<object, IParenthesizedOperationWrapper> VisitParenthesizedAccessor = AccessorFactory.CreateMethod<Action<object, IParenthesizedOperationWrapper>>(WrappedType, "VisitParenthesized", Array.Empty<Type>());
        private static readonly Action<object, IPatternCaseClauseOperationWrapper> VisitPatternCaseClauseAccessor = AccessorFactory.CreateMethod<Action<object, IPatternCaseClauseOperationWrapper>>(WrappedType, "VisitPatternCaseClause", Array.Empty<Type>());
        private static readonly Action<object, IPropertyInitializerOperationWrapper> VisitPropertyInitializerAccessor = AccessorFactory.CreateMethod<Action<object, IPropertyInitializerOperationWrapper>>(WrappedType, "VisitPropertyInitializer", Array.Empty<Type>());
        private static readonly Action<object, IPropertyReferenceOperationWrapper> VisitPropertyReferenceAccessor = AccessorFactory.CreateMethod<Action<object, IPropertyReferenceOperationWrapper>>(WrappedType, "VisitPropertyReference", Array.Empty<Type>());
        private static readonly Action<object, IPropertySubpatternOperationWrapper> VisitPropertySubpatternAccessor = AccessorFactory.CreateMethod<Action<object, IPropertySubpatternOperationWrapper>>(WrappedType, "VisitPropertySubpattern", Array.Empty<Type>());
        private static readonly Action<object, IRaiseEventOperationWrapper> VisitRaiseEventAccessor = AccessorFactory.CreateMethod<Action<object, IRaiseEventOperationWrapper>>(WrappedType, "VisitRaiseEvent", Array.Empty<Type>());
        private static readonly Action<object, IRangeCaseClauseOperationWrapper> VisitRangeCaseClauseAccessor = AccessorFactory.CreateMethod<Action<object, IRangeCaseClauseOperationWrapper>>(WrappedType, "VisitRangeCaseClause", Array.Empty<Type>());
        /// <summary>
        /// VisitRangeOperation keeps the Operation suffix. That sets it apart from the case clause
        /// binding just above it, VisitRangeCaseClause, which has no suffix.
        /// </summary>
        private static readonly Action<object, IRangeOperationWrapper> VisitRangeOperationAccessor = AccessorFactory.CreateMethod<Action<object, IRangeOperationWrapper>>(WrappedType, "VisitRangeOperation", Array.Empty<Type>());
        /// <summary>
        /// Because the order is ordinal, ReDim and ReDimClause come before RecursivePattern:
        /// uppercase D (0x44) sorts before lowercase c (0x63). The forwarding methods below keep
        /// the same order.
        /// </summary>
        private static readonly Action<object, IReDimOperationWrapper> VisitReDimAccessor = AccessorFactory.CreateMethod<Action<object, IReDimOperationWrapper>>(WrappedType, "VisitReDim", Array.Empty<Type>());
        private static readonly Action<object, IReDimClauseOperationWrapper> VisitReDimClauseAccessor = AccessorFactory.CreateMethod<Action<object, IReDimClauseOperationWrapper>>(WrappedType, "VisitReDimClause", Array.Empty<Type>());
        private static readonly Action<object, IRecursivePatternOperationWrapper> VisitRecursivePatternAccessor = AccessorFactory.CreateMethod<Action<object, IRecursivePatternOperationWrapper>>(WrappedType, "VisitRecursivePattern", Array.Empty<Type>());
        private static readonly Action<object, IRelationalCaseClauseOperationWrapper> VisitRelationalCaseClauseAccessor = AccessorFactory.CreateMethod<Action<object, IRelationalCaseClauseOperationWrapper>>(WrappedType, "VisitRelationalCaseClause", Array.Empty<Type>());
        private static readonly Action<object, IRelationalPatternOperationWrapper> VisitRelationalPatternAccessor = AccessorFactory.CreateMethod<Action<object, IRelationalPatternOperationWrapper>>(WrappedType, "VisitRelationalPattern", Array.Empty<Type>());
        private static readonly Action<object, IReturnOperationWrapper> VisitReturnAccessor = AccessorFactory.CreateMethod<Action<object, IReturnOperationWrapper>>(WrappedType, "VisitReturn", Array.Empty<Type>());
        private static readonly Action<object, ISimpleAssignmentOperationWrapper> VisitSimpleAssignmentAccessor = AccessorFactory.CreateMethod<Action<object, ISimpleAssignmentOperationWrapper>>(WrappedType, "VisitSimpleAssignment", Array.Empty<Type>());
        private static readonly Action<object, ISingleValueCaseClauseOperationWrapper> VisitSingleValueCaseClauseAccessor = AccessorFactory.CreateMethod<Action<object, ISingleValueCaseClauseOperationWrapper>>(WrappedType, "VisitSingleValueCaseClause", Array.Empty<Type>());
        private static readonly Action<object, ISizeOfOperationWrapper> VisitSizeOfAccessor = AccessorFactory.CreateMethod<Action<object, ISizeOfOperationWrapper>>(WrappedType, "VisitSizeOf", Array.Empty<Type>());
        private static readonly Action<object, ISlicePatternOperationWrapper> VisitSlicePatternAccessor = AccessorFactory.CreateMethod<Action<object, ISlicePatternOperationWrapper>>(WrappedType, "VisitSlicePattern", Array.Empty<Type>());
        private static readonly Action<object, ISpreadOperationWrapper> VisitSpreadAccessor = AccessorFactory.CreateMethod<Action<object, ISpreadOperationWrapper>>(WrappedType, "VisitSpread", Array.Empty<Type>());
        private static readonly Action<object, IStaticLocalInitializationSemaphoreOperationWrapper> VisitStaticLocalInitializationSemaphoreAccessor = AccessorFactory.CreateMethod<Action<object, IStaticLocalInitializationSemaphoreOperationWrapper>>(WrappedType, "VisitStaticLocalInitializationSemaphore", Array.Empty<Type>());
        private static readonly Action<object, IStopOperationWrapper> VisitStopAccessor = AccessorFactory.CreateMethod<Action<object, IStopOperationWrapper>>(WrappedType, "VisitStop", Array.Empty<Type>());
        private static readonly Action<object, ISwitchOperationWrapper> VisitSwitchAccessor = AccessorFactory.CreateMethod<Action<object, ISwitchOperationWrapper>>(WrappedType, "VisitSwitch", Array.Empty<Type>());
        private static readonly Action<object, ISwitchCaseOperationWrapper> VisitSwitchCaseAccessor = AccessorFactory.CreateMethod<Action<object, ISwitchCaseOperationWrapper>>(WrappedType, "VisitSwitchCase", Array.Empty<Type>());
        private static readonly Action<object, ISwitchExpressionOperationWrapper> VisitSwitchExpressionAccessor = AccessorFactory.CreateMethod<Action<object, ISwitchExpressionOperationWrapper>>(WrappedType, "VisitSwitchExpression", Array.Empty<Type>());
        private static readonly Action<object, ISwitchExpressionArmOperationWrapper> VisitSwitchExpressionArmAccessor = AccessorFactory.CreateMethod<Action<object, ISwitchExpressionArmOperationWrapper>>(WrappedType, "VisitSwitchExpressionArm", Array.Empty<Type>());
        private static readonly Action<object, IThrowOperationWrapper> VisitThrowAccessor = AccessorFactory.CreateMethod<Action<object, IThrowOperationWrapper>>(WrappedType, "VisitThrow", Array.Empty<Type>());
        private static readonly Action<object, ITranslatedQueryOperationWrapper> VisitTranslatedQueryAccessor = AccessorFactory.CreateMethod<Action<object, ITranslatedQueryOperationWrapper>>(WrappedType, "VisitTranslatedQuery", Array.Empty<Type>());
        private static readonly Action<object, ITryOperationWrapper> VisitTryAccessor = AccessorFactory.CreateMethod<Action<object, ITryOperationWrapper>>(WrappedType, "VisitTry", Array.Empty<Type>());
        private static readonly Action<object, ITupleOperationWrapper> VisitTupleAccessor = AccessorFactory.CreateMethod<Action<object, ITupleOperationWrapper>>(WrappedType, "VisitTuple", Array.Empty<Type>());
        /// <summary>
        /// The tuple comparison binding ends in Operator while its wrapper type ends in Operation,
        /// matching the binary and unary cases.
        /// </summary>
        private static readonly Action<object, ITupleBinaryOperationWrapper> VisitTupleBinaryOperatorAccessor = AccessorFactory.CreateMethod<Action<object, ITupleBinaryOperationWrapper>>(WrappedType, "VisitTupleBinaryOperator", Array.Empty<Type>());
        private static readonly Action<object, ITypeOfOperationWrapper> VisitTypeOfAccessor = AccessorFactory.CreateMethod<Action<object, ITypeOfOperationWrapper>>(WrappedType, "VisitTypeOf", Array.Empty<Type>());
        private static readonly Action<object, ITypeParameterObjectCreationOperationWrapper> VisitTypeParameterObjectCreationAccessor = AccessorFactory.CreateMethod<Action<object, ITypeParameterObjectCreationOperationWrapper>>(WrappedType, "VisitTypeParameterObjectCreation", Array.Empty<Type>());
        private static readonly Action<object, ITypePatternOperationWrapper> VisitTypePatternAccessor = AccessorFactory.CreateMethod<Action<object, ITypePatternOperationWrapper>>(WrappedType, "VisitTypePattern", Array.Empty<Type>());
        private static readonly Action<object, IUnaryOperationWrapper> VisitUnaryOperatorAccessor = AccessorFactory.CreateMethod<Action<object, IUnaryOperationWrapper>>(WrappedType, "VisitUnaryOperator", Array.Empty<Type>());
        private static readonly Action<object, IUsingOperationWrapper> VisitUsingAccessor = AccessorFactory.CreateMethod<Action<object, IUsingOperationWrapper>>(WrappedType, "VisitUsing", Array.Empty<Type>());
        private static readonly Action<object, IUsingDeclarationOperationWrapper> VisitUsingDeclarationAccessor = AccessorFactory.CreateMethod<Action<object, IUsingDeclarationOperationWrapper>>(WrappedType, "VisitUsingDeclaration", Array.Empty<Type>());
        private static readonly Action<object, IUtf8StringOperationWrapper> VisitUtf8StringAccessor = AccessorFactory.CreateMethod<Action<object, IUtf8StringOperationWrapper>>(WrappedType, "VisitUtf8String", Array.Empty<Type>());
        private static readonly Action<object, IVariableDeclarationOperationWrapper> VisitVariableDeclarationAccessor = AccessorFactory.CreateMethod<Action<object, IVariableDeclarationOperationWrapper>>(WrappedType, "VisitVariableDeclaration", Array.Empty<Type>());
        private static readonly Action<object, IVariableDeclarationGroupOperationWrapper> VisitVariableDeclarationGroupAccessor = AccessorFactory.CreateMethod<Action<object, IVariableDeclarationGroupOperationWrapper>>(WrappedType, "VisitVariableDeclarationGroup", Array.Empty<Type>());
        private static readonly Action<object, IVariableDeclaratorOperationWrapper> VisitVariableDeclaratorAccessor = AccessorFactory.CreateMethod<Action<object, IVariableDeclaratorOperationWrapper>>(WrappedType, "VisitVariableDeclarator", Array.Empty<Type>());
        private static readonly Action<object, IVariableInitializerOperationWrapper> VisitVariableInitializerAccessor = AccessorFactory.CreateMethod<Action<object, IVariableInitializerOperationWrapper>>(WrappedType, "VisitVariableInitializer", Array.Empty<Type>());
        private static readonly Action<object, IWhileLoopOperationWrapper> VisitWhileLoopAccessor = AccessorFactory.CreateMethod<Action<object, IWhileLoopOperationWrapper>>(WrappedType, "VisitWhileLoop", Array.Empty<Type>());
        /// <summary>
        /// This is the last accessor. Every forwarding method reads one of these static fields,
        /// which triggers the whole type initializer, so all bindings above are complete before any
        /// delegate is invoked.
        /// </summary>
        private static readonly Action<object, IWithOperationWrapper> VisitWithAccessor = AccessorFactory.CreateMethod<Action<object, IWithOperationWrapper>>(WrappedType, "VisitWith", Array.Empty<Type>());

        /// <summary>
        /// The only instance field: the walker object itself, typed as object because the wrapped
        /// type is known only at run time. It is null for default(OperationWalkerWrapper) and for
        /// the result of From(null).
        /// </summary>
        private readonly object wrappedInstance;

        /// <summary>
        /// Performs no check of its own. From calls it only after IsInstance passes, so any wrapper
        /// around a non-null object holds something CanWrap accepted for WrappedType.
        /// </summary>
        private OperationWalkerWrapper(object wrappedInstance) =>
            this.wrappedInstance = wrappedInstance;

        /// <summary>
        /// Exposes the stored walker. Each forwarding method below reads it here and hands it to
        /// its accessor as the target.
        /// </summary>
        public object WrappedInstance => wrappedInstance;

        /// <summary>
        /// Explicit interface copy of the same value, so code that holds this struct as a boxed
        /// IWrapper sees the same object. Equals(object) reads this member on the other side to
        /// compare across different wrapper types.
        /// </summary>
        object IWrapper.WrappedInstance => wrappedInstance;

        /// <summary>
        /// Gives three outcomes: null returns default, an object that IsInstance accepts returns a
        /// wrapper around it, and anything else throws. Example: From(walker) wraps walker, while
        /// From("text") throws InvalidCastException with a message naming System.String.
        /// </summary>
        public static OperationWalkerWrapper From(object instance)
        {
            // Null is not an error here. The result is default, whose WrappedInstance is null and
            // which compares equal to any other default wrapper.
            if (instance == null)
            {
                return default;
            }
            // The type is checked before construction, so a wrapper is never built around an
            // object of the wrong type.
            if (IsInstance(instance))
            {
                return new OperationWalkerWrapper(instance);
            }
            // Reached only for non-null input, so GetType always has an object to call. The
            // message names the runtime type and WrappedTypeName, for example Cannot cast
            // 'System.String' to 'Microsoft.CodeAnalysis.Operations.OperationWalker'.
            throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to '{WrappedTypeName}'");
        }

        /// <summary>
        /// Hands the type test to TypeExtensions.CanWrap, passing the resolved type and this
        /// struct's cache. From relies on the answer to decide between wrapping the object and
        /// throwing.
        /// </summary>
        public static bool IsInstance(object instance) =>
            TypeExtensions.CanWrap(WrappedType, CanWrapCache, instance);

        /// <summary>
        /// Up-conversion that passes the same walker object to OperationVisitorWrapper.From. Both
        /// wrappers then refer to one underlying instance, and Equals(object) between them compares
        /// that instance.
        /// </summary>
        public static implicit operator OperationVisitorWrapper(OperationWalkerWrapper up) =>
            OperationVisitorWrapper.From(up.WrappedInstance);

        /// <summary>
        /// Down-conversion that goes through From and so keeps From's rules: a null inner object
        /// gives default, and an object that is not a walker throws InvalidCastException. It is
        /// explicit because that throw can happen, whereas the implicit direction starts from an
        /// object already checked as a walker.
        /// </summary>
        public static explicit operator OperationWalkerWrapper(OperationVisitorWrapper down) =>
            From(down.WrappedInstance);

        /// <summary>
        /// Compares the wrapped objects with object.Equals, which treats two nulls as equal and
        /// otherwise defers to the walker's own Equals. Example: two results of From(w) are equal,
        /// and default == default is true. From(w1) == From(w2) is false unless w1.Equals(w2)
        /// holds.
        /// </summary>
        public static bool operator ==(OperationWalkerWrapper left, OperationWalkerWrapper right) =>
            object.Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// The exact negation of ==, so the two operators never disagree.
        /// </summary>
        public static bool operator !=(OperationWalkerWrapper left, OperationWalkerWrapper right) =>
            !object.Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// Returns 0 for a default wrapper and the walker's own hash otherwise. A wrapper and the
        /// raw walker it holds therefore hash alike, which matches Equals(object) treating them as
        /// equal.
        /// </summary>
        public override int GetHashCode() =>
            wrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// Accepts three shapes of obj. Any IWrapper is compared by its WrappedInstance, so this
        /// wrapper equals any IWrapper around the same walker. Otherwise obj is compared directly,
        /// so Equals(w) is true for the wrapped walker w itself. A null obj matches only a default
        /// wrapper, because object.Equals(null, null) is true. The == operator accepts only
        /// OperationWalkerWrapper values, so the raw-object match is available through this method
        /// alone.
        /// </summary>
        public override bool Equals(object obj) =>
            (obj is IWrapper other && object.Equals(wrappedInstance, other.WrappedInstance)) || object.Equals(wrappedInstance, obj);

        /// <summary>
        /// Typed overload for IEquatable that takes the struct directly. EqualityComparer and
        /// generic collections can then compare wrappers without boxing, and they get the same
        /// answer as ==.
        /// </summary>
        public bool Equals(OperationWalkerWrapper other) =>
            object.Equals(wrappedInstance, other.wrappedInstance);

        /// <summary>
        /// Forwards to the walker's DefaultVisit through its accessor, with the walker object as
        /// the target and the operation passed unchanged. Every method below follows this pattern
        /// and differs only in the accessor and the parameter type.
        /// </summary>
        public void DefaultVisit(IOperation operation) =>
            DefaultVisitAccessor(WrappedInstance, operation);

        /// <summary>
        /// Takes a plain IOperation, as DefaultVisit does. All later methods take wrapper
        /// interfaces, so a caller holding a raw IOperation starts here. On a default wrapper the
        /// target passed along is null, and what happens then is up to the accessor.
        /// </summary>
        public void Visit(IOperation operation) =>
            VisitAccessor(WrappedInstance, operation);

        /// <summary>
        /// The parameter reaches the accessor as the wrapper interface itself. This struct does no
        /// unwrapping of its own, so any conversion the call needs is part of the delegate
        /// CreateMethod built.
        /// </summary>
        public void VisitAddressOf(IAddressOfOperationWrapper operation) =>
            VisitAddressOfAccessor(WrappedInstance, operation);

        /// <summary>
        /// Any state the wrapped walker keeps between calls lives on that object. Copies of this
        /// struct that call these methods all act on that same state.
        /// </summary>
        public void VisitAnonymousFunction(IAnonymousFunctionOperationWrapper operation) =>
            VisitAnonymousFunctionAccessor(WrappedInstance, operation);

        public void VisitAnonymousObjectCreation(IAnonymousObjectCreationOperationWrapper operation) =>
            VisitAnonymousObjectCreationAccessor(WrappedInstance, operation);

        public void VisitArgument(IArgumentOperationWrapper operation) =>
            VisitArgumentAccessor(WrappedInstance, operation);

        public void VisitArrayCreation(IArrayCreationOperationWrapper operation) =>
            VisitArrayCreationAccessor(WrappedInstance, operation);

        public void VisitArrayElementReference(IArrayElementReferenceOperationWrapper operation) =>
            VisitArrayElementReferenceAccessor(WrappedInstance, operation);

        public void VisitArrayInitializer(IArrayInitializerOperationWrapper operation) =>
            VisitArrayInitializerAccessor(WrappedInstance, operation);

        public void VisitAttribute(IAttributeOperationWrapper operation) =>
            VisitAttributeAccessor(WrappedInstance, operation);

        public void VisitAwait(IAwaitOperationWrapper operation) =>
            VisitAwaitAccessor(WrappedInstance, operation);

        /// <summary>
        /// The method name ends in Operator while its parameter type ends in Operation. The bound
        /// name in VisitBinaryOperatorAccessor follows the method name, not the type name.
        /// </summary>
        public void VisitBinaryOperator(IBinaryOperationWrapper operation) =>
            VisitBinaryOperatorAccessor(WrappedInstance, operation);

        public void VisitBinaryPattern(IBinaryPatternOperationWrapper operation) =>
            VisitBinaryPatternAccessor(WrappedInstance, operation);

        /// <summary>
        /// Statement-level entries such as VisitBlock and VisitBranch forward the same way as the
        /// expression entries. Neither kind adds logic in this struct.
        /// </summary>
        public void VisitBlock(IBlockOperationWrapper operation) =>
            VisitBlockAccessor(WrappedInstance, operation);

        public void VisitBranch(IBranchOperationWrapper operation) =>
            VisitBranchAccessor(WrappedInstance, operation);

        public void VisitCatchClause(ICatchClauseOperationWrapper operation) =>
            VisitCatchClauseAccessor(WrappedInstance, operation);

        public void VisitCaughtException(ICaughtExceptionOperationWrapper operation) =>
            VisitCaughtExceptionAccessor(WrappedInstance, operation);

        public void VisitCoalesce(ICoalesceOperationWrapper operation) =>
            VisitCoalesceAccessor(WrappedInstance, operation);

        public void VisitCoalesceAssignment(ICoalesceAssignmentOperationWrapper operation) =>
            VisitCoalesceAssignmentAccessor(WrappedInstance, operation);

        /// <summary>
        /// Setting error to true turns any call to this method in compiled code into a compile
        /// error, while the method and its accessor stay in place. Its replacements are reached
        /// through VisitInvocation and VisitDynamicInvocation.
        /// </summary>
        [System.Obsolete("ICollectionElementInitializerOperation has been replaced with IInvocationOperation and IDynamicInvocationOperation", error: true)]
        public void VisitCollectionElementInitializer(ICollectionElementInitializerOperationWrapper operation) =>
            VisitCollectionElementInitializerAccessor(WrappedInstance, operation);

        /// <summary>
        /// Collection expressions have two entries: this one for the expression and the next for
        /// its elements placeholder. Each goes through its own accessor.
        /// </summary>
        public void VisitCollectionExpression(ICollectionExpressionOperationWrapper operation) =>
            VisitCollectionExpressionAccessor(WrappedInstance, operation);

        public void VisitCollectionExpressionElementsPlaceholder(ICollectionExpressionElementsPlaceholderOperationWrapper operation) =>
            VisitCollectionExpressionElementsPlaceholderAccessor(WrappedInstance, operation);

        public void VisitCompoundAssignment(ICompoundAssignmentOperationWrapper operation) =>
            VisitCompoundAssignmentAccessor(WrappedInstance, operation);

        public void VisitConditional(IConditionalOperationWrapper operation) =>
            VisitConditionalAccessor(WrappedInstance, operation);

        public void VisitConditionalAccess(IConditionalAccessOperationWrapper operation) =>
            VisitConditionalAccessAccessor(WrappedInstance, operation);

        public void VisitConditionalAccessInstance(IConditionalAccessInstanceOperationWrapper operation) =>
            VisitConditionalAccessInstanceAccessor(WrappedInstance, operation);

        public void VisitConstantPattern(IConstantPatternOperationWrapper operation) =>
            VisitConstantPatternAccessor(WrappedInstance, operation);

        /// <summary>
        /// Keeps the Operation suffix in both the method name and the bound name, unlike
        /// VisitConversion right after it.
        /// </summary>
        public void VisitConstructorBodyOperation(IConstructorBodyOperationWrapper operation) =>
            VisitConstructorBodyOperationAccessor(WrappedInstance, operation);

        public void VisitConversion(IConversionOperationWrapper operation) =>
            VisitConversionAccessor(WrappedInstance, operation);

        public void VisitDeclarationExpression(IDeclarationExpressionOperationWrapper operation) =>
            VisitDeclarationExpressionAccessor(WrappedInstance, operation);

        public void VisitDeclarationPattern(IDeclarationPatternOperationWrapper operation) =>
            VisitDeclarationPatternAccessor(WrappedInstance, operation);

        public void VisitDeconstructionAssignment(IDeconstructionAssignmentOperationWrapper operation) =>
            VisitDeconstructionAssignmentAccessor(WrappedInstance, operation);

        public void VisitDefaultCaseClause(IDefaultCaseClauseOperationWrapper operation) =>
            VisitDefaultCaseClauseAccessor(WrappedInstance, operation);

        public void VisitDefaultValue(IDefaultValueOperationWrapper operation) =>
            VisitDefaultValueAccessor(WrappedInstance, operation);

        public void VisitDelegateCreation(IDelegateCreationOperationWrapper operation) =>
            VisitDelegateCreationAccessor(WrappedInstance, operation);

        /// <summary>
        /// Separate from VisitDiscardPattern below: it has a different name, a different wrapper
        /// type and a different accessor.
        /// </summary>
        public void VisitDiscardOperation(IDiscardOperationWrapper operation) =>
            VisitDiscardOperationAccessor(WrappedInstance, operation);

        public void VisitDiscardPattern(IDiscardPatternOperationWrapper operation) =>
            VisitDiscardPatternAccessor(WrappedInstance, operation);

        public void VisitDynamicIndexerAccess(IDynamicIndexerAccessOperationWrapper operation) =>
            VisitDynamicIndexerAccessAccessor(WrappedInstance, operation);

        /// <summary>
        /// One of the two entries the Obsolete message on VisitCollectionElementInitializer points
        /// callers to, alongside VisitInvocation.
        /// </summary>
        public void VisitDynamicInvocation(IDynamicInvocationOperationWrapper operation) =>
            VisitDynamicInvocationAccessor(WrappedInstance, operation);

        public void VisitDynamicMemberReference(IDynamicMemberReferenceOperationWrapper operation) =>
            VisitDynamicMemberReferenceAccessor(WrappedInstance, operation);

        public void VisitDynamicObjectCreation(IDynamicObjectCreationOperationWrapper operation) =>
            VisitDynamicObjectCreationAccessor(WrappedInstance, operation);

        public void VisitEmpty(IEmptyOperationWrapper operation) =>
            VisitEmptyAccessor(WrappedInstance, operation);

        public void VisitEnd(IEndOperationWrapper operation) =>
            VisitEndAccessor(WrappedInstance, operation);

        public void VisitEventAssignment(IEventAssignmentOperationWrapper operation) =>
            VisitEventAssignmentAccessor(WrappedInstance, operation);

        public void VisitEventReference(IEventReferenceOperationWrapper operation) =>
            VisitEventReferenceAccessor(WrappedInstance, operation);

        public void VisitExpressionStatement(IExpressionStatementOperationWrapper operation) =>
            VisitExpressionStatementAccessor(WrappedInstance, operation);

        public void VisitFieldInitializer(IFieldInitializerOperationWrapper operation) =>
            VisitFieldInitializerAccessor(WrappedInstance, operation);

        public void VisitFieldReference(IFieldReferenceOperationWrapper operation) =>
            VisitFieldReferenceAccessor(WrappedInstance, operation);

        public void VisitFlowAnonymousFunction(IFlowAnonymousFunctionOperationWrapper operation) =>
            VisitFlowAnonymousFunctionAccessor(WrappedInstance, operation);

        /// <summary>
        /// The flow capture and flow capture reference entries are a pair, each forwarding through
        /// its own accessor with its own wrapper type.
        /// </summary>
        public void VisitFlowCapture(IFlowCaptureOperationWrapper operation) =>
            VisitFlowCaptureAccessor(WrappedInstance, operation);

        public void VisitFlowCaptureReference(IFlowCaptureReferenceOperationWrapper operation) =>
            VisitFlowCaptureReferenceAccessor(WrappedInstance, operation);

        public void VisitForEachLoop(IForEachLoopOperationWrapper operation) =>
            VisitForEachLoopAccessor(WrappedInstance, operation);

        public void VisitForLoop(IForLoopOperationWrapper operation) =>
            VisitForLoopAccessor(WrappedInstance, operation);

        public void VisitForToLoop(IForToLoopOperationWrapper operation) =>
            VisitForToLoopAccessor(WrappedInstance, operation);

        public void VisitFunctionPointerInvocation(IFunctionPointerInvocationOperationWrapper operation) =>
            VisitFunctionPointerInvocationAccessor(WrappedInstance, operation);

        public void VisitImplicitIndexerReference(IImplicitIndexerReferenceOperationWrapper operation) =>
            VisitImplicitIndexerReferenceAccessor(WrappedInstance, operation);

        public void VisitIncrementOrDecrement(IIncrementOrDecrementOperationWrapper operation) =>
            VisitIncrementOrDecrementAccessor(WrappedInstance, operation);

        public void VisitInlineArrayAccess(IInlineArrayAccessOperationWrapper operation) =>
            VisitInlineArrayAccessAccessor(WrappedInstance, operation);

        public void VisitInstanceReference(IInstanceReferenceOperationWrapper operation) =>
            VisitInstanceReferenceAccessor(WrappedInstance, operation);

        public void VisitInterpolatedString(IInterpolatedStringOperationWrapper operation) =>
            VisitInterpolatedStringAccessor(WrappedInstance, operation);

        public void VisitInterpolatedStringAddition(IInterpolatedStringAdditionOperationWrapper operation) =>
            VisitInterpolatedStringAdditionAccessor(WrappedInstance, operation);

        public void VisitInterpolatedStringAppend(IInterpolatedStringAppendOperationWrapper operation) =>
            VisitInterpolatedStringAppendAccessor(WrappedInstance, operation);

        /// <summary>
        /// The interpolated string handler entries, placeholder here and creation next, follow the
        /// same ordinal sort as their accessor fields.
        /// </summary>
        public void VisitInterpolatedStringHandlerArgumentPlaceholder(IInterpolatedStringHandlerArgumentPlaceholderOperationWrapper operation) =>
            VisitInterpolatedStringHandlerArgumentPlaceholderAccessor(WrappedInstance, operation);

        public void VisitInterpolatedStringHandlerCreation(IInterpolatedStringHandlerCreationOperationWrapper operation) =>
            VisitInterpolatedStringHandlerCreationAccessor(WrappedInstance, operation);

        public void VisitInterpolatedStringText(IInterpolatedStringTextOperationWrapper operation) =>
            VisitInterpolatedStringTextAccessor(WrappedInstance, operation);

        public void VisitInterpolation(IInterpolationOperationWrapper operation) =>
            VisitInterpolationAccessor(WrappedInstance, operation);

        public void VisitInvalid(IInvalidOperationWrapper operation) =>
            VisitInvalidAccessor(WrappedInstance, operation);

        /// <summary>
        /// The other replacement named by the Obsolete message, so calls that would have gone to
        /// VisitCollectionElementInitializer are routed here or to VisitDynamicInvocation.
        /// </summary>
        public void VisitInvocation(IInvocationOperationWrapper operation) =>
            VisitInvocationAccessor(WrappedInstance, operation);

        public void VisitIsNull(IIsNullOperationWrapper operation) =>
            VisitIsNullAccessor(WrappedInstance, operation);

        public void VisitIsPattern(IIsPatternOperationWrapper operation) =>
            VisitIsPatternAccessor(WrappedInstance, operation);

        public void VisitIsType(IIsTypeOperationWrapper operation) =>
            VisitIsTypeAccessor(WrappedInstance, operation);

        public void VisitLabeled(ILabeledOperationWrapper operation) =>
            VisitLabeledAccessor(WrappedInstance, operation);

        public void VisitListPattern(IListPatternOperationWrapper operation) =>
            VisitListPatternAccessor(WrappedInstance, operation);

        public void VisitLiteral(ILiteralOperationWrapper operation) =>
            VisitLiteralAccessor(WrappedInstance, operation);

        public void VisitLocalFunction(ILocalFunctionOperationWrapper operation) =>
            VisitLocalFunctionAccessor(WrappedInstance, operation);

        public void VisitLocalReference(ILocalReferenceOperationWrapper operation) =>
            VisitLocalReferenceAccessor(WrappedInstance, operation);

        public void VisitLock(ILockOperationWrapper operation) =>
            VisitLockAccessor(WrappedInstance, operation);

        public void VisitMemberInitializer(IMemberInitializerOperationWrapper operation) =>
            VisitMemberInitializerAccessor(WrappedInstance, operation);

        /// <summary>
        /// Like VisitConstructorBodyOperation, this keeps the Operation suffix in its name and in
        /// its bound string.
        /// </summary>
        public void VisitMethodBodyOperation(IMethodBodyOperationWrapper operation) =>
            VisitMethodBodyOperationAccessor(WrappedInstance, operation);

        public void VisitMethodReference(IMethodReferenceOperationWrapper operation) =>
            VisitMethodReferenceAccessor(WrappedInstance, operation);

        public void VisitNameOf(INameOfOperationWrapper operation) =>
            VisitNameOfAccessor(WrappedInstance, operation);

        public void VisitNegatedPattern(INegatedPatternOperationWrapper operation) =>
            VisitNegatedPatternAccessor(WrappedInstance, operation);

        public void VisitObjectCreation(IObjectCreationOperationWrapper operation) =>
            VisitObjectCreationAccessor(WrappedInstance, operation);

        public void VisitObjectOrCollectionInitializer(IObjectOrCollectionInitializerOperationWrapper operation) =>
            VisitObjectOrCollectionInitializerAccessor(WrappedInstance, operation);

        public void VisitOmittedArgument(IOmittedArgumentOperationWrapper operation) =>
            VisitOmittedArgumentAccessor(WrappedInstance, operation);

        public void VisitParameterInitializer(IParameterInitializerOperationWrapper operation) =>
            VisitParameterInitializerAccessor(WrappedInstance, operation);

        public void VisitParameterReference(IParameterReferenceOperationWrapper operation) =>
            VisitParameterReferenceAccessor(WrappedInstance, operation);

        public void VisitParenthesized(IParenthesizedOperationWrapper operation) =>
            VisitParenthesizedAccessor(WrappedInstance, operation);

        public void VisitPatternCaseClause(IPatternCaseClauseOperationWrapper operation) =>
            VisitPatternCaseClauseAccessor(WrappedInstance, operation);

        public void VisitPropertyInitializer(IPropertyInitializerOperationWrapper operation) =>
            VisitPropertyInitializerAccessor(WrappedInstance, operation);

        public void VisitPropertyReference(IPropertyReferenceOperationWrapper operation) =>
            VisitPropertyReferenceAccessor(WrappedInstance, operation);

        public void VisitPropertySubpattern(IPropertySubpatternOperationWrapper operation) =>
            VisitPropertySubpatternAccessor(WrappedInstance, operation);

        public void VisitRaiseEvent(IRaiseEventOperationWrapper operation) =>
            VisitRaiseEventAccessor(WrappedInstance, operation);

        public void VisitRangeCaseClause(IRangeCaseClauseOperationWrapper operation) =>
            VisitRangeCaseClauseAccessor(WrappedInstance, operation);

        /// <summary>
        /// Keeps the Operation suffix, which distinguishes it from VisitRangeCaseClause just above.
        /// </summary>
        public void VisitRangeOperation(IRangeOperationWrapper operation) =>
            VisitRangeOperationAccessor(WrappedInstance, operation);

        /// <summary>
        /// Placed before VisitRecursivePattern by ordinal order, because uppercase D sorts before
        /// lowercase c. The accessor fields follow the same order.
        /// </summary>
        public void VisitReDim(IReDimOperationWrapper operation) =>
            VisitReDimAccessor(WrappedInstance, operation);

        public void VisitReDimClause(IReDimClauseOperationWrapper operation) =>
            VisitReDimClauseAccessor(WrappedInstance, operation);

        public void VisitRecursivePattern(IRecursivePatternOperationWrapper operation) =>
            VisitRecursivePatternAccessor(WrappedInstance, operation);

        public void VisitRelationalCaseClause(IRelationalCaseClauseOperationWrapper operation) =>
            VisitRelationalCaseClauseAccessor(WrappedInstance, operation);

        public void VisitRelationalPattern(IRelationalPatternOperationWrapper operation) =>
            VisitRelationalPatternAccessor(WrappedInstance, operation);

        public void VisitReturn(IReturnOperationWrapper operation) =>
            VisitReturnAccessor(WrappedInstance, operation);

        public void VisitSimpleAssignment(ISimpleAssignmentOperationWrapper operation) =>
            VisitSimpleAssignmentAccessor(WrappedInstance, operation);

        public void VisitSingleValueCaseClause(ISingleValueCaseClauseOperationWrapper operation) =>
            VisitSingleValueCaseClauseAccessor(WrappedInstance, operation);

        public void VisitSizeOf(ISizeOfOperationWrapper operation) =>
            VisitSizeOfAccessor(WrappedInstance, operation);

        public void VisitSlicePattern(ISlicePatternOperationWrapper operation) =>
            VisitSlicePatternAccessor(WrappedInstance, operation);

        public void VisitSpread(ISpreadOperationWrapper operation) =>
            VisitSpreadAccessor(WrappedInstance, operation);

        public void VisitStaticLocalInitializationSemaphore(IStaticLocalInitializationSemaphoreOperationWrapper operation) =>
            VisitStaticLocalInitializationSemaphoreAccessor(WrappedInstance, operation);

        public void VisitStop(IStopOperationWrapper operation) =>
            VisitStopAccessor(WrappedInstance, operation);

        public void VisitSwitch(ISwitchOperationWrapper operation) =>
            VisitSwitchAccessor(WrappedInstance, operation);

        public void VisitSwitchCase(ISwitchCaseOperationWrapper operation) =>
            VisitSwitchCaseAccessor(WrappedInstance, operation);

        public void VisitSwitchExpression(ISwitchExpressionOperationWrapper operation) =>
            VisitSwitchExpressionAccessor(WrappedInstance, operation);

        public void VisitSwitchExpressionArm(ISwitchExpressionArmOperationWrapper operation) =>
            VisitSwitchExpressionArmAccessor(WrappedInstance, operation);

        public void VisitThrow(IThrowOperationWrapper operation) =>
            VisitThrowAccessor(WrappedInstance, operation);

        public void VisitTranslatedQuery(ITranslatedQueryOperationWrapper operation) =>
            VisitTranslatedQueryAccessor(WrappedInstance, operation);

        public void VisitTry(ITryOperationWrapper operation) =>
            VisitTryAccessor(WrappedInstance, operation);

        public void VisitTuple(ITupleOperationWrapper operation) =>
            VisitTupleAccessor(WrappedInstance, operation);

        /// <summary>
        /// A third Operator-named entry whose parameter type ends in Operation, alongside
        /// VisitBinaryOperator and VisitUnaryOperator.
        /// </summary>
        public void VisitTupleBinaryOperator(ITupleBinaryOperationWrapper operation) =>
            VisitTupleBinaryOperatorAccessor(WrappedInstance, operation);

        public void VisitTypeOf(ITypeOfOperationWrapper operation) =>
            VisitTypeOfAccessor(WrappedInstance, operation);

        public void VisitTypeParameterObjectCreation(ITypeParameterObjectCreationOperationWrapper operation) =>
            VisitTypeParameterObjectCreationAccessor(WrappedInstance, operation);

        public void VisitTypePattern(ITypePatternOperationWrapper operation) =>
            VisitTypePatternAccessor(WrappedInstance, operation);

        /// <summary>
        /// Ends in Operator while the parameter type ends in Operation. The accessor was bound
        /// under the method's spelling.
        /// </summary>
        public void VisitUnaryOperator(IUnaryOperationWrapper operation) =>
            VisitUnaryOperatorAccessor(WrappedInstance, operation);

        public void VisitUsing(IUsingOperationWrapper operation) =>
            VisitUsingAccessor(WrappedInstance, operation);

        public void VisitUsingDeclaration(IUsingDeclarationOperationWrapper operation) =>
            VisitUsingDeclarationAccessor(WrappedInstance, operation);

        public void VisitUtf8String(IUtf8StringOperationWrapper operation) =>
            VisitUtf8StringAccessor(WrappedInstance, operation);

        /// <summary>
        /// The first of four variable declaration entries: declaration, group, declarator and
        /// initializer. Each takes a distinct wrapper type and forwards through its own accessor.
        /// </summary>
        public void VisitVariableDeclaration(IVariableDeclarationOperationWrapper operation) =>
            VisitVariableDeclarationAccessor(WrappedInstance, operation);

        public void VisitVariableDeclarationGroup(IVariableDeclarationGroupOperationWrapper operation) =>
            VisitVariableDeclarationGroupAccessor(WrappedInstance, operation);

        public void VisitVariableDeclarator(IVariableDeclaratorOperationWrapper operation) =>
            VisitVariableDeclaratorAccessor(WrappedInstance, operation);

        public void VisitVariableInitializer(IVariableInitializerOperationWrapper operation) =>
            VisitVariableInitializerAccessor(WrappedInstance, operation);

        public void VisitWhileLoop(IWhileLoopOperationWrapper operation) =>
            VisitWhileLoopAccessor(WrappedInstance, operation);

        /// <summary>
        /// The last forward in the struct. Adding a new walker member means adding a method here in
        /// sorted order together with a matching accessor field above.
        /// </summary>
        public void VisitWith(IWithOperationWrapper operation) =>
            VisitWithAccessor(WrappedInstance, operation);
    }
}
