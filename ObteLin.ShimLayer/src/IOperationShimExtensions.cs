/*
 * Gives any Roslyn IOperation five forwarded properties, a visitor entry point, and a pair of
 * converters for each operation kind. The properties and the visitor entry point call delegates
 * that AccessorFactory builds once from member names and that live in static readonly fields. The
 * As members are extension properties that pass the receiver to a wrapper's FromOrDefault and
 * return a nullable wrapper, so a caller can test the kind with a null check. The To methods pass
 * the same receiver to From and return a non-nullable wrapper. Nothing is stored per operation:
 * every call forwards the receiver and returns whatever the delegate or factory gives back.
 */
using System;
using System.Collections.Generic;
using Microsoft.CodeAnalysis;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer;

/// <summary>
/// The class has no instance state; the only shared state is the six delegate fields below. If
/// building any of them throws, the runtime reports it as a TypeInitializationException when one of
/// those fields is first needed, and the type stays unusable for the rest of the process. Any
/// change to a member name or delegate shape below should therefore be tested by touching one of
/// the forwarded members at startup.
/// </summary>
public static class IOperationShimExtensions
{
    /// <summary>
    /// Every AccessorFactory call below reads this field. It is declared first because static field
    /// initializers run in textual order; a field placed above it that read it would see null at
    /// the moment its own initializer ran.
    /// </summary>
    private static readonly Type WrappedType = typeof(IOperation);
    /// <summary>
    /// The member is named by a string, and the compiler never checks that string against
    /// IOperation. A typo or a renamed member only shows up when this initializer runs. The Func
    /// shape is the contract: the instance goes in as the only argument and the property value
    /// comes out.
    /// </summary>
    private static readonly Func<IOperation, IEnumerable<IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<Func<IOperation, IEnumerable<IOperation>>>(WrappedType, "Children");
    /// <summary>
    /// Same pattern for a bool-valued member. The generic argument and the name string must be
    /// changed together, because the field's declared delegate type fixes what the IsImplicit
    /// property hands back to callers.
    /// </summary>
    private static readonly Func<IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<Func<IOperation, bool>>(WrappedType, "IsImplicit");
    /// <summary>
    /// Backs the Language property below; the returned string comes from the operation itself and
    /// is forwarded unchanged.
    /// </summary>
    private static readonly Func<IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<Func<IOperation, string>>(WrappedType, "Language");
    /// <summary>
    /// The delegate's result type is declared non-nullable, but the Parent property that reads it
    /// is annotated nullable. The nullable annotation at the property is what callers see, so they
    /// get a warning if they skip the null check.
    /// </summary>
    private static readonly Func<IOperation, IOperation> ParentAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "Parent");
    /// <summary>
    /// Backs the SemanticModel property; like the other four property delegates, it takes only the
    /// instance.
    /// </summary>
    private static readonly Func<IOperation, SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<Func<IOperation, SemanticModel>>(WrappedType, "SemanticModel");
    /// <summary>
    /// This is the only delegate built through CreateMethod, and the only one with no result. The
    /// instance is its first argument and the visitor its second. The third argument is the shared
    /// empty array from Array.Empty, so no new array is allocated when this field is built.
    /// </summary>
    private static readonly Action<IOperation, OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<Action<IOperation, OperationVisitorWrapper>>(WrappedType, "Accept", Array.Empty<Type>());

    /// <summary>
    /// An extension block: each property inside is called as if IOperation declared it, with
    /// wrappedInstance bound to the receiver, for example op.Parent or op.AsBinary. Member lookup
    /// prefers real instance members over extension members. If the referenced IOperation already
    /// declares a property of the same name, op.Name binds to that instance member, and this one is
    /// reached only through explicit extension syntax.
    /// </summary>
    extension(IOperation wrappedInstance)
    {
        // Each read runs the delegate again, and nothing is cached here. A caller that needs the
        // children twice should keep the returned sequence in a local rather than reading the
        // property twice.
        public IEnumerable<IOperation> Children => ChildrenAccessor(wrappedInstance);

        // Forwards straight to the bool delegate; no default is applied on this side.
        public bool IsImplicit => IsImplicitAccessor(wrappedInstance);

        // Forwards the delegate's string unchanged, so callers comparing languages see exactly
        // what the operation reports.
        public string Language => LanguageAccessor(wrappedInstance);

        // The only forwarded property annotated nullable. Code that walks upward with a loop such
        // as while (op.Parent is { } p) ends when the delegate returns null.
        public IOperation? Parent => ParentAccessor(wrappedInstance);

        // Declared non-nullable and returned as the delegate gives it, with no check on this side.
        public SemanticModel SemanticModel => SemanticModelAccessor(wrappedInstance);

        // This starts the As members. Each one passes the receiver unchanged to the matching
        // wrapper's FromOrDefault. The nullable result lets a caller test and convert in one step:
        // op.AsAddressOf is { } a runs the block with a bound only when the factory returned a
        // wrapper. Each read calls the factory again, so store the result rather than reading the
        // property twice.
        public IAddressOfOperationWrapper? AsAddressOf => IAddressOfOperationWrapper.FromOrDefault(wrappedInstance);

        public IAnonymousFunctionOperationWrapper? AsAnonymousFunction => IAnonymousFunctionOperationWrapper.FromOrDefault(wrappedInstance);

        public IAnonymousObjectCreationOperationWrapper? AsAnonymousObjectCreation => IAnonymousObjectCreationOperationWrapper.FromOrDefault(wrappedInstance);

        public IArgumentOperationWrapper? AsArgument => IArgumentOperationWrapper.FromOrDefault(wrappedInstance);

        public IArrayCreationOperationWrapper? AsArrayCreation => IArrayCreationOperationWrapper.FromOrDefault(wrappedInstance);

        public IArrayElementReferenceOperationWrapper? AsArrayElementReference => IArrayElementReferenceOperationWrapper.FromOrDefault(wrappedInstance);

        public IArrayInitializerOperationWrapper? AsArrayInitializer => IArrayInitializerOperationWrapper.FromOrDefault(wrappedInstance);

        // AsAssignment appears here beside the more specific AsSimpleAssignment,
        // AsCompoundAssignment, AsCoalesceAssignment and AsDeconstructionAssignment. Each
        // wrapper's FromOrDefault decides which operations it accepts. If a general and a specific
        // member can both return a wrapper for the same operation, a dispatch chain should test
        // the specific one first, or the general branch will hide it.
        public IAssignmentOperationWrapper? AsAssignment => IAssignmentOperationWrapper.FromOrDefault(wrappedInstance);

        public IAttributeOperationWrapper? AsAttribute => IAttributeOperationWrapper.FromOrDefault(wrappedInstance);

        public IAwaitOperationWrapper? AsAwait => IAwaitOperationWrapper.FromOrDefault(wrappedInstance);

        // AsBinary and AsBinaryPattern go to different wrapper types. A binary pattern is a
        // pattern node, so code looking for binary expressions should use AsBinary only.
        public IBinaryOperationWrapper? AsBinary => IBinaryOperationWrapper.FromOrDefault(wrappedInstance);

        public IBinaryPatternOperationWrapper? AsBinaryPattern => IBinaryPatternOperationWrapper.FromOrDefault(wrappedInstance);

        public IBlockOperationWrapper? AsBlock => IBlockOperationWrapper.FromOrDefault(wrappedInstance);

        public IBranchOperationWrapper? AsBranch => IBranchOperationWrapper.FromOrDefault(wrappedInstance);

        // AsCaseClause and the four specific clause members (Default, Pattern, Range, Relational,
        // SingleValue) are spread through the alphabetical list rather than grouped. When adding a
        // clause kind, put it in order by name here and in the matching To section.
        public ICaseClauseOperationWrapper? AsCaseClause => ICaseClauseOperationWrapper.FromOrDefault(wrappedInstance);

        public ICatchClauseOperationWrapper? AsCatchClause => ICatchClauseOperationWrapper.FromOrDefault(wrappedInstance);

        public ICaughtExceptionOperationWrapper? AsCaughtException => ICaughtExceptionOperationWrapper.FromOrDefault(wrappedInstance);

        public ICoalesceAssignmentOperationWrapper? AsCoalesceAssignment => ICoalesceAssignmentOperationWrapper.FromOrDefault(wrappedInstance);

        public ICoalesceOperationWrapper? AsCoalesce => ICoalesceOperationWrapper.FromOrDefault(wrappedInstance);

        public ICollectionElementInitializerOperationWrapper? AsCollectionElementInitializer => ICollectionElementInitializerOperationWrapper.FromOrDefault(wrappedInstance);

        // The placeholder member and AsCollectionExpression sit next to each other and use
        // separate wrapper types. Test for the placeholder with its own member; it is not returned
        // through AsCollectionExpression.
        public ICollectionExpressionElementsPlaceholderOperationWrapper? AsCollectionExpressionElementsPlaceholder => ICollectionExpressionElementsPlaceholderOperationWrapper.FromOrDefault(wrappedInstance);

        public ICollectionExpressionOperationWrapper? AsCollectionExpression => ICollectionExpressionOperationWrapper.FromOrDefault(wrappedInstance);

        public ICompoundAssignmentOperationWrapper? AsCompoundAssignment => ICompoundAssignmentOperationWrapper.FromOrDefault(wrappedInstance);

        // The two conditional-access members return different wrappers. An instance node and its
        // enclosing access are separate operations, so a caller holding one reaches the other
        // through Parent or Children, not by converting.
        public IConditionalAccessInstanceOperationWrapper? AsConditionalAccessInstance => IConditionalAccessInstanceOperationWrapper.FromOrDefault(wrappedInstance);

        public IConditionalAccessOperationWrapper? AsConditionalAccess => IConditionalAccessOperationWrapper.FromOrDefault(wrappedInstance);

        public IConditionalOperationWrapper? AsConditional => IConditionalOperationWrapper.FromOrDefault(wrappedInstance);

        public IConstantPatternOperationWrapper? AsConstantPattern => IConstantPatternOperationWrapper.FromOrDefault(wrappedInstance);

        public IConstructorBodyOperationWrapper? AsConstructorBody => IConstructorBodyOperationWrapper.FromOrDefault(wrappedInstance);

        // AsConversion is often checked first when unwrapping implicit operations, together with
        // IsImplicit above. Because each read calls FromOrDefault again, a loop that strips
        // conversions should keep the current node in a local.
        public IConversionOperationWrapper? AsConversion => IConversionOperationWrapper.FromOrDefault(wrappedInstance);

        public IDeclarationExpressionOperationWrapper? AsDeclarationExpression => IDeclarationExpressionOperationWrapper.FromOrDefault(wrappedInstance);

        public IDeclarationPatternOperationWrapper? AsDeclarationPattern => IDeclarationPatternOperationWrapper.FromOrDefault(wrappedInstance);

        public IDeconstructionAssignmentOperationWrapper? AsDeconstructionAssignment => IDeconstructionAssignmentOperationWrapper.FromOrDefault(wrappedInstance);

        public IDefaultCaseClauseOperationWrapper? AsDefaultCaseClause => IDefaultCaseClauseOperationWrapper.FromOrDefault(wrappedInstance);

        public IDefaultValueOperationWrapper? AsDefaultValue => IDefaultValueOperationWrapper.FromOrDefault(wrappedInstance);

        public IDelegateCreationOperationWrapper? AsDelegateCreation => IDelegateCreationOperationWrapper.FromOrDefault(wrappedInstance);

        public IDiscardOperationWrapper? AsDiscard => IDiscardOperationWrapper.FromOrDefault(wrappedInstance);

        public IDiscardPatternOperationWrapper? AsDiscardPattern => IDiscardPatternOperationWrapper.FromOrDefault(wrappedInstance);

        // The four dynamic members map to four wrapper types with no shared base in this layer.
        // Code that handles every dynamic form needs one test per member.
        public IDynamicIndexerAccessOperationWrapper? AsDynamicIndexerAccess => IDynamicIndexerAccessOperationWrapper.FromOrDefault(wrappedInstance);

        public IDynamicInvocationOperationWrapper? AsDynamicInvocation => IDynamicInvocationOperationWrapper.FromOrDefault(wrappedInstance);

        public IDynamicMemberReferenceOperationWrapper? AsDynamicMemberReference => IDynamicMemberReferenceOperationWrapper.FromOrDefault(wrappedInstance);

        public IDynamicObjectCreationOperationWrapper? AsDynamicObjectCreation => IDynamicObjectCreationOperationWrapper.FromOrDefault(wrappedInstance);

        public IEmptyOperationWrapper? AsEmpty => IEmptyOperationWrapper.FromOrDefault(wrappedInstance);

        public IEndOperationWrapper? AsEnd => IEndOperationWrapper.FromOrDefault(wrappedInstance);

        public IEventAssignmentOperationWrapper? AsEventAssignment => IEventAssignmentOperationWrapper.FromOrDefault(wrappedInstance);

        public IEventReferenceOperationWrapper? AsEventReference => IEventReferenceOperationWrapper.FromOrDefault(wrappedInstance);

        public IExpressionStatementOperationWrapper? AsExpressionStatement => IExpressionStatementOperationWrapper.FromOrDefault(wrappedInstance);

        public IFieldInitializerOperationWrapper? AsFieldInitializer => IFieldInitializerOperationWrapper.FromOrDefault(wrappedInstance);

        public IFieldReferenceOperationWrapper? AsFieldReference => IFieldReferenceOperationWrapper.FromOrDefault(wrappedInstance);

        // The flow anonymous function, flow capture and flow capture reference members use the
        // same FromOrDefault forwarding as every other As member. Whether a given tree ever
        // contains such nodes depends on where the operation came from, not on anything in this
        // class.
        public IFlowAnonymousFunctionOperationWrapper? AsFlowAnonymousFunction => IFlowAnonymousFunctionOperationWrapper.FromOrDefault(wrappedInstance);

        public IFlowCaptureOperationWrapper? AsFlowCapture => IFlowCaptureOperationWrapper.FromOrDefault(wrappedInstance);

        public IFlowCaptureReferenceOperationWrapper? AsFlowCaptureReference => IFlowCaptureReferenceOperationWrapper.FromOrDefault(wrappedInstance);

        // AsForEachLoop, AsForLoop and AsForToLoop are listed here, AsWhileLoop near the end, and
        // the general AsLoop further down. A dispatcher that uses AsLoop as a fallback should test
        // the specific loop members before it.
        public IForEachLoopOperationWrapper? AsForEachLoop => IForEachLoopOperationWrapper.FromOrDefault(wrappedInstance);

        public IForLoopOperationWrapper? AsForLoop => IForLoopOperationWrapper.FromOrDefault(wrappedInstance);

        public IForToLoopOperationWrapper? AsForToLoop => IForToLoopOperationWrapper.FromOrDefault(wrappedInstance);

        public IFunctionPointerInvocationOperationWrapper? AsFunctionPointerInvocation => IFunctionPointerInvocationOperationWrapper.FromOrDefault(wrappedInstance);

        public IImplicitIndexerReferenceOperationWrapper? AsImplicitIndexerReference => IImplicitIndexerReferenceOperationWrapper.FromOrDefault(wrappedInstance);

        public IIncrementOrDecrementOperationWrapper? AsIncrementOrDecrement => IIncrementOrDecrementOperationWrapper.FromOrDefault(wrappedInstance);

        public IInlineArrayAccessOperationWrapper? AsInlineArrayAccess => IInlineArrayAccessOperationWrapper.FromOrDefault(wrappedInstance);

        public IInstanceReferenceOperationWrapper? AsInstanceReference => IInstanceReferenceOperationWrapper.FromOrDefault(wrappedInstance);

        // The interpolated-string family covers seven members in a row, each with its own wrapper.
        // AsInterpolatedStringContent is the general one beside AsInterpolation and
        // AsInterpolatedStringText, so the same ordering advice applies: test the specific members
        // before the general one.
        public IInterpolatedStringAdditionOperationWrapper? AsInterpolatedStringAddition => IInterpolatedStringAdditionOperationWrapper.FromOrDefault(wrappedInstance);

        public IInterpolatedStringAppendOperationWrapper? AsInterpolatedStringAppend => IInterpolatedStringAppendOperationWrapper.FromOrDefault(wrappedInstance);

        public IInterpolatedStringContentOperationWrapper? AsInterpolatedStringContent => IInterpolatedStringContentOperationWrapper.FromOrDefault(wrappedInstance);

        public IInterpolatedStringHandlerArgumentPlaceholderOperationWrapper? AsInterpolatedStringHandlerArgumentPlaceholder => IInterpolatedStringHandlerArgumentPlaceholderOperationWrapper.FromOrDefault(wrappedInstance);

        public IInterpolatedStringHandlerCreationOperationWrapper? AsInterpolatedStringHandlerCreation => IInterpolatedStringHandlerCreationOperationWrapper.FromOrDefault(wrappedInstance);

        public IInterpolatedStringOperationWrapper? AsInterpolatedString => IInterpolatedStringOperationWrapper.FromOrDefault(wrappedInstance);

        public IInterpolatedStringTextOperationWrapper? AsInterpolatedStringText => IInterpolatedStringTextOperationWrapper.FromOrDefault(wrappedInstance);

        public IInterpolationOperationWrapper? AsInterpolation => IInterpolationOperationWrapper.FromOrDefault(wrappedInstance);

        // AsInvalid forwards like the rest. Code handling partly broken source can check it early
        // so that later specific tests are not attempted on an invalid node.
        public IInvalidOperationWrapper? AsInvalid => IInvalidOperationWrapper.FromOrDefault(wrappedInstance);

        public IInvocationOperationWrapper? AsInvocation => IInvocationOperationWrapper.FromOrDefault(wrappedInstance);

        public IIsNullOperationWrapper? AsIsNull => IIsNullOperationWrapper.FromOrDefault(wrappedInstance);

        public IIsPatternOperationWrapper? AsIsPattern => IIsPatternOperationWrapper.FromOrDefault(wrappedInstance);

        public IIsTypeOperationWrapper? AsIsType => IIsTypeOperationWrapper.FromOrDefault(wrappedInstance);

        public ILabeledOperationWrapper? AsLabeled => ILabeledOperationWrapper.FromOrDefault(wrappedInstance);

        public IListPatternOperationWrapper? AsListPattern => IListPatternOperationWrapper.FromOrDefault(wrappedInstance);

        public ILiteralOperationWrapper? AsLiteral => ILiteralOperationWrapper.FromOrDefault(wrappedInstance);

        public ILocalFunctionOperationWrapper? AsLocalFunction => ILocalFunctionOperationWrapper.FromOrDefault(wrappedInstance);

        public ILocalReferenceOperationWrapper? AsLocalReference => ILocalReferenceOperationWrapper.FromOrDefault(wrappedInstance);

        public ILockOperationWrapper? AsLock => ILockOperationWrapper.FromOrDefault(wrappedInstance);

        // This is the general loop member the four specific loop members sit beside. Its result
        // type differs from theirs, so a caller that wants the concrete loop shape must still call
        // the specific member.
        public ILoopOperationWrapper? AsLoop => ILoopOperationWrapper.FromOrDefault(wrappedInstance);

        public IMemberInitializerOperationWrapper? AsMemberInitializer => IMemberInitializerOperationWrapper.FromOrDefault(wrappedInstance);

        // AsMemberReference is the general member beside the event, field, method and property
        // reference members. Its wrapper exposes only what that wrapper type declares, so use the
        // specific member when the kind is needed.
        public IMemberReferenceOperationWrapper? AsMemberReference => IMemberReferenceOperationWrapper.FromOrDefault(wrappedInstance);

        // AsMethodBodyBase is listed just before AsMethodBody, and AsConstructorBody appears
        // earlier. All three use separate wrapper types with the same forwarding.
        public IMethodBodyBaseOperationWrapper? AsMethodBodyBase => IMethodBodyBaseOperationWrapper.FromOrDefault(wrappedInstance);

        public IMethodBodyOperationWrapper? AsMethodBody => IMethodBodyOperationWrapper.FromOrDefault(wrappedInstance);

        public IMethodReferenceOperationWrapper? AsMethodReference => IMethodReferenceOperationWrapper.FromOrDefault(wrappedInstance);

        public INameOfOperationWrapper? AsNameOf => INameOfOperationWrapper.FromOrDefault(wrappedInstance);

        public INegatedPatternOperationWrapper? AsNegatedPattern => INegatedPatternOperationWrapper.FromOrDefault(wrappedInstance);

        public IObjectCreationOperationWrapper? AsObjectCreation => IObjectCreationOperationWrapper.FromOrDefault(wrappedInstance);

        public IObjectOrCollectionInitializerOperationWrapper? AsObjectOrCollectionInitializer => IObjectOrCollectionInitializerOperationWrapper.FromOrDefault(wrappedInstance);

        public IOmittedArgumentOperationWrapper? AsOmittedArgument => IOmittedArgumentOperationWrapper.FromOrDefault(wrappedInstance);

        public IParameterInitializerOperationWrapper? AsParameterInitializer => IParameterInitializerOperationWrapper.FromOrDefault(wrappedInstance);

        public IParameterReferenceOperationWrapper? AsParameterReference => IParameterReferenceOperationWrapper.FromOrDefault(wrappedInstance);

        public IParenthesizedOperationWrapper? AsParenthesized => IParenthesizedOperationWrapper.FromOrDefault(wrappedInstance);

        public IPatternCaseClauseOperationWrapper? AsPatternCaseClause => IPatternCaseClauseOperationWrapper.FromOrDefault(wrappedInstance);

        // AsPattern is the general member for the pattern family. Binary, constant, declaration,
        // discard, list, negated, recursive, relational, slice and type patterns each have their
        // own member, alphabetized among unrelated kinds. Keep the ordering advice from the
        // assignment and loop groups in mind here too.
        public IPatternOperationWrapper? AsPattern => IPatternOperationWrapper.FromOrDefault(wrappedInstance);

        public IPropertyInitializerOperationWrapper? AsPropertyInitializer => IPropertyInitializerOperationWrapper.FromOrDefault(wrappedInstance);

        public IPropertyReferenceOperationWrapper? AsPropertyReference => IPropertyReferenceOperationWrapper.FromOrDefault(wrappedInstance);

        public IPropertySubpatternOperationWrapper? AsPropertySubpattern => IPropertySubpatternOperationWrapper.FromOrDefault(wrappedInstance);

        public IRaiseEventOperationWrapper? AsRaiseEvent => IRaiseEventOperationWrapper.FromOrDefault(wrappedInstance);

        public IRangeCaseClauseOperationWrapper? AsRangeCaseClause => IRangeCaseClauseOperationWrapper.FromOrDefault(wrappedInstance);

        public IRangeOperationWrapper? AsRange => IRangeOperationWrapper.FromOrDefault(wrappedInstance);

        public IRecursivePatternOperationWrapper? AsRecursivePattern => IRecursivePatternOperationWrapper.FromOrDefault(wrappedInstance);

        // ReDim, ReDimClause, Stop, End and ForToLoop correspond to Visual Basic constructs. The
        // Language property above lets a caller skip these tests for operations from another
        // language.
        public IReDimClauseOperationWrapper? AsReDimClause => IReDimClauseOperationWrapper.FromOrDefault(wrappedInstance);

        public IReDimOperationWrapper? AsReDim => IReDimOperationWrapper.FromOrDefault(wrappedInstance);

        public IRelationalCaseClauseOperationWrapper? AsRelationalCaseClause => IRelationalCaseClauseOperationWrapper.FromOrDefault(wrappedInstance);

        public IRelationalPatternOperationWrapper? AsRelationalPattern => IRelationalPatternOperationWrapper.FromOrDefault(wrappedInstance);

        public IReturnOperationWrapper? AsReturn => IReturnOperationWrapper.FromOrDefault(wrappedInstance);

        // The specific counterpart of AsAssignment listed earlier; the two return different
        // wrapper types.
        public ISimpleAssignmentOperationWrapper? AsSimpleAssignment => ISimpleAssignmentOperationWrapper.FromOrDefault(wrappedInstance);

        public ISingleValueCaseClauseOperationWrapper? AsSingleValueCaseClause => ISingleValueCaseClauseOperationWrapper.FromOrDefault(wrappedInstance);

        public ISizeOfOperationWrapper? AsSizeOf => ISizeOfOperationWrapper.FromOrDefault(wrappedInstance);

        public ISlicePatternOperationWrapper? AsSlicePattern => ISlicePatternOperationWrapper.FromOrDefault(wrappedInstance);

        public ISpreadOperationWrapper? AsSpread => ISpreadOperationWrapper.FromOrDefault(wrappedInstance);

        public IStaticLocalInitializationSemaphoreOperationWrapper? AsStaticLocalInitializationSemaphore => IStaticLocalInitializationSemaphoreOperationWrapper.FromOrDefault(wrappedInstance);

        public IStopOperationWrapper? AsStop => IStopOperationWrapper.FromOrDefault(wrappedInstance);

        public ISwitchCaseOperationWrapper? AsSwitchCase => ISwitchCaseOperationWrapper.FromOrDefault(wrappedInstance);

        public ISwitchExpressionArmOperationWrapper? AsSwitchExpressionArm => ISwitchExpressionArmOperationWrapper.FromOrDefault(wrappedInstance);

        public ISwitchExpressionOperationWrapper? AsSwitchExpression => ISwitchExpressionOperationWrapper.FromOrDefault(wrappedInstance);

        public ISwitchOperationWrapper? AsSwitch => ISwitchOperationWrapper.FromOrDefault(wrappedInstance);

        // AsSymbolInitializer is the general member beside the field, property and parameter
        // initializer members. Like the other general members, it should come after the specific
        // ones in any dispatch that tries both.
        public ISymbolInitializerOperationWrapper? AsSymbolInitializer => ISymbolInitializerOperationWrapper.FromOrDefault(wrappedInstance);

        public IThrowOperationWrapper? AsThrow => IThrowOperationWrapper.FromOrDefault(wrappedInstance);

        public ITranslatedQueryOperationWrapper? AsTranslatedQuery => ITranslatedQueryOperationWrapper.FromOrDefault(wrappedInstance);

        public ITryOperationWrapper? AsTry => ITryOperationWrapper.FromOrDefault(wrappedInstance);

        public ITupleBinaryOperationWrapper? AsTupleBinary => ITupleBinaryOperationWrapper.FromOrDefault(wrappedInstance);

        public ITupleOperationWrapper? AsTuple => ITupleOperationWrapper.FromOrDefault(wrappedInstance);

        public ITypeOfOperationWrapper? AsTypeOf => ITypeOfOperationWrapper.FromOrDefault(wrappedInstance);

        public ITypeParameterObjectCreationOperationWrapper? AsTypeParameterObjectCreation => ITypeParameterObjectCreationOperationWrapper.FromOrDefault(wrappedInstance);

        public ITypePatternOperationWrapper? AsTypePattern => ITypePatternOperationWrapper.FromOrDefault(wrappedInstance);

        // AsUnary forwards to its own wrapper and is separate from AsIncrementOrDecrement; neither
        // member returns the other's type.
        public IUnaryOperationWrapper? AsUnary => IUnaryOperationWrapper.FromOrDefault(wrappedInstance);

        public IUsingDeclarationOperationWrapper? AsUsingDeclaration => IUsingDeclarationOperationWrapper.FromOrDefault(wrappedInstance);

        public IUsingOperationWrapper? AsUsing => IUsingOperationWrapper.FromOrDefault(wrappedInstance);

        public IUtf8StringOperationWrapper? AsUtf8String => IUtf8StringOperationWrapper.FromOrDefault(wrappedInstance);

        public IVariableDeclarationGroupOperationWrapper? AsVariableDeclarationGroup => IVariableDeclarationGroupOperationWrapper.FromOrDefault(wrappedInstance);

        public IVariableDeclarationOperationWrapper? AsVariableDeclaration => IVariableDeclarationOperationWrapper.FromOrDefault(wrappedInstance);

        public IVariableDeclaratorOperationWrapper? AsVariableDeclarator => IVariableDeclaratorOperationWrapper.FromOrDefault(wrappedInstance);

        public IVariableInitializerOperationWrapper? AsVariableInitializer => IVariableInitializerOperationWrapper.FromOrDefault(wrappedInstance);

        public IWhileLoopOperationWrapper? AsWhileLoop => IWhileLoopOperationWrapper.FromOrDefault(wrappedInstance);

        // This is the last As member. Every As member in this block has a To method below for the
        // same wrapper, in the same order. Adding a kind means adding both, with FromOrDefault for
        // the property and From for the method, so the nullable and non-nullable contracts stay
        // paired.
        public IWithOperationWrapper? AsWith => IWithOperationWrapper.FromOrDefault(wrappedInstance);
    }

    /// <summary>
    /// A classic extension method rather than a member of the block above, so its name is Accept on
    /// any IOperation receiver. Overload resolution tries applicable instance methods first, so
    /// op.Accept(visitor) reaches this method only when no instance Accept of IOperation accepts an
    /// OperationVisitorWrapper argument. The call runs the delegate built in the static field,
    /// passing the receiver first and the visitor second.
    /// </summary>
    public static void Accept(this IOperation wrappedInstance, OperationVisitorWrapper visitor) => AcceptAccessor(wrappedInstance, visitor);

    /// <summary>
    /// This starts the To methods. Each one passes the receiver to the matching wrapper's From and
    /// returns the non-nullable wrapper type. What From does with an operation of another kind is
    /// decided inside From, so call a To method only once the kind is known, for example after the
    /// matching As member returned non-null.
    /// </summary>
    public static IAddressOfOperationWrapper ToAddressOf(this IOperation wrappedInstance) => IAddressOfOperationWrapper.From(wrappedInstance);

    public static IAnonymousFunctionOperationWrapper ToAnonymousFunction(this IOperation wrappedInstance) => IAnonymousFunctionOperationWrapper.From(wrappedInstance);

    public static IAnonymousObjectCreationOperationWrapper ToAnonymousObjectCreation(this IOperation wrappedInstance) => IAnonymousObjectCreationOperationWrapper.From(wrappedInstance);

    public static IArgumentOperationWrapper ToArgument(this IOperation wrappedInstance) => IArgumentOperationWrapper.From(wrappedInstance);

    public static IArrayCreationOperationWrapper ToArrayCreation(this IOperation wrappedInstance) => IArrayCreationOperationWrapper.From(wrappedInstance);

    public static IArrayElementReferenceOperationWrapper ToArrayElementReference(this IOperation wrappedInstance) => IArrayElementReferenceOperationWrapper.From(wrappedInstance);

    public static IArrayInitializerOperationWrapper ToArrayInitializer(this IOperation wrappedInstance) => IArrayInitializerOperationWrapper.From(wrappedInstance);

    /// <summary>
    /// The general assignment conversion. As with AsAssignment, the caller chooses between this and
    /// the specific assignment conversions; nothing here picks one.
    /// </summary>
    public static IAssignmentOperationWrapper ToAssignment(this IOperation wrappedInstance) => IAssignmentOperationWrapper.From(wrappedInstance);

    public static IAttributeOperationWrapper ToAttribute(this IOperation wrappedInstance) => IAttributeOperationWrapper.From(wrappedInstance);

    public static IAwaitOperationWrapper ToAwait(this IOperation wrappedInstance) => IAwaitOperationWrapper.From(wrappedInstance);

    public static IBinaryOperationWrapper ToBinary(this IOperation wrappedInstance) => IBinaryOperationWrapper.From(wrappedInstance);

    public static IBinaryPatternOperationWrapper ToBinaryPattern(this IOperation wrappedInstance) => IBinaryPatternOperationWrapper.From(wrappedInstance);

    /// <summary>
    /// Methods rather than properties: a call site reads as a conversion, op.ToBlock(), and each
    /// call reaches From again.
    /// </summary>
    public static IBlockOperationWrapper ToBlock(this IOperation wrappedInstance) => IBlockOperationWrapper.From(wrappedInstance);

    public static IBranchOperationWrapper ToBranch(this IOperation wrappedInstance) => IBranchOperationWrapper.From(wrappedInstance);

    public static ICaseClauseOperationWrapper ToCaseClause(this IOperation wrappedInstance) => ICaseClauseOperationWrapper.From(wrappedInstance);

    public static ICatchClauseOperationWrapper ToCatchClause(this IOperation wrappedInstance) => ICatchClauseOperationWrapper.From(wrappedInstance);

    public static ICaughtExceptionOperationWrapper ToCaughtException(this IOperation wrappedInstance) => ICaughtExceptionOperationWrapper.From(wrappedInstance);

    public static ICoalesceAssignmentOperationWrapper ToCoalesceAssignment(this IOperation wrappedInstance) => ICoalesceAssignmentOperationWrapper.From(wrappedInstance);

    public static ICoalesceOperationWrapper ToCoalesce(this IOperation wrappedInstance) => ICoalesceOperationWrapper.From(wrappedInstance);

    public static ICollectionElementInitializerOperationWrapper ToCollectionElementInitializer(this IOperation wrappedInstance) => ICollectionElementInitializerOperationWrapper.From(wrappedInstance);

    public static ICollectionExpressionElementsPlaceholderOperationWrapper ToCollectionExpressionElementsPlaceholder(this IOperation wrappedInstance) => ICollectionExpressionElementsPlaceholderOperationWrapper.From(wrappedInstance);

    public static ICollectionExpressionOperationWrapper ToCollectionExpression(this IOperation wrappedInstance) => ICollectionExpressionOperationWrapper.From(wrappedInstance);

    public static ICompoundAssignmentOperationWrapper ToCompoundAssignment(this IOperation wrappedInstance) => ICompoundAssignmentOperationWrapper.From(wrappedInstance);

    public static IConditionalAccessInstanceOperationWrapper ToConditionalAccessInstance(this IOperation wrappedInstance) => IConditionalAccessInstanceOperationWrapper.From(wrappedInstance);

    public static IConditionalAccessOperationWrapper ToConditionalAccess(this IOperation wrappedInstance) => IConditionalAccessOperationWrapper.From(wrappedInstance);

    public static IConditionalOperationWrapper ToConditional(this IOperation wrappedInstance) => IConditionalOperationWrapper.From(wrappedInstance);

    public static IConstantPatternOperationWrapper ToConstantPattern(this IOperation wrappedInstance) => IConstantPatternOperationWrapper.From(wrappedInstance);

    public static IConstructorBodyOperationWrapper ToConstructorBody(this IOperation wrappedInstance) => IConstructorBodyOperationWrapper.From(wrappedInstance);

    /// <summary>
    /// A caller that has already stripped implicit conversions by hand can use this when it knows
    /// the node is a conversion. The method adds no check of its own.
    /// </summary>
    public static IConversionOperationWrapper ToConversion(this IOperation wrappedInstance) => IConversionOperationWrapper.From(wrappedInstance);

    public static IDeclarationExpressionOperationWrapper ToDeclarationExpression(this IOperation wrappedInstance) => IDeclarationExpressionOperationWrapper.From(wrappedInstance);

    public static IDeclarationPatternOperationWrapper ToDeclarationPattern(this IOperation wrappedInstance) => IDeclarationPatternOperationWrapper.From(wrappedInstance);

    public static IDeconstructionAssignmentOperationWrapper ToDeconstructionAssignment(this IOperation wrappedInstance) => IDeconstructionAssignmentOperationWrapper.From(wrappedInstance);

    public static IDefaultCaseClauseOperationWrapper ToDefaultCaseClause(this IOperation wrappedInstance) => IDefaultCaseClauseOperationWrapper.From(wrappedInstance);

    public static IDefaultValueOperationWrapper ToDefaultValue(this IOperation wrappedInstance) => IDefaultValueOperationWrapper.From(wrappedInstance);

    public static IDelegateCreationOperationWrapper ToDelegateCreation(this IOperation wrappedInstance) => IDelegateCreationOperationWrapper.From(wrappedInstance);

    public static IDiscardOperationWrapper ToDiscard(this IOperation wrappedInstance) => IDiscardOperationWrapper.From(wrappedInstance);

    public static IDiscardPatternOperationWrapper ToDiscardPattern(this IOperation wrappedInstance) => IDiscardPatternOperationWrapper.From(wrappedInstance);

    public static IDynamicIndexerAccessOperationWrapper ToDynamicIndexerAccess(this IOperation wrappedInstance) => IDynamicIndexerAccessOperationWrapper.From(wrappedInstance);

    public static IDynamicInvocationOperationWrapper ToDynamicInvocation(this IOperation wrappedInstance) => IDynamicInvocationOperationWrapper.From(wrappedInstance);

    public static IDynamicMemberReferenceOperationWrapper ToDynamicMemberReference(this IOperation wrappedInstance) => IDynamicMemberReferenceOperationWrapper.From(wrappedInstance);

    public static IDynamicObjectCreationOperationWrapper ToDynamicObjectCreation(this IOperation wrappedInstance) => IDynamicObjectCreationOperationWrapper.From(wrappedInstance);

    public static IEmptyOperationWrapper ToEmpty(this IOperation wrappedInstance) => IEmptyOperationWrapper.From(wrappedInstance);

    public static IEndOperationWrapper ToEnd(this IOperation wrappedInstance) => IEndOperationWrapper.From(wrappedInstance);

    public static IEventAssignmentOperationWrapper ToEventAssignment(this IOperation wrappedInstance) => IEventAssignmentOperationWrapper.From(wrappedInstance);

    public static IEventReferenceOperationWrapper ToEventReference(this IOperation wrappedInstance) => IEventReferenceOperationWrapper.From(wrappedInstance);

    public static IExpressionStatementOperationWrapper ToExpressionStatement(this IOperation wrappedInstance) => IExpressionStatementOperationWrapper.From(wrappedInstance);

    public static IFieldInitializerOperationWrapper ToFieldInitializer(this IOperation wrappedInstance) => IFieldInitializerOperationWrapper.From(wrappedInstance);

    public static IFieldReferenceOperationWrapper ToFieldReference(this IOperation wrappedInstance) => IFieldReferenceOperationWrapper.From(wrappedInstance);

    public static IFlowAnonymousFunctionOperationWrapper ToFlowAnonymousFunction(this IOperation wrappedInstance) => IFlowAnonymousFunctionOperationWrapper.From(wrappedInstance);

    public static IFlowCaptureOperationWrapper ToFlowCapture(this IOperation wrappedInstance) => IFlowCaptureOperationWrapper.From(wrappedInstance);

    public static IFlowCaptureReferenceOperationWrapper ToFlowCaptureReference(this IOperation wrappedInstance) => IFlowCaptureReferenceOperationWrapper.From(wrappedInstance);

    /// <summary>
    /// The four specific loop conversions and the general ToLoop are separate methods; each returns
    /// only its own wrapper type.
    /// </summary>
    public static IForEachLoopOperationWrapper ToForEachLoop(this IOperation wrappedInstance) => IForEachLoopOperationWrapper.From(wrappedInstance);

    public static IForLoopOperationWrapper ToForLoop(this IOperation wrappedInstance) => IForLoopOperationWrapper.From(wrappedInstance);

    public static IForToLoopOperationWrapper ToForToLoop(this IOperation wrappedInstance) => IForToLoopOperationWrapper.From(wrappedInstance);

    public static IFunctionPointerInvocationOperationWrapper ToFunctionPointerInvocation(this IOperation wrappedInstance) => IFunctionPointerInvocationOperationWrapper.From(wrappedInstance);

    public static IImplicitIndexerReferenceOperationWrapper ToImplicitIndexerReference(this IOperation wrappedInstance) => IImplicitIndexerReferenceOperationWrapper.From(wrappedInstance);

    public static IIncrementOrDecrementOperationWrapper ToIncrementOrDecrement(this IOperation wrappedInstance) => IIncrementOrDecrementOperationWrapper.From(wrappedInstance);

    public static IInlineArrayAccessOperationWrapper ToInlineArrayAccess(this IOperation wrappedInstance) => IInlineArrayAccessOperationWrapper.From(wrappedInstance);

    public static IInstanceReferenceOperationWrapper ToInstanceReference(this IOperation wrappedInstance) => IInstanceReferenceOperationWrapper.From(wrappedInstance);

    /// <summary>
    /// Each of the seven interpolated-string conversions calls its own wrapper's From. Content,
    /// interpolation and text nodes are converted by the method matching the node's kind.
    /// </summary>
    public static IInterpolatedStringAdditionOperationWrapper ToInterpolatedStringAddition(this IOperation wrappedInstance) => IInterpolatedStringAdditionOperationWrapper.From(wrappedInstance);

    public static IInterpolatedStringAppendOperationWrapper ToInterpolatedStringAppend(this IOperation wrappedInstance) => IInterpolatedStringAppendOperationWrapper.From(wrappedInstance);

    public static IInterpolatedStringContentOperationWrapper ToInterpolatedStringContent(this IOperation wrappedInstance) => IInterpolatedStringContentOperationWrapper.From(wrappedInstance);

    public static IInterpolatedStringHandlerArgumentPlaceholderOperationWrapper ToInterpolatedStringHandlerArgumentPlaceholder(this IOperation wrappedInstance) => IInterpolatedStringHandlerArgumentPlaceholderOperationWrapper.From(wrappedInstance);

    public static IInterpolatedStringHandlerCreationOperationWrapper ToInterpolatedStringHandlerCreation(this IOperation wrappedInstance) => IInterpolatedStringHandlerCreationOperationWrapper.From(wrappedInstance);

    public static IInterpolatedStringOperationWrapper ToInterpolatedString(this IOperation wrappedInstance) => IInterpolatedStringOperationWrapper.From(wrappedInstance);

    public static IInterpolatedStringTextOperationWrapper ToInterpolatedStringText(this IOperation wrappedInstance) => IInterpolatedStringTextOperationWrapper.From(wrappedInstance);

    public static IInterpolationOperationWrapper ToInterpolation(this IOperation wrappedInstance) => IInterpolationOperationWrapper.From(wrappedInstance);

    public static IInvalidOperationWrapper ToInvalid(this IOperation wrappedInstance) => IInvalidOperationWrapper.From(wrappedInstance);

    /// <summary>
    /// ToInvocation returns its wrapper directly; callers that only might have an invocation should
    /// use AsInvocation instead to get the nullable form.
    /// </summary>
    public static IInvocationOperationWrapper ToInvocation(this IOperation wrappedInstance) => IInvocationOperationWrapper.From(wrappedInstance);

    public static IIsNullOperationWrapper ToIsNull(this IOperation wrappedInstance) => IIsNullOperationWrapper.From(wrappedInstance);

    public static IIsPatternOperationWrapper ToIsPattern(this IOperation wrappedInstance) => IIsPatternOperationWrapper.From(wrappedInstance);

    public static IIsTypeOperationWrapper ToIsType(this IOperation wrappedInstance) => IIsTypeOperationWrapper.From(wrappedInstance);

    public static ILabeledOperationWrapper ToLabeled(this IOperation wrappedInstance) => ILabeledOperationWrapper.From(wrappedInstance);

    public static IListPatternOperationWrapper ToListPattern(this IOperation wrappedInstance) => IListPatternOperationWrapper.From(wrappedInstance);

    public static ILiteralOperationWrapper ToLiteral(this IOperation wrappedInstance) => ILiteralOperationWrapper.From(wrappedInstance);

    public static ILocalFunctionOperationWrapper ToLocalFunction(this IOperation wrappedInstance) => ILocalFunctionOperationWrapper.From(wrappedInstance);

    public static ILocalReferenceOperationWrapper ToLocalReference(this IOperation wrappedInstance) => ILocalReferenceOperationWrapper.From(wrappedInstance);

    public static ILockOperationWrapper ToLock(this IOperation wrappedInstance) => ILockOperationWrapper.From(wrappedInstance);

    /// <summary>
    /// The general loop conversion; pairs with AsLoop in the block above and keeps the same
    /// position relative to the other kinds.
    /// </summary>
    public static ILoopOperationWrapper ToLoop(this IOperation wrappedInstance) => ILoopOperationWrapper.From(wrappedInstance);

    public static IMemberInitializerOperationWrapper ToMemberInitializer(this IOperation wrappedInstance) => IMemberInitializerOperationWrapper.From(wrappedInstance);

    public static IMemberReferenceOperationWrapper ToMemberReference(this IOperation wrappedInstance) => IMemberReferenceOperationWrapper.From(wrappedInstance);

    public static IMethodBodyBaseOperationWrapper ToMethodBodyBase(this IOperation wrappedInstance) => IMethodBodyBaseOperationWrapper.From(wrappedInstance);

    public static IMethodBodyOperationWrapper ToMethodBody(this IOperation wrappedInstance) => IMethodBodyOperationWrapper.From(wrappedInstance);

    public static IMethodReferenceOperationWrapper ToMethodReference(this IOperation wrappedInstance) => IMethodReferenceOperationWrapper.From(wrappedInstance);

    public static INameOfOperationWrapper ToNameOf(this IOperation wrappedInstance) => INameOfOperationWrapper.From(wrappedInstance);

    public static INegatedPatternOperationWrapper ToNegatedPattern(this IOperation wrappedInstance) => INegatedPatternOperationWrapper.From(wrappedInstance);

    public static IObjectCreationOperationWrapper ToObjectCreation(this IOperation wrappedInstance) => IObjectCreationOperationWrapper.From(wrappedInstance);

    public static IObjectOrCollectionInitializerOperationWrapper ToObjectOrCollectionInitializer(this IOperation wrappedInstance) => IObjectOrCollectionInitializerOperationWrapper.From(wrappedInstance);

    public static IOmittedArgumentOperationWrapper ToOmittedArgument(this IOperation wrappedInstance) => IOmittedArgumentOperationWrapper.From(wrappedInstance);

    public static IParameterInitializerOperationWrapper ToParameterInitializer(this IOperation wrappedInstance) => IParameterInitializerOperationWrapper.From(wrappedInstance);

    public static IParameterReferenceOperationWrapper ToParameterReference(this IOperation wrappedInstance) => IParameterReferenceOperationWrapper.From(wrappedInstance);

    public static IParenthesizedOperationWrapper ToParenthesized(this IOperation wrappedInstance) => IParenthesizedOperationWrapper.From(wrappedInstance);

    public static IPatternCaseClauseOperationWrapper ToPatternCaseClause(this IOperation wrappedInstance) => IPatternCaseClauseOperationWrapper.From(wrappedInstance);

    /// <summary>
    /// The general pattern conversion. It returns IPatternOperationWrapper even when a more
    /// specific pattern wrapper would also fit; use the specific To method for that type.
    /// </summary>
    public static IPatternOperationWrapper ToPattern(this IOperation wrappedInstance) => IPatternOperationWrapper.From(wrappedInstance);

    public static IPropertyInitializerOperationWrapper ToPropertyInitializer(this IOperation wrappedInstance) => IPropertyInitializerOperationWrapper.From(wrappedInstance);

    public static IPropertyReferenceOperationWrapper ToPropertyReference(this IOperation wrappedInstance) => IPropertyReferenceOperationWrapper.From(wrappedInstance);

    public static IPropertySubpatternOperationWrapper ToPropertySubpattern(this IOperation wrappedInstance) => IPropertySubpatternOperationWrapper.From(wrappedInstance);

    public static IRaiseEventOperationWrapper ToRaiseEvent(this IOperation wrappedInstance) => IRaiseEventOperationWrapper.From(wrappedInstance);

    public static IRangeCaseClauseOperationWrapper ToRangeCaseClause(this IOperation wrappedInstance) => IRangeCaseClauseOperationWrapper.From(wrappedInstance);

    public static IRangeOperationWrapper ToRange(this IOperation wrappedInstance) => IRangeOperationWrapper.From(wrappedInstance);

    public static IRecursivePatternOperationWrapper ToRecursivePattern(this IOperation wrappedInstance) => IRecursivePatternOperationWrapper.From(wrappedInstance);

    public static IReDimClauseOperationWrapper ToReDimClause(this IOperation wrappedInstance) => IReDimClauseOperationWrapper.From(wrappedInstance);

    public static IReDimOperationWrapper ToReDim(this IOperation wrappedInstance) => IReDimOperationWrapper.From(wrappedInstance);

    public static IRelationalCaseClauseOperationWrapper ToRelationalCaseClause(this IOperation wrappedInstance) => IRelationalCaseClauseOperationWrapper.From(wrappedInstance);

    public static IRelationalPatternOperationWrapper ToRelationalPattern(this IOperation wrappedInstance) => IRelationalPatternOperationWrapper.From(wrappedInstance);

    public static IReturnOperationWrapper ToReturn(this IOperation wrappedInstance) => IReturnOperationWrapper.From(wrappedInstance);

    /// <summary>
    /// Pairs with AsSimpleAssignment. If the receiver's kind is uncertain, the As form gives a null
    /// to test instead of relying on From.
    /// </summary>
    public static ISimpleAssignmentOperationWrapper ToSimpleAssignment(this IOperation wrappedInstance) => ISimpleAssignmentOperationWrapper.From(wrappedInstance);

    public static ISingleValueCaseClauseOperationWrapper ToSingleValueCaseClause(this IOperation wrappedInstance) => ISingleValueCaseClauseOperationWrapper.From(wrappedInstance);

    public static ISizeOfOperationWrapper ToSizeOf(this IOperation wrappedInstance) => ISizeOfOperationWrapper.From(wrappedInstance);

    public static ISlicePatternOperationWrapper ToSlicePattern(this IOperation wrappedInstance) => ISlicePatternOperationWrapper.From(wrappedInstance);

    public static ISpreadOperationWrapper ToSpread(this IOperation wrappedInstance) => ISpreadOperationWrapper.From(wrappedInstance);

    public static IStaticLocalInitializationSemaphoreOperationWrapper ToStaticLocalInitializationSemaphore(this IOperation wrappedInstance) => IStaticLocalInitializationSemaphoreOperationWrapper.From(wrappedInstance);

    public static IStopOperationWrapper ToStop(this IOperation wrappedInstance) => IStopOperationWrapper.From(wrappedInstance);

    public static ISwitchCaseOperationWrapper ToSwitchCase(this IOperation wrappedInstance) => ISwitchCaseOperationWrapper.From(wrappedInstance);

    public static ISwitchExpressionArmOperationWrapper ToSwitchExpressionArm(this IOperation wrappedInstance) => ISwitchExpressionArmOperationWrapper.From(wrappedInstance);

    public static ISwitchExpressionOperationWrapper ToSwitchExpression(this IOperation wrappedInstance) => ISwitchExpressionOperationWrapper.From(wrappedInstance);

    public static ISwitchOperationWrapper ToSwitch(this IOperation wrappedInstance) => ISwitchOperationWrapper.From(wrappedInstance);

    /// <summary>
    /// Pairs with AsSymbolInitializer and returns the general initializer wrapper, not the field,
    /// property or parameter one.
    /// </summary>
    public static ISymbolInitializerOperationWrapper ToSymbolInitializer(this IOperation wrappedInstance) => ISymbolInitializerOperationWrapper.From(wrappedInstance);

    public static IThrowOperationWrapper ToThrow(this IOperation wrappedInstance) => IThrowOperationWrapper.From(wrappedInstance);

    public static ITranslatedQueryOperationWrapper ToTranslatedQuery(this IOperation wrappedInstance) => ITranslatedQueryOperationWrapper.From(wrappedInstance);

    public static ITryOperationWrapper ToTry(this IOperation wrappedInstance) => ITryOperationWrapper.From(wrappedInstance);

    public static ITupleBinaryOperationWrapper ToTupleBinary(this IOperation wrappedInstance) => ITupleBinaryOperationWrapper.From(wrappedInstance);

    public static ITupleOperationWrapper ToTuple(this IOperation wrappedInstance) => ITupleOperationWrapper.From(wrappedInstance);

    public static ITypeOfOperationWrapper ToTypeOf(this IOperation wrappedInstance) => ITypeOfOperationWrapper.From(wrappedInstance);

    public static ITypeParameterObjectCreationOperationWrapper ToTypeParameterObjectCreation(this IOperation wrappedInstance) => ITypeParameterObjectCreationOperationWrapper.From(wrappedInstance);

    public static ITypePatternOperationWrapper ToTypePattern(this IOperation wrappedInstance) => ITypePatternOperationWrapper.From(wrappedInstance);

    /// <summary>
    /// Pairs with AsUnary and returns the unary wrapper only.
    /// </summary>
    public static IUnaryOperationWrapper ToUnary(this IOperation wrappedInstance) => IUnaryOperationWrapper.From(wrappedInstance);

    public static IUsingDeclarationOperationWrapper ToUsingDeclaration(this IOperation wrappedInstance) => IUsingDeclarationOperationWrapper.From(wrappedInstance);

    public static IUsingOperationWrapper ToUsing(this IOperation wrappedInstance) => IUsingOperationWrapper.From(wrappedInstance);

    public static IUtf8StringOperationWrapper ToUtf8String(this IOperation wrappedInstance) => IUtf8StringOperationWrapper.From(wrappedInstance);

    public static IVariableDeclarationGroupOperationWrapper ToVariableDeclarationGroup(this IOperation wrappedInstance) => IVariableDeclarationGroupOperationWrapper.From(wrappedInstance);

    public static IVariableDeclarationOperationWrapper ToVariableDeclaration(this IOperation wrappedInstance) => IVariableDeclarationOperationWrapper.From(wrappedInstance);

    public static IVariableDeclaratorOperationWrapper ToVariableDeclarator(this IOperation wrappedInstance) => IVariableDeclaratorOperationWrapper.From(wrappedInstance);

    public static IVariableInitializerOperationWrapper ToVariableInitializer(this IOperation wrappedInstance) => IVariableInitializerOperationWrapper.From(wrappedInstance);

    public static IWhileLoopOperationWrapper ToWhileLoop(this IOperation wrappedInstance) => IWhileLoopOperationWrapper.From(wrappedInstance);

    /// <summary>
    /// This is the last To method, matching AsWith at the end of the As block. The return type and
    /// the factory's declaring type are checked by the compiler. A method name that doesn't match
    /// its wrapper is not checked, so a copied line must have its name and both type names changed
    /// together.
    /// </summary>
    public static IWithOperationWrapper ToWith(this IOperation wrappedInstance) => IWithOperationWrapper.From(wrappedInstance);
}
