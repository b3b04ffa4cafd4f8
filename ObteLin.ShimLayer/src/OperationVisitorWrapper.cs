/*
 * Wraps an object whose runtime type is resolved by name as
 * Microsoft.CodeAnalysis.Operations.OperationVisitor, and calls that object's visit methods
 * through delegates instead of direct calls. During static initialization, one accessor delegate
 * per visit method is built from WrappedType, so WrappedType must be set before any of them. Each
 * public method then passes the stored visitor and its own argument to the matching accessor. A
 * wrapper comes only from From, which returns a default wrapper for null, wraps objects that pass
 * IsInstance, and throws InvalidCastException for anything else. Equality and hashing depend only
 * on the wrapped object.
 */
using System;
using System.Collections.Concurrent;
using Microsoft.CodeAnalysis;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{
    /// <summary>
    /// A readonly struct with one reference field, so copying it copies only that reference and
    /// every copy reaches the same visitor object; any state the visitor keeps is shared by all
    /// copies. Implementing IEquatable&lt;OperationVisitorWrapper&gt; gives a typed Equals, so
    /// comparing two wrappers through generic code does not box them.
    /// </summary>
    public readonly struct OperationVisitorWrapper : IWrapper, IEquatable<OperationVisitorWrapper>
    {
        /// <summary>
        /// Set once during static initialization. C# runs static field initializers in the order
        /// they appear, so this field must stay above every accessor field below; if it were moved
        /// lower, those accessors would be built with a null type. The same full type name is
        /// written again as a literal in the exception message in From, so the two must change
        /// together.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.OperationVisitor");
        /// <summary>
        /// Shared by every IsInstance call on every thread; ConcurrentDictionary allows concurrent
        /// reads and writes without an outside lock. It is keyed by Type and holds a bool, which is
        /// the shape CanWrap takes as its cache argument.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();

        /// <summary>
        /// The visitor that every method forwards to. It is null in a default wrapper, including
        /// the one From returns for null input. Otherwise it has passed IsInstance, because the
        /// constructor is private and From is its only caller in this struct.
        /// </summary>
        private readonly object wrappedInstance;
        /// <summary>
        /// Each accessor is an Action taking the visitor as object plus the visit argument, built
        /// once by AccessorFactory.CreateMethod from WrappedType and a method-name string. The
        /// lookup uses that string, not the name of the C# method that calls the accessor, so
        /// renaming a forwarding method leaves its target unchanged, while editing the string
        /// changes it. Every accessor receives the same cached empty Type array from Array.Empty.
        /// If CreateMethod throws for any field, the runtime raises TypeInitializationException and
        /// the struct cannot be used in that AppDomain.
        /// </summary>
        private static readonly Action<object, Microsoft.CodeAnalysis.IOperation> DefaultVisitAccessor = AccessorFactory.CreateMethod<Action<object, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "DefaultVisit", Array.Empty<Type>());
        /// <summary>
        /// DefaultVisit and Visit are the only accessors whose second parameter is the Roslyn
        /// IOperation itself. Every accessor after them uses one of this library's wrapper types
        /// there, so the type argument of each Action differs from field to field as well as the
        /// name.
        /// </summary>
        private static readonly Action<object, Microsoft.CodeAnalysis.IOperation> VisitAccessor = AccessorFactory.CreateMethod<Action<object, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Visit", Array.Empty<Type>());
        /// <summary>
        /// From here to the end of the list, each field pairs one wrapper type with one method
        /// name. The forwarding method of the same name further down is the only member of this
        /// struct that reads it.
        /// </summary>
        private static readonly Action<object, IAddressOfOperationWrapper> VisitAddressOfAccessor = AccessorFactory.CreateMethod<Action<object, IAddressOfOperationWrapper>>(WrappedType, "VisitAddressOf", Array.Empty<Type>());
        private static readonly Action<object, IAnonymousFunctionOperationWrapper> VisitAnonymousFunctionAccessor = AccessorFactory.CreateMethod<Action<object, IAnonymousFunctionOperationWrapper>>(WrappedType, "VisitAnonymousFunction", Array.Empty<Type>());
        private static readonly Action<object, IAnonymousObjectCreationOperationWrapper> VisitAnonymousObjectCreationAccessor = AccessorFactory.CreateMethod<Action<object, IAnonymousObjectCreationOperationWrapper>>(WrappedType, "VisitAnonymousObjectCreation", Array.Empty<Type>());
        private static readonly Action<object, IArgumentOperationWrapper> VisitArgumentAccessor = AccessorFactory.CreateMethod<Action<object, IArgumentOperationWrapper>>(WrappedType, "VisitArgument", Array.Empty<Type>());
        private static readonly Action<object, IArrayCreationOperationWrapper> VisitArrayCreationAccessor = AccessorFactory.CreateMethod<Action<object, IArrayCreationOperationWrapper>>(WrappedType, "VisitArrayCreation", Array.Empty<Type>());
        private static readonly Action<object, IArrayElementReferenceOperationWrapper> VisitArrayElementReferenceAccessor = AccessorFactory.CreateMethod<Action<object, IArrayElementReferenceOperationWrapper>>(WrappedType, "VisitArrayElementReference", Array.Empty<Type>());
        private static readonly Action<object, IArrayInitializerOperationWrapper> VisitArrayInitializerAccessor = AccessorFactory.CreateMethod<Action<object, IArrayInitializerOperationWrapper>>(WrappedType, "VisitArrayInitializer", Array.Empty<Type>());
        private static readonly Action<object, IAttributeOperationWrapper> VisitAttributeAccessor = AccessorFactory.CreateMethod<Action<object, IAttributeOperationWrapper>>(WrappedType, "VisitAttribute", Array.Empty<Type>());
        private static readonly Action<object, IAwaitOperationWrapper> VisitAwaitAccessor = AccessorFactory.CreateMethod<Action<object, IAwaitOperationWrapper>>(WrappedType, "VisitAwait", Array.Empty<Type>());
        /// <summary>
        /// The looked-up name is VisitBinaryOperator, but the wrapper type is
        /// IBinaryOperationWrapper. The two do not share a stem, so a text search for one will not
        /// find the other.
        /// </summary>
        private static readonly Action<object, IBinaryOperationWrapper> VisitBinaryOperatorAccessor = AccessorFactory.CreateMethod<Action<object, IBinaryOperationWrapper>>(WrappedType, "VisitBinaryOperator", Array.Empty<Type>());
        private static readonly Action<object, IBinaryPatternOperationWrapper> VisitBinaryPatternAccessor = AccessorFactory.CreateMethod<Action<object, IBinaryPatternOperationWrapper>>(WrappedType, "VisitBinaryPattern", Array.Empty<Type>());
        private static readonly Action<object, IBlockOperationWrapper> VisitBlockAccessor = AccessorFactory.CreateMethod<Action<object, IBlockOperationWrapper>>(WrappedType, "VisitBlock", Array.Empty<Type>());
        private static readonly Action<object, IBranchOperationWrapper> VisitBranchAccessor = AccessorFactory.CreateMethod<Action<object, IBranchOperationWrapper>>(WrappedType, "VisitBranch", Array.Empty<Type>());
        private static readonly Action<object, ICatchClauseOperationWrapper> VisitCatchClauseAccessor = AccessorFactory.CreateMethod<Action<object, ICatchClauseOperationWrapper>>(WrappedType, "VisitCatchClause", Array.Empty<Type>());
        private static readonly Action<object, ICaughtExceptionOperationWrapper> VisitCaughtExceptionAccessor = AccessorFactory.CreateMethod<Action<object, ICaughtExceptionOperationWrapper>>(WrappedType, "VisitCaughtException", Array.Empty<Type>());
        private static readonly Action<object, ICoalesceOperationWrapper> VisitCoalesceAccessor = AccessorFactory.CreateMethod<Action<object, ICoalesceOperationWrapper>>(WrappedType, "VisitCoalesce", Array.Empty<Type>());
        private static readonly Action<object, ICoalesceAssignmentOperationWrapper> VisitCoalesceAssignmentAccessor = AccessorFactory.CreateMethod<Action<object, ICoalesceAssignmentOperationWrapper>>(WrappedType, "VisitCoalesceAssignment", Array.Empty<Type>());
        /// <summary>
        /// This accessor is built along with all the others even though its forwarding method is
        /// marked obsolete as an error. Its CreateMethod call, and any failure in it, therefore
        /// still happen during static initialization.
        /// </summary>
        private static readonly Action<object, ICollectionElementInitializerOperationWrapper> VisitCollectionElementInitializerAccessor = AccessorFactory.CreateMethod<Action<object, ICollectionElementInitializerOperationWrapper>>(WrappedType, "VisitCollectionElementInitializer", Array.Empty<Type>());
        private static readonly Action<object, ICollectionExpressionOperationWrapper> VisitCollectionExpressionAccessor = AccessorFactory.CreateMethod<Action<object, ICollectionExpressionOperationWrapper>>(WrappedType, "VisitCollectionExpression", Array.Empty<Type>());
        private static readonly Action<object, ICollectionExpressionElementsPlaceholderOperationWrapper> VisitCollectionExpressionElementsPlaceholderAccessor = AccessorFactory.CreateMethod<Action<object, ICollectionExpressionElementsPlaceholderOperationWrapper>>(WrappedType, "VisitCollectionExpressionElementsPlaceholder", Array.Empty<Type>());
        private static readonly Action<object, ICompoundAssignmentOperationWrapper> VisitCompoundAssignmentAccessor = AccessorFactory.CreateMethod<Action<object, ICompoundAssignmentOperationWrapper>>(WrappedType, "VisitCompoundAssignment", Array.Empty<Type>());
        private static readonly Action<object, IConditionalOperationWrapper> VisitConditionalAccessor = AccessorFactory.CreateMethod<Action<object, IConditionalOperationWrapper>>(WrappedType, "VisitConditional", Array.Empty<Type>());
        private static readonly Action<object, IConditionalAccessOperationWrapper> VisitConditionalAccessAccessor = AccessorFactory.CreateMethod<Action<object, IConditionalAccessOperationWrapper>>(WrappedType, "VisitConditionalAccess", Array.Empty<Type>());
        private static readonly Action<object, IConditionalAccessInstanceOperationWrapper> VisitConditionalAccessInstanceAccessor = AccessorFactory.CreateMethod<Action<object, IConditionalAccessInstanceOperationWrapper>>(WrappedType, "VisitConditionalAccessInstance", Array.Empty<Type>());
        private static readonly Action<object, IConstantPatternOperationWrapper> VisitConstantPatternAccessor = AccessorFactory.CreateMethod<Action<object, IConstantPatternOperationWrapper>>(WrappedType, "VisitConstantPattern", Array.Empty<Type>());
        /// <summary>
        /// This looked-up name keeps an Operation suffix, unlike most of its neighbours.
        /// VisitDiscardOperation, VisitMethodBodyOperation and VisitRangeOperation below do the
        /// same, so their strings must keep that suffix to match.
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
        /// VisitDiscardOperation and VisitDiscardPattern on the next line are separate lookups with
        /// separate wrapper types. A discard operation and a discard pattern therefore go to
        /// different visitor methods.
        /// </summary>
        private static readonly Action<object, IDiscardOperationWrapper> VisitDiscardOperationAccessor = AccessorFactory.CreateMethod<Action<object, IDiscardOperationWrapper>>(WrappedType, "VisitDiscardOperation", Array.Empty<Type>());
        private static readonly Action<object, IDiscardPatternOperationWrapper> VisitDiscardPatternAccessor = AccessorFactory.CreateMethod<Action<object, IDiscardPatternOperationWrapper>>(WrappedType, "VisitDiscardPattern", Array.Empty<Type>());
        private static readonly Action<object, IDynamicIndexerAccessOperationWrapper> VisitDynamicIndexerAccessAccessor = AccessorFactory.CreateMethod<Action<object, IDynamicIndexerAccessOperationWrapper>>(WrappedType, "VisitDynamicIndexerAccess", Array.Empty<Type>());
        private static readonly Action<object, IDynamicInvocationOperationWrapper> VisitDynamicInvocationAccessor = AccessorFactory.CreateMethod<Action<object, IDynamicInvocationOperationWrapper>>(WrappedType, "VisitDynamicInvocation", Array.Empty<Type>());
        private static readonly Action<object, IDynamicMemberReferenceOperationWrapper> VisitDynamicMemberReferenceAccessor = AccessorFactory.CreateMethod<Action<object, IDynamicMemberReferenceOperationWrapper>>(WrappedType, "VisitDynamicMemberReference", Array.Empty<Type>());
        private static readonly Action<object, IDynamicObjectCreationOperationWrapper> VisitDynamicObjectCreationAccessor = AccessorFactory.CreateMethod<Action<object, IDynamicObjectCreationOperationWrapper>>(WrappedType, "VisitDynamicObjectCreation", Array.Empty<Type>());
        private static readonly Action<object, IEmptyOperationWrapper> VisitEmptyAccessor = AccessorFactory.CreateMethod<Action<object, IEmptyOperationWrapper>>(WrappedType, "VisitEmpty", Array.Empty<Type>());
        private static readonly Action<object, IEndOperationWrapper> VisitEndAccessor = AccessorFactory.CreateMethod<Action<object, IEndOperationWrapper>>(WrappedType, "VisitEnd", Array.Empty<Type>());
        private static readonly Action<object, IEventAssignmentOperationWrapper> VisitEventAssignmentAccessor = AccessorFactory.CreateMethod<Action<object, IEventAssignmentOperationWrapper>>(WrappedType, "VisitEventAssignment", Array.Empty<Type>());
        private static readonly Action<object, IEventReferenceOperationWrapper> VisitEventReferenceAccessor = AccessorFactory.CreateMethod<Action<object, IEventReferenceOperationWrapper>>(WrappedType, "VisitEventReference", Array.Empty<Type>());
        private static readonly Action<object, IExpressionStatementOperationWrapper> VisitExpressionStatementAccessor = AccessorFactory.CreateMethod<Action<object, IExpressionStatementOperationWrapper>>(WrappedType, "VisitExpressionStatement", Array.Empty<Type>());
        private static readonly Action<object, IFieldInitializerOperationWrapper> VisitFieldInitializerAccessor = AccessorFactory.CreateMethod<Action<object, IFieldInitializerOperationWrapper>>(WrappedType, "VisitFieldInitializer", Array.Empty<Type>());
        private static readonly Action<object, IFieldReferenceOperationWrapper> VisitFieldReferenceAccessor = AccessorFactory.CreateMethod<Action<object, IFieldReferenceOperationWrapper>>(WrappedType, "VisitFieldReference", Array.Empty<Type>());
        private static readonly Action<object, IFlowAnonymousFunctionOperationWrapper> VisitFlowAnonymousFunctionAccessor = AccessorFactory.CreateMethod<Action<object, IFlowAnonymousFunctionOperationWrapper>>(WrappedType, "VisitFlowAnonymousFunction", Array.Empty<Type>());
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
        private static readonly Action<object, IInterpolatedStringHandlerArgumentPlaceholderOperationWrapper> VisitInterpolatedStringHandlerArgumentPlaceholderAccessor = AccessorFactory.CreateMethod<Action<object, IInterpolatedStringHandlerArgumentPlaceholderOperationWrapper>>(WrappedType, "VisitInterpolatedStringHandlerArgumentPlaceholder", Array.Empty<Type>());
        private static readonly Action<object, IInterpolatedStringHandlerCreationOperationWrapper> VisitInterpolatedStringHandlerCreationAccessor = AccessorFactory.CreateMethod<Action<object, IInterpolatedStringHandlerCreationOperationWrapper>>(WrappedType, "VisitInterpolatedStringHandlerCreation", Array.Empty<Type>());
        private static readonly Action<object, IInterpolatedStringTextOperationWrapper> VisitInterpolatedStringTextAccessor = AccessorFactory.CreateMethod<Action<object, IInterpolatedStringTextOperationWrapper>>(WrappedType, "VisitInterpolatedStringText", Array.Empty<Type>());
        private static readonly Action<object, IInterpolationOperationWrapper> VisitInterpolationAccessor = AccessorFactory.CreateMethod<Action<object, IInterpolationOperationWrapper>>(WrappedType, "VisitInterpolation", Array.Empty<Type>());
        private static readonly Action<object, IInvalidOperationWrapper> VisitInvalidAccessor = AccessorFactory.CreateMethod<Action<object, IInvalidOperationWrapper>>(WrappedType, "VisitInvalid", Array.Empty<Type>());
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
        /// Another name that keeps the Operation suffix, like VisitConstructorBodyOperation above.
        /// It pairs with IMethodBodyOperationWrapper.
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
        /// The string is VisitRangeOperation, suffix included, and it is separate from
        /// VisitRangeCaseClause on the line above. Each has its own wrapper type and accessor.
        /// </summary>
        private static readonly Action<object, IRangeOperationWrapper> VisitRangeOperationAccessor = AccessorFactory.CreateMethod<Action<object, IRangeOperationWrapper>>(WrappedType, "VisitRangeOperation", Array.Empty<Type>());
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
        /// Again the name and the type have different stems: VisitTupleBinaryOperator pairs with
        /// ITupleBinaryOperationWrapper, and VisitUnaryOperator with IUnaryOperationWrapper further
        /// down, in the same way as VisitBinaryOperator above.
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
        /// This is the last accessor. All of them are assigned by the same static initialization in
        /// declaration order, so any member that reads a static field of this struct sees every
        /// accessor already set, or sees the type initialization failure.
        /// </summary>
        private static readonly Action<object, IWithOperationWrapper> VisitWithAccessor = AccessorFactory.CreateMethod<Action<object, IWithOperationWrapper>>(WrappedType, "VisitWith", Array.Empty<Type>());

        /// <summary>
        /// Private, so a wrapper around a non-null object only comes from From, after IsInstance
        /// has accepted the object. The constructor itself does no checking, so any new caller
        /// inside the struct must validate first.
        /// </summary>
        private OperationVisitorWrapper(object wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        /// <summary>
        /// Returns the stored reference itself, which is null for a default wrapper. Reference
        /// comparisons against the original visitor therefore hold.
        /// </summary>
        public object WrappedInstance => this.wrappedInstance;
        /// <summary>
        /// Explicit IWrapper implementation that returns the same field. Equals(object) reads
        /// WrappedInstance from other wrappers through this interface member, so any IWrapper
        /// holding the same object can compare equal, not just this struct.
        /// </summary>
        object IWrapper.WrappedInstance => this.wrappedInstance;

        /// <summary>
        /// Hashes by the wrapped object so the hash agrees with the Equals overloads. Two wrappers
        /// around one visitor, or a wrapper and the visitor itself, give the same number, and a
        /// default wrapper hashes to 0.
        /// </summary>
        public override int GetHashCode() =>
            this.wrappedInstance != null ? wrappedInstance.GetHashCode() : 0;

        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, this reads (obj is IWrapper wrapper &amp;&amp;
        /// Equals(wrapped, wrapper.WrappedInstance)) || Equals(wrapped, obj). The two-argument
        /// Equals is the static object.Equals: true for the same reference or for two nulls,
        /// otherwise a call to the first object's Equals. For a wrapper around visitor V, another
        /// wrapper of V is equal by the first test and V itself by the second. For a default
        /// wrapper, null is equal by the second test, and any IWrapper whose WrappedInstance is
        /// null is equal by the first.
        /// </summary>
        public override bool Equals(object obj) =>
            obj is IWrapper wrapper && Equals(this.wrappedInstance, wrapper.WrappedInstance)
            || Equals(this.wrappedInstance, obj);

        /// <summary>
        /// This typed overload is what EqualityComparer&lt;OperationVisitorWrapper&gt;.Default
        /// calls, and so it is what dictionaries and hash sets use. It compares only the wrapped
        /// references through object.Equals, so two default wrappers are equal.
        /// </summary>
        public bool Equals(OperationVisitorWrapper other) =>
            Equals(this.wrappedInstance, other.wrappedInstance);

        /// <summary>
        /// Uses the same expression as the typed Equals, so == and Equals always agree for two
        /// wrappers. For example, default == default is true because both wrapped references are
        /// null.
        /// </summary>
        public static bool operator ==(OperationVisitorWrapper left, OperationVisitorWrapper right) =>
            Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// The exact negation of ==, computed separately with the same static object.Equals rather
        /// than by calling the operator.
        /// </summary>
        public static bool operator !=(OperationVisitorWrapper left, OperationVisitorWrapper right) =>
            !Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// Takes the raw Roslyn IOperation rather than a wrapper, so a caller can pass any
        /// operation without wrapping it first. The argument reaches the accessor unchanged,
        /// together with the stored visitor.
        /// </summary>
        public void DefaultVisit(Microsoft.CodeAnalysis.IOperation operation)
        {
            DefaultVisitAccessor(this.wrappedInstance, operation);
        }

        /// <summary>
        /// Returns nothing because the accessor is an Action. Any effect of the visit shows up only
        /// in the wrapped visitor's own state, which every copy of this wrapper shares.
        /// </summary>
        public void Visit(Microsoft.CodeAnalysis.IOperation operation)
        {
            VisitAccessor(this.wrappedInstance, operation);
        }

        /// <summary>
        /// Each method from here on makes one accessor call with the stored visitor and its
        /// wrapper-typed argument, and adds no logic of its own. The compiler checks that the
        /// parameter type matches the accessor's second type argument, so the two must change
        /// together.
        /// </summary>
        public void VisitAddressOf(IAddressOfOperationWrapper operation)
        {
            VisitAddressOfAccessor(this.wrappedInstance, operation);
        }

        public void VisitAnonymousFunction(IAnonymousFunctionOperationWrapper operation)
        {
            VisitAnonymousFunctionAccessor(this.wrappedInstance, operation);
        }

        public void VisitAnonymousObjectCreation(IAnonymousObjectCreationOperationWrapper operation)
        {
            VisitAnonymousObjectCreationAccessor(this.wrappedInstance, operation);
        }

        public void VisitArgument(IArgumentOperationWrapper operation)
        {
            VisitArgumentAccessor(this.wrappedInstance, operation);
        }

        public void VisitArrayCreation(IArrayCreationOperationWrapper operation)
        {
            VisitArrayCreationAccessor(this.wrappedInstance, operation);
        }

        public void VisitArrayElementReference(IArrayElementReferenceOperationWrapper operation)
        {
            VisitArrayElementReferenceAccessor(this.wrappedInstance, operation);
        }

        public void VisitArrayInitializer(IArrayInitializerOperationWrapper operation)
        {
            VisitArrayInitializerAccessor(this.wrappedInstance, operation);
        }

        public void VisitAttribute(IAttributeOperationWrapper operation)
        {
            VisitAttributeAccessor(this.wrappedInstance, operation);
        }

        public void VisitAwait(IAwaitOperationWrapper operation)
        {
            VisitAwaitAccessor(this.wrappedInstance, operation);
        }

        /// <summary>
        /// The public method and the looked-up name are both VisitBinaryOperator, while the
        /// parameter is IBinaryOperationWrapper. Callers find this method by its operator name, not
        /// by the operation type.
        /// </summary>
        public void VisitBinaryOperator(IBinaryOperationWrapper operation)
        {
            VisitBinaryOperatorAccessor(this.wrappedInstance, operation);
        }

        public void VisitBinaryPattern(IBinaryPatternOperationWrapper operation)
        {
            VisitBinaryPatternAccessor(this.wrappedInstance, operation);
        }

        public void VisitBlock(IBlockOperationWrapper operation)
        {
            VisitBlockAccessor(this.wrappedInstance, operation);
        }

        public void VisitBranch(IBranchOperationWrapper operation)
        {
            VisitBranchAccessor(this.wrappedInstance, operation);
        }

        public void VisitCatchClause(ICatchClauseOperationWrapper operation)
        {
            VisitCatchClauseAccessor(this.wrappedInstance, operation);
        }

        public void VisitCaughtException(ICaughtExceptionOperationWrapper operation)
        {
            VisitCaughtExceptionAccessor(this.wrappedInstance, operation);
        }

        public void VisitCoalesce(ICoalesceOperationWrapper operation)
        {
            VisitCoalesceAccessor(this.wrappedInstance, operation);
        }

        public void VisitCoalesceAssignment(ICoalesceAssignmentOperationWrapper operation)
        {
            VisitCoalesceAssignmentAccessor(this.wrappedInstance, operation);
        }

        /// <summary>
        /// With error set to true, any code that calls this method fails to compile, yet the method
        /// and its accessor still exist. The message points callers to VisitInvocation and
        /// VisitDynamicInvocation, which this struct forwards in the same way as the rest.
        /// </summary>
        [Obsolete("ICollectionElementInitializerOperation has been replaced with IInvocationOperation and IDynamicInvocationOperation", true)]
        public void VisitCollectionElementInitializer(ICollectionElementInitializerOperationWrapper operation)
        {
            VisitCollectionElementInitializerAccessor(this.wrappedInstance, operation);
        }

        public void VisitCollectionExpression(ICollectionExpressionOperationWrapper operation)
        {
            VisitCollectionExpressionAccessor(this.wrappedInstance, operation);
        }

        public void VisitCollectionExpressionElementsPlaceholder(ICollectionExpressionElementsPlaceholderOperationWrapper operation)
        {
            VisitCollectionExpressionElementsPlaceholderAccessor(this.wrappedInstance, operation);
        }

        public void VisitCompoundAssignment(ICompoundAssignmentOperationWrapper operation)
        {
            VisitCompoundAssignmentAccessor(this.wrappedInstance, operation);
        }

        public void VisitConditional(IConditionalOperationWrapper operation)
        {
            VisitConditionalAccessor(this.wrappedInstance, operation);
        }

        public void VisitConditionalAccess(IConditionalAccessOperationWrapper operation)
        {
            VisitConditionalAccessAccessor(this.wrappedInstance, operation);
        }

        public void VisitConditionalAccessInstance(IConditionalAccessInstanceOperationWrapper operation)
        {
            VisitConditionalAccessInstanceAccessor(this.wrappedInstance, operation);
        }

        public void VisitConstantPattern(IConstantPatternOperationWrapper operation)
        {
            VisitConstantPatternAccessor(this.wrappedInstance, operation);
        }

        /// <summary>
        /// Bound to the string VisitConstructorBodyOperation, suffix included. The public method
        /// name matches that string exactly, so both would need to change together to keep them in
        /// step.
        /// </summary>
        public void VisitConstructorBodyOperation(IConstructorBodyOperationWrapper operation)
        {
            VisitConstructorBodyOperationAccessor(this.wrappedInstance, operation);
        }

        public void VisitConversion(IConversionOperationWrapper operation)
        {
            VisitConversionAccessor(this.wrappedInstance, operation);
        }

        public void VisitDeclarationExpression(IDeclarationExpressionOperationWrapper operation)
        {
            VisitDeclarationExpressionAccessor(this.wrappedInstance, operation);
        }

        public void VisitDeclarationPattern(IDeclarationPatternOperationWrapper operation)
        {
            VisitDeclarationPatternAccessor(this.wrappedInstance, operation);
        }

        public void VisitDeconstructionAssignment(IDeconstructionAssignmentOperationWrapper operation)
        {
            VisitDeconstructionAssignmentAccessor(this.wrappedInstance, operation);
        }

        public void VisitDefaultCaseClause(IDefaultCaseClauseOperationWrapper operation)
        {
            VisitDefaultCaseClauseAccessor(this.wrappedInstance, operation);
        }

        public void VisitDefaultValue(IDefaultValueOperationWrapper operation)
        {
            VisitDefaultValueAccessor(this.wrappedInstance, operation);
        }

        public void VisitDelegateCreation(IDelegateCreationOperationWrapper operation)
        {
            VisitDelegateCreationAccessor(this.wrappedInstance, operation);
        }

        /// <summary>
        /// Forwards to VisitDiscardOperation, which is kept separate from VisitDiscardPattern
        /// below. Passing a discard pattern wrapper here would not compile, because the parameter
        /// types differ.
        /// </summary>
        public void VisitDiscardOperation(IDiscardOperationWrapper operation)
        {
            VisitDiscardOperationAccessor(this.wrappedInstance, operation);
        }

        public void VisitDiscardPattern(IDiscardPatternOperationWrapper operation)
        {
            VisitDiscardPatternAccessor(this.wrappedInstance, operation);
        }

        public void VisitDynamicIndexerAccess(IDynamicIndexerAccessOperationWrapper operation)
        {
            VisitDynamicIndexerAccessAccessor(this.wrappedInstance, operation);
        }

        public void VisitDynamicInvocation(IDynamicInvocationOperationWrapper operation)
        {
            VisitDynamicInvocationAccessor(this.wrappedInstance, operation);
        }

        public void VisitDynamicMemberReference(IDynamicMemberReferenceOperationWrapper operation)
        {
            VisitDynamicMemberReferenceAccessor(this.wrappedInstance, operation);
        }

        public void VisitDynamicObjectCreation(IDynamicObjectCreationOperationWrapper operation)
        {
            VisitDynamicObjectCreationAccessor(this.wrappedInstance, operation);
        }

        public void VisitEmpty(IEmptyOperationWrapper operation)
        {
            VisitEmptyAccessor(this.wrappedInstance, operation);
        }

        public void VisitEnd(IEndOperationWrapper operation)
        {
            VisitEndAccessor(this.wrappedInstance, operation);
        }

        public void VisitEventAssignment(IEventAssignmentOperationWrapper operation)
        {
            VisitEventAssignmentAccessor(this.wrappedInstance, operation);
        }

        public void VisitEventReference(IEventReferenceOperationWrapper operation)
        {
            VisitEventReferenceAccessor(this.wrappedInstance, operation);
        }

        public void VisitExpressionStatement(IExpressionStatementOperationWrapper operation)
        {
            VisitExpressionStatementAccessor(this.wrappedInstance, operation);
        }

        public void VisitFieldInitializer(IFieldInitializerOperationWrapper operation)
        {
            VisitFieldInitializerAccessor(this.wrappedInstance, operation);
        }

        public void VisitFieldReference(IFieldReferenceOperationWrapper operation)
        {
            VisitFieldReferenceAccessor(this.wrappedInstance, operation);
        }

        public void VisitFlowAnonymousFunction(IFlowAnonymousFunctionOperationWrapper operation)
        {
            VisitFlowAnonymousFunctionAccessor(this.wrappedInstance, operation);
        }

        public void VisitFlowCapture(IFlowCaptureOperationWrapper operation)
        {
            VisitFlowCaptureAccessor(this.wrappedInstance, operation);
        }

        public void VisitFlowCaptureReference(IFlowCaptureReferenceOperationWrapper operation)
        {
            VisitFlowCaptureReferenceAccessor(this.wrappedInstance, operation);
        }

        public void VisitForEachLoop(IForEachLoopOperationWrapper operation)
        {
            VisitForEachLoopAccessor(this.wrappedInstance, operation);
        }

        public void VisitForLoop(IForLoopOperationWrapper operation)
        {
            VisitForLoopAccessor(this.wrappedInstance, operation);
        }

        public void VisitForToLoop(IForToLoopOperationWrapper operation)
        {
            VisitForToLoopAccessor(this.wrappedInstance, operation);
        }

        public void VisitFunctionPointerInvocation(IFunctionPointerInvocationOperationWrapper operation)
        {
            VisitFunctionPointerInvocationAccessor(this.wrappedInstance, operation);
        }

        public void VisitImplicitIndexerReference(IImplicitIndexerReferenceOperationWrapper operation)
        {
            VisitImplicitIndexerReferenceAccessor(this.wrappedInstance, operation);
        }

        public void VisitIncrementOrDecrement(IIncrementOrDecrementOperationWrapper operation)
        {
            VisitIncrementOrDecrementAccessor(this.wrappedInstance, operation);
        }

        public void VisitInlineArrayAccess(IInlineArrayAccessOperationWrapper operation)
        {
            VisitInlineArrayAccessAccessor(this.wrappedInstance, operation);
        }

        public void VisitInstanceReference(IInstanceReferenceOperationWrapper operation)
        {
            VisitInstanceReferenceAccessor(this.wrappedInstance, operation);
        }

        public void VisitInterpolatedString(IInterpolatedStringOperationWrapper operation)
        {
            VisitInterpolatedStringAccessor(this.wrappedInstance, operation);
        }

        public void VisitInterpolatedStringAddition(IInterpolatedStringAdditionOperationWrapper operation)
        {
            VisitInterpolatedStringAdditionAccessor(this.wrappedInstance, operation);
        }

        public void VisitInterpolatedStringAppend(IInterpolatedStringAppendOperationWrapper operation)
        {
            VisitInterpolatedStringAppendAccessor(this.wrappedInstance, operation);
        }

        public void VisitInterpolatedStringHandlerArgumentPlaceholder(IInterpolatedStringHandlerArgumentPlaceholderOperationWrapper operation)
        {
            VisitInterpolatedStringHandlerArgumentPlaceholderAccessor(this.wrappedInstance, operation);
        }

        public void VisitInterpolatedStringHandlerCreation(IInterpolatedStringHandlerCreationOperationWrapper operation)
        {
            VisitInterpolatedStringHandlerCreationAccessor(this.wrappedInstance, operation);
        }

        public void VisitInterpolatedStringText(IInterpolatedStringTextOperationWrapper operation)
        {
            VisitInterpolatedStringTextAccessor(this.wrappedInstance, operation);
        }

        public void VisitInterpolation(IInterpolationOperationWrapper operation)
        {
            VisitInterpolationAccessor(this.wrappedInstance, operation);
        }

        public void VisitInvalid(IInvalidOperationWrapper operation)
        {
            VisitInvalidAccessor(this.wrappedInstance, operation);
        }

        /// <summary>
        /// This is one of the two methods the obsolete VisitCollectionElementInitializer points
        /// callers to. It takes IInvocationOperationWrapper and forwards it like every other method
        /// here.
        /// </summary>
        public void VisitInvocation(IInvocationOperationWrapper operation)
        {
            VisitInvocationAccessor(this.wrappedInstance, operation);
        }

        public void VisitIsNull(IIsNullOperationWrapper operation)
        {
            VisitIsNullAccessor(this.wrappedInstance, operation);
        }

        public void VisitIsPattern(IIsPatternOperationWrapper operation)
        {
            VisitIsPatternAccessor(this.wrappedInstance, operation);
        }

        public void VisitIsType(IIsTypeOperationWrapper operation)
        {
            VisitIsTypeAccessor(this.wrappedInstance, operation);
        }

        public void VisitLabeled(ILabeledOperationWrapper operation)
        {
            VisitLabeledAccessor(this.wrappedInstance, operation);
        }

        public void VisitListPattern(IListPatternOperationWrapper operation)
        {
            VisitListPatternAccessor(this.wrappedInstance, operation);
        }

        public void VisitLiteral(ILiteralOperationWrapper operation)
        {
            VisitLiteralAccessor(this.wrappedInstance, operation);
        }

        public void VisitLocalFunction(ILocalFunctionOperationWrapper operation)
        {
            VisitLocalFunctionAccessor(this.wrappedInstance, operation);
        }

        public void VisitLocalReference(ILocalReferenceOperationWrapper operation)
        {
            VisitLocalReferenceAccessor(this.wrappedInstance, operation);
        }

        public void VisitLock(ILockOperationWrapper operation)
        {
            VisitLockAccessor(this.wrappedInstance, operation);
        }

        public void VisitMemberInitializer(IMemberInitializerOperationWrapper operation)
        {
            VisitMemberInitializerAccessor(this.wrappedInstance, operation);
        }

        /// <summary>
        /// Uses the Operation-suffixed name VisitMethodBodyOperation for both the public method and
        /// the looked-up string.
        /// </summary>
        public void VisitMethodBodyOperation(IMethodBodyOperationWrapper operation)
        {
            VisitMethodBodyOperationAccessor(this.wrappedInstance, operation);
        }

        public void VisitMethodReference(IMethodReferenceOperationWrapper operation)
        {
            VisitMethodReferenceAccessor(this.wrappedInstance, operation);
        }

        public void VisitNameOf(INameOfOperationWrapper operation)
        {
            VisitNameOfAccessor(this.wrappedInstance, operation);
        }

        public void VisitNegatedPattern(INegatedPatternOperationWrapper operation)
        {
            VisitNegatedPatternAccessor(this.wrappedInstance, operation);
        }

        public void VisitObjectCreation(IObjectCreationOperationWrapper operation)
        {
            VisitObjectCreationAccessor(this.wrappedInstance, operation);
        }

        public void VisitObjectOrCollectionInitializer(IObjectOrCollectionInitializerOperationWrapper operation)
        {
            VisitObjectOrCollectionInitializerAccessor(this.wrappedInstance, operation);
        }

        public void VisitOmittedArgument(IOmittedArgumentOperationWrapper operation)
        {
            VisitOmittedArgumentAccessor(this.wrappedInstance, operation);
        }

        public void VisitParameterInitializer(IParameterInitializerOperationWrapper operation)
        {
            VisitParameterInitializerAccessor(this.wrappedInstance, operation);
        }

        public void VisitParameterReference(IParameterReferenceOperationWrapper operation)
        {
            VisitParameterReferenceAccessor(this.wrappedInstance, operation);
        }

        public void VisitParenthesized(IParenthesizedOperationWrapper operation)
        {
            VisitParenthesizedAccessor(this.wrappedInstance, operation);
        }

        public void VisitPatternCaseClause(IPatternCaseClauseOperationWrapper operation)
        {
            VisitPatternCaseClauseAccessor(this.wrappedInstance, operation);
        }

        public void VisitPropertyInitializer(IPropertyInitializerOperationWrapper operation)
        {
            VisitPropertyInitializerAccessor(this.wrappedInstance, operation);
        }

        public void VisitPropertyReference(IPropertyReferenceOperationWrapper operation)
        {
            VisitPropertyReferenceAccessor(this.wrappedInstance, operation);
        }

        public void VisitPropertySubpattern(IPropertySubpatternOperationWrapper operation)
        {
            VisitPropertySubpatternAccessor(this.wrappedInstance, operation);
        }

        public void VisitRaiseEvent(IRaiseEventOperationWrapper operation)
        {
            VisitRaiseEventAccessor(this.wrappedInstance, operation);
        }

        public void VisitRangeCaseClause(IRangeCaseClauseOperationWrapper operation)
        {
            VisitRangeCaseClauseAccessor(this.wrappedInstance, operation);
        }

        /// <summary>
        /// Both the public method and the looked-up name keep the Operation suffix.
        /// VisitRangeCaseClause above is a different method with a different wrapper type.
        /// </summary>
        public void VisitRangeOperation(IRangeOperationWrapper operation)
        {
            VisitRangeOperationAccessor(this.wrappedInstance, operation);
        }

        public void VisitReDim(IReDimOperationWrapper operation)
        {
            VisitReDimAccessor(this.wrappedInstance, operation);
        }

        public void VisitReDimClause(IReDimClauseOperationWrapper operation)
        {
            VisitReDimClauseAccessor(this.wrappedInstance, operation);
        }

        public void VisitRecursivePattern(IRecursivePatternOperationWrapper operation)
        {
            VisitRecursivePatternAccessor(this.wrappedInstance, operation);
        }

        public void VisitRelationalCaseClause(IRelationalCaseClauseOperationWrapper operation)
        {
            VisitRelationalCaseClauseAccessor(this.wrappedInstance, operation);
        }

        public void VisitRelationalPattern(IRelationalPatternOperationWrapper operation)
        {
            VisitRelationalPatternAccessor(this.wrappedInstance, operation);
        }

        public void VisitReturn(IReturnOperationWrapper operation)
        {
            VisitReturnAccessor(this.wrappedInstance, operation);
        }

        public void VisitSimpleAssignment(ISimpleAssignmentOperationWrapper operation)
        {
            VisitSimpleAssignmentAccessor(this.wrappedInstance, operation);
        }

        public void VisitSingleValueCaseClause(ISingleValueCaseClauseOperationWrapper operation)
        {
            VisitSingleValueCaseClauseAccessor(this.wrappedInstance, operation);
        }

        public void VisitSizeOf(ISizeOfOperationWrapper operation)
        {
            VisitSizeOfAccessor(this.wrappedInstance, operation);
        }

        public void VisitSlicePattern(ISlicePatternOperationWrapper operation)
        {
            VisitSlicePatternAccessor(this.wrappedInstance, operation);
        }

        public void VisitSpread(ISpreadOperationWrapper operation)
        {
            VisitSpreadAccessor(this.wrappedInstance, operation);
        }

        public void VisitStaticLocalInitializationSemaphore(IStaticLocalInitializationSemaphoreOperationWrapper operation)
        {
            VisitStaticLocalInitializationSemaphoreAccessor(this.wrappedInstance, operation);
        }

        public void VisitStop(IStopOperationWrapper operation)
        {
            VisitStopAccessor(this.wrappedInstance, operation);
        }

        public void VisitSwitch(ISwitchOperationWrapper operation)
        {
            VisitSwitchAccessor(this.wrappedInstance, operation);
        }

        public void VisitSwitchCase(ISwitchCaseOperationWrapper operation)
        {
            VisitSwitchCaseAccessor(this.wrappedInstance, operation);
        }

        public void VisitSwitchExpression(ISwitchExpressionOperationWrapper operation)
        {
            VisitSwitchExpressionAccessor(this.wrappedInstance, operation);
        }

        public void VisitSwitchExpressionArm(ISwitchExpressionArmOperationWrapper operation)
        {
            VisitSwitchExpressionArmAccessor(this.wrappedInstance, operation);
        }

        public void VisitThrow(IThrowOperationWrapper operation)
        {
            VisitThrowAccessor(this.wrappedInstance, operation);
        }

        public void VisitTranslatedQuery(ITranslatedQueryOperationWrapper operation)
        {
            VisitTranslatedQueryAccessor(this.wrappedInstance, operation);
        }

        public void VisitTry(ITryOperationWrapper operation)
        {
            VisitTryAccessor(this.wrappedInstance, operation);
        }

        public void VisitTuple(ITupleOperationWrapper operation)
        {
            VisitTupleAccessor(this.wrappedInstance, operation);
        }

        /// <summary>
        /// The public name ends in Operator while the parameter is ITupleBinaryOperationWrapper,
        /// the same pattern as VisitBinaryOperator and VisitUnaryOperator.
        /// </summary>
        public void VisitTupleBinaryOperator(ITupleBinaryOperationWrapper operation)
        {
            VisitTupleBinaryOperatorAccessor(this.wrappedInstance, operation);
        }

        public void VisitTypeOf(ITypeOfOperationWrapper operation)
        {
            VisitTypeOfAccessor(this.wrappedInstance, operation);
        }

        public void VisitTypeParameterObjectCreation(ITypeParameterObjectCreationOperationWrapper operation)
        {
            VisitTypeParameterObjectCreationAccessor(this.wrappedInstance, operation);
        }

        public void VisitTypePattern(ITypePatternOperationWrapper operation)
        {
            VisitTypePatternAccessor(this.wrappedInstance, operation);
        }

        /// <summary>
        /// Bound to VisitUnaryOperator while taking IUnaryOperationWrapper, mirroring
        /// VisitBinaryOperator.
        /// </summary>
        public void VisitUnaryOperator(IUnaryOperationWrapper operation)
        {
            VisitUnaryOperatorAccessor(this.wrappedInstance, operation);
        }

        public void VisitUsing(IUsingOperationWrapper operation)
        {
            VisitUsingAccessor(this.wrappedInstance, operation);
        }

        public void VisitUsingDeclaration(IUsingDeclarationOperationWrapper operation)
        {
            VisitUsingDeclarationAccessor(this.wrappedInstance, operation);
        }

        public void VisitUtf8String(IUtf8StringOperationWrapper operation)
        {
            VisitUtf8StringAccessor(this.wrappedInstance, operation);
        }

        public void VisitVariableDeclaration(IVariableDeclarationOperationWrapper operation)
        {
            VisitVariableDeclarationAccessor(this.wrappedInstance, operation);
        }

        public void VisitVariableDeclarationGroup(IVariableDeclarationGroupOperationWrapper operation)
        {
            VisitVariableDeclarationGroupAccessor(this.wrappedInstance, operation);
        }

        public void VisitVariableDeclarator(IVariableDeclaratorOperationWrapper operation)
        {
            VisitVariableDeclaratorAccessor(this.wrappedInstance, operation);
        }

        public void VisitVariableInitializer(IVariableInitializerOperationWrapper operation)
        {
            VisitVariableInitializerAccessor(this.wrappedInstance, operation);
        }

        public void VisitWhileLoop(IWhileLoopOperationWrapper operation)
        {
            VisitWhileLoopAccessor(this.wrappedInstance, operation);
        }

        /// <summary>
        /// The last forwarding method. Like all the others, it passes the operation argument on as
        /// given, with no check of its own.
        /// </summary>
        public void VisitWith(IWithOperationWrapper operation)
        {
            VisitWithAccessor(this.wrappedInstance, operation);
        }

        /// <summary>
        /// Null becomes a default wrapper instead of an exception, so From(null) == default and its
        /// WrappedInstance is null. A non-null object is wrapped only if IsInstance accepts it;
        /// anything else throws InvalidCastException naming the object's runtime type. For example,
        /// a string produces Cannot cast 'System.String' to
        /// 'Microsoft.CodeAnalysis.Operations.OperationVisitor'.
        /// </summary>
        public static OperationVisitorWrapper From(object instance)
        {
            // This check comes before IsInstance so that From never passes null to CanWrap and
            // never calls GetType on null when building the exception message.
            if (instance == null)
            {
                return default;
            }

            // This is the only path to the private constructor. Passing this test is the rule
            // every non-default wrapper satisfies.
            if (IsInstance(instance))
            {
                return new OperationVisitorWrapper(instance);
            }

            // The first name in the message comes from the object's runtime type. The second is a
            // fixed literal, so it does not follow WrappedType if that lookup name ever changes.
            throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.OperationVisitor'");
        }

        /// <summary>
        /// Public, so a caller can test an object before calling From and avoid the exception. Each
        /// call passes the instance and the shared static cache to CanWrap, so whatever CanWrap
        /// records there persists for later calls on every thread. Unlike From, this method does
        /// not screen out null before calling CanWrap.
        /// </summary>
        public static bool IsInstance(object instance)
        {
            return WrappedType.CanWrap(CanWrapCache, instance);
        }
    }
}
