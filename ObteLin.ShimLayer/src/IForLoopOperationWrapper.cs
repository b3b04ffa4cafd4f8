/*
 * Presents a Roslyn IOperation as a for-loop operation without naming that interface in code: the
 * interface type is looked up by its full name, and each loop-specific property is read through a
 * delegate built from that type and the property name. Callers first test or convert a raw
 * operation with IsInstance, From or FromOrDefault, then read properties off the returned struct,
 * which holds nothing but the operation reference. The resolved type, the delegates and the
 * IsInstance cache are static, so they are set up once for the struct type and shared by every
 * instance and thread. Equality and hashing follow the wrapped operation, and the conversion
 * operators re-wrap the same operation as or from an ILoopOperationWrapper.
 */
namespace ObteLin.ShimLayer
{
    public readonly struct IForLoopOperationWrapper : IOperationWrapper, System.IEquatable<IForLoopOperationWrapper>
    {
        /// <summary>
        /// Resolved by passing the full interface name to TypeRegister.LatestType when the struct
        /// type is first initialized; static initializers run in textual order, so this field must
        /// stay above every accessor field that is built from it.
        /// </summary>
        private static readonly System.Type WrappedType = ObteLin.ShimLayer.Common.TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.IForLoopOperation", null);
        /// <summary>
        /// Shared by all instances and threads of this struct and handed to CanWrap together with
        /// WrappedType; being concurrent, it tolerates IsInstance calls from several threads at
        /// once.
        /// </summary>
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<System.Type, bool> CanWrapCache = new System.Collections.Concurrent.ConcurrentDictionary<System.Type, bool>();

        /// <summary>
        /// Null in a default-constructed wrapper and in the result of From(null); all members below
        /// read through this reference.
        /// </summary>
        private readonly Microsoft.CodeAnalysis.IOperation wrappedInstance;

        /// <summary>
        /// Private so that, apart from default, instances only come from From, which has already
        /// checked IsInstance.
        /// </summary>
        private IForLoopOperationWrapper(Microsoft.CodeAnalysis.IOperation wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        public Microsoft.CodeAnalysis.IOperation WrappedInstance => this.wrappedInstance;

        /// <summary>
        /// Exposes the same reference as object for code that only knows IWrapper, which is what
        /// Equals(object) on another wrapper reads.
        /// </summary>
        System.Object IWrapper.WrappedInstance => this.wrappedInstance;

        public override int GetHashCode()
        {
            // A null operation hashes to 0, so two default wrappers, which compare equal, also
            // hash alike.
            return this.wrappedInstance?.GetHashCode() ?? 0;
        }

        public override bool Equals(System.Object obj)
        {
            // A wrapper equals another wrapper over the same operation and also equals the raw
            // operation itself: for a wrapper over operation X, Equals(X) reaches the last return
            // and compares X with X.
            if (obj is IWrapper wrapper)
            {
                return System.Object.Equals(this.wrappedInstance, wrapper.WrappedInstance)
                       || System.Object.Equals(this.wrappedInstance, obj);
            }

            return System.Object.Equals(this.wrappedInstance, obj);
        }

        public bool Equals(IForLoopOperationWrapper other)
        {
            // Object.Equals treats two nulls as equal, so two default wrappers are equal here and
            // under the operators below.
            return System.Object.Equals(this.wrappedInstance, other.wrappedInstance);
        }

        public static bool operator ==(IForLoopOperationWrapper left, IForLoopOperationWrapper right)
        {
            return System.Object.Equals(left.wrappedInstance, right.wrappedInstance);
        }

        public static bool operator !=(IForLoopOperationWrapper left, IForLoopOperationWrapper right)
        {
            return !System.Object.Equals(left.wrappedInstance, right.wrappedInstance);
        }

        /// <summary>
        /// These four go straight through the IOperation interface instead of a delegate, so on a
        /// wrapper holding null each throws NullReferenceException.
        /// </summary>
        public Microsoft.CodeAnalysis.Optional<System.Object> ConstantValue => this.wrappedInstance.ConstantValue;

        public Microsoft.CodeAnalysis.OperationKind Kind => this.wrappedInstance.Kind;

        public Microsoft.CodeAnalysis.SyntaxNode Syntax => this.wrappedInstance.Syntax;

        public Microsoft.CodeAnalysis.ITypeSymbol Type => this.wrappedInstance.Type;

        /// <summary>
        /// In a C# for statement AtLoopBottom holds the incrementor operations that run after each
        /// pass of the body.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.IOperation>> AtLoopBottomAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "AtLoopBottom");

        public System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.IOperation> AtLoopBottom => AtLoopBottomAccessor(this.wrappedInstance);

        /// <summary>
        /// Before holds the initializer operations that run once ahead of the first condition
        /// check.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.IOperation>> BeforeAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Before");

        public System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.IOperation> Before => BeforeAccessor(this.wrappedInstance);

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> BodyAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Body");

        public Microsoft.CodeAnalysis.IOperation Body => BodyAccessor(this.wrappedInstance);

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>> ChildrenAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Children");

#pragma warning disable RS0030, CS0618
        [System.Obsolete("This API has performance penalties, please use ChildOperations instead.")]
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation> Children => ChildrenAccessor(this.wrappedInstance);
#pragma warning restore RS0030, CS0618

        /// <summary>
        /// Condition may be null, as for a for statement written without a condition.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ConditionAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Condition");

        public Microsoft.CodeAnalysis.IOperation Condition => ConditionAccessor(this.wrappedInstance);

        /// <summary>
        /// ConditionLocals are locals whose scope is the condition part, listed apart from Locals.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.ILocalSymbol>> ConditionLocalsAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.ILocalSymbol>>>(WrappedType, "ConditionLocals");

        public System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.ILocalSymbol> ConditionLocals => ConditionLocalsAccessor(this.wrappedInstance);

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.ILabelSymbol> ContinueLabelAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.ILabelSymbol>>(WrappedType, "ContinueLabel");

        public Microsoft.CodeAnalysis.ILabelSymbol ContinueLabel => ContinueLabelAccessor(this.wrappedInstance);

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.ILabelSymbol> ExitLabelAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.ILabelSymbol>>(WrappedType, "ExitLabel");

        public Microsoft.CodeAnalysis.ILabelSymbol ExitLabel => ExitLabelAccessor(this.wrappedInstance);

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, System.Boolean> IsImplicitAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, System.Boolean>>(WrappedType, "IsImplicit");

        public System.Boolean IsImplicit => IsImplicitAccessor(this.wrappedInstance);

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, System.String> LanguageAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, System.String>>(WrappedType, "Language");

        public System.String Language => LanguageAccessor(this.wrappedInstance);

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.ILocalSymbol>> LocalsAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.ILocalSymbol>>>(WrappedType, "Locals");

        public System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.ILocalSymbol> Locals => LocalsAccessor(this.wrappedInstance);

        /// <summary>
        /// The delegate is declared to return the shim's own LoopKind enum, not Roslyn's, so
        /// callers get the shim type straight from the Roslyn value.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, ObteLin.ShimLayer.LoopKind> LoopKindAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, ObteLin.ShimLayer.LoopKind>>(WrappedType, "LoopKind");

        public ObteLin.ShimLayer.LoopKind LoopKind => LoopKindAccessor(this.wrappedInstance);

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ParentAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Parent");

        public Microsoft.CodeAnalysis.IOperation Parent => ParentAccessor(this.wrappedInstance);

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel> SemanticModelAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel>>(WrappedType, "SemanticModel");

        public Microsoft.CodeAnalysis.SemanticModel SemanticModel => SemanticModelAccessor(this.wrappedInstance);

        /// <summary>
        /// Built with an empty parameter-type array; the delegate takes the wrapped operation first
        /// and the visitor second.
        /// </summary>
        private static readonly System.Action<Microsoft.CodeAnalysis.IOperation, ObteLin.ShimLayer.OperationVisitorWrapper> AcceptAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Action<Microsoft.CodeAnalysis.IOperation, ObteLin.ShimLayer.OperationVisitorWrapper>>(WrappedType, "Accept", System.Array.Empty<System.Type>());

        /// <summary>
        /// Dispatches through the wrapped operation, handing it the visitor unchanged.
        /// </summary>
        public void Accept(ObteLin.ShimLayer.OperationVisitorWrapper visitor) => AcceptAccessor(this.wrappedInstance, visitor);

        /// <summary>
        /// Gives null instead of throwing when the operation is not a for loop; for a null argument
        /// the result depends on what CanWrap answers for null, either null here or a default
        /// wrapper from From.
        /// </summary>
        public static IForLoopOperationWrapper? FromOrDefault(Microsoft.CodeAnalysis.IOperation instance)
        {
            if (!IsInstance(instance))
            {
                return null;
            }

            return From(instance);
        }

        public static IForLoopOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance)
        {
            // A null operation yields a default wrapper rather than an exception, so the null
            // travels on into wrappedInstance.
            if (instance == null)
            {
                return default;
            }

            if (IsInstance(instance))
            {
                return new IForLoopOperationWrapper(instance);
            }

            // Any non-null operation of another kind, a while loop for instance, fails here with
            // its runtime type name in the message.
            throw new System.InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.IForLoopOperation'");
        }

        public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance)
        {
            // All type checking for this wrapper goes through CanWrap with this struct's own
            // resolved type and cache.
            return ObteLin.ShimLayer.Extensions.TypeExtensions.CanWrap(WrappedType, CanWrapCache, instance);
        }

        /// <summary>
        /// Widening to the general loop wrapper wraps the same operation again through
        /// ILoopOperationWrapper.From.
        /// </summary>
        public static implicit operator ILoopOperationWrapper(IForLoopOperationWrapper up) => ILoopOperationWrapper.From(up.WrappedInstance);

        /// <summary>
        /// Narrowing goes through From, so a loop of another kind throws InvalidCastException and a
        /// null wrapped operation gives a default wrapper.
        /// </summary>
        public static explicit operator IForLoopOperationWrapper(ILoopOperationWrapper down) => IForLoopOperationWrapper.From(down.WrappedInstance);
    }
}
