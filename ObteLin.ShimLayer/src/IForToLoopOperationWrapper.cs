/*
 * Presents a Roslyn IOperation as a Visual Basic For...To loop operation while naming that
 * interface only as a string: the type is found by its full name, and each property is read
 * through a delegate built from that type and the property's name. Code starts with IsInstance,
 * From or FromOrDefault to test or convert a raw operation, then reads from the returned struct,
 * whose only state is the operation reference. The resolved type, every accessor delegate and the
 * IsInstance cache are static, so they are built once per struct type and shared across instances
 * and threads. Equality and hashing go by the wrapped operation, and the conversion operators move
 * the same operation to and from ILoopOperationWrapper.
 */
namespace ObteLin.ShimLayer
{
    public readonly struct IForToLoopOperationWrapper : IOperationWrapper, System.IEquatable<IForToLoopOperationWrapper>
    {
        /// <summary>
        /// Looked up once when the struct type is first initialized; static field initializers run
        /// top to bottom, so the accessor fields below that read this value must stay after it.
        /// </summary>
        private static readonly System.Type WrappedType = ObteLin.ShimLayer.Common.TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.IForToLoopOperation", null);
        /// <summary>
        /// One dictionary per struct type, passed to CanWrap with WrappedType; its concurrent type
        /// allows IsInstance to run on several threads at once.
        /// </summary>
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<System.Type, bool> CanWrapCache = new System.Collections.Concurrent.ConcurrentDictionary<System.Type, bool>();

        /// <summary>
        /// Holds null for default(IForToLoopOperationWrapper) and for From(null); every member
        /// reads the operation through this field.
        /// </summary>
        private readonly Microsoft.CodeAnalysis.IOperation wrappedInstance;

        /// <summary>
        /// Reachable only from From, after IsInstance has accepted the operation.
        /// </summary>
        private IForToLoopOperationWrapper(Microsoft.CodeAnalysis.IOperation wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        public Microsoft.CodeAnalysis.IOperation WrappedInstance => this.wrappedInstance;

        /// <summary>
        /// Same reference typed as object, read by Equals(object) of any other wrapper that only
        /// sees IWrapper.
        /// </summary>
        System.Object IWrapper.WrappedInstance => this.wrappedInstance;

        public override int GetHashCode()
        {
            // Null maps to 0, matching Equals, under which two wrappers over null are equal.
            return this.wrappedInstance?.GetHashCode() ?? 0;
        }

        public override bool Equals(System.Object obj)
        {
            // Matches both another wrapper over the same operation and the bare operation: for a
            // wrapper over operation Y, Equals(Y) falls through to the final return and compares Y
            // with Y.
            if (obj is IWrapper wrapper)
            {
                return System.Object.Equals(this.wrappedInstance, wrapper.WrappedInstance)
                       || System.Object.Equals(this.wrappedInstance, obj);
            }

            return System.Object.Equals(this.wrappedInstance, obj);
        }

        public bool Equals(IForToLoopOperationWrapper other)
        {
            // Object.Equals returns true for two nulls, so default wrappers compare equal here and
            // in == and !=.
            return System.Object.Equals(this.wrappedInstance, other.wrappedInstance);
        }

        public static bool operator ==(IForToLoopOperationWrapper left, IForToLoopOperationWrapper right)
        {
            return System.Object.Equals(left.wrappedInstance, right.wrappedInstance);
        }

        public static bool operator !=(IForToLoopOperationWrapper left, IForToLoopOperationWrapper right)
        {
            return !System.Object.Equals(left.wrappedInstance, right.wrappedInstance);
        }

        /// <summary>
        /// Read directly through IOperation, unlike the delegate-backed members, so each throws
        /// NullReferenceException when the wrapper holds null.
        /// </summary>
        public Microsoft.CodeAnalysis.Optional<System.Object> ConstantValue => this.wrappedInstance.ConstantValue;

        public Microsoft.CodeAnalysis.OperationKind Kind => this.wrappedInstance.Kind;

        public Microsoft.CodeAnalysis.SyntaxNode Syntax => this.wrappedInstance.Syntax;

        public Microsoft.CodeAnalysis.ITypeSymbol Type => this.wrappedInstance.Type;

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> BodyAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Body");

        public Microsoft.CodeAnalysis.IOperation Body => BodyAccessor(this.wrappedInstance);

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>> ChildrenAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Children");

#pragma warning disable RS0030, CS0618
        [System.Obsolete("This API has performance penalties, please use ChildOperations instead.")]
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation> Children => ChildrenAccessor(this.wrappedInstance);
#pragma warning restore RS0030, CS0618

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.ILabelSymbol> ContinueLabelAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.ILabelSymbol>>(WrappedType, "ContinueLabel");

        public Microsoft.CodeAnalysis.ILabelSymbol ContinueLabel => ContinueLabelAccessor(this.wrappedInstance);

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.ILabelSymbol> ExitLabelAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.ILabelSymbol>>(WrappedType, "ExitLabel");

        public Microsoft.CodeAnalysis.ILabelSymbol ExitLabel => ExitLabelAccessor(this.wrappedInstance);

        /// <summary>
        /// InitialValue is the operation for the starting value assigned to the loop control
        /// variable.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> InitialValueAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "InitialValue");

        public Microsoft.CodeAnalysis.IOperation InitialValue => InitialValueAccessor(this.wrappedInstance);

        /// <summary>
        /// IsChecked tells whether the loop's arithmetic on the control variable is done with
        /// overflow checking.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, System.Boolean> IsCheckedAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, System.Boolean>>(WrappedType, "IsChecked");

        public System.Boolean IsChecked => IsCheckedAccessor(this.wrappedInstance);

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, System.Boolean> IsImplicitAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, System.Boolean>>(WrappedType, "IsImplicit");

        public System.Boolean IsImplicit => IsImplicitAccessor(this.wrappedInstance);

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, System.String> LanguageAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, System.String>>(WrappedType, "Language");

        public System.String Language => LanguageAccessor(this.wrappedInstance);

        /// <summary>
        /// LimitValue is the operation for the bound written after To.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> LimitValueAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "LimitValue");

        public Microsoft.CodeAnalysis.IOperation LimitValue => LimitValueAccessor(this.wrappedInstance);

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.ILocalSymbol>> LocalsAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.ILocalSymbol>>>(WrappedType, "Locals");

        public System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.ILocalSymbol> Locals => LocalsAccessor(this.wrappedInstance);

        /// <summary>
        /// LoopControlVariable is an operation, not a symbol, because the control variable may be a
        /// declaration or a reference to an existing variable or member.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> LoopControlVariableAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "LoopControlVariable");

        public Microsoft.CodeAnalysis.IOperation LoopControlVariable => LoopControlVariableAccessor(this.wrappedInstance);

        /// <summary>
        /// Declared to return the shim's LoopKind enum rather than Roslyn's, so callers get the
        /// shim type directly.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, ObteLin.ShimLayer.LoopKind> LoopKindAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, ObteLin.ShimLayer.LoopKind>>(WrappedType, "LoopKind");

        public ObteLin.ShimLayer.LoopKind LoopKind => LoopKindAccessor(this.wrappedInstance);

        /// <summary>
        /// NextVariables holds the variables listed on the closing Next statement, and is empty
        /// when Next names none.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.IOperation>> NextVariablesAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "NextVariables");

        public System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.IOperation> NextVariables => NextVariablesAccessor(this.wrappedInstance);

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ParentAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Parent");

        public Microsoft.CodeAnalysis.IOperation Parent => ParentAccessor(this.wrappedInstance);

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel> SemanticModelAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel>>(WrappedType, "SemanticModel");

        public Microsoft.CodeAnalysis.SemanticModel SemanticModel => SemanticModelAccessor(this.wrappedInstance);

        /// <summary>
        /// StepValue is the operation for the increment after Step.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> StepValueAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "StepValue");

        public Microsoft.CodeAnalysis.IOperation StepValue => StepValueAccessor(this.wrappedInstance);

        /// <summary>
        /// Created with an empty parameter-type array; the resulting delegate takes the operation
        /// first and the visitor second.
        /// </summary>
        private static readonly System.Action<Microsoft.CodeAnalysis.IOperation, ObteLin.ShimLayer.OperationVisitorWrapper> AcceptAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Action<Microsoft.CodeAnalysis.IOperation, ObteLin.ShimLayer.OperationVisitorWrapper>>(WrappedType, "Accept", System.Array.Empty<System.Type>());

        public void Accept(ObteLin.ShimLayer.OperationVisitorWrapper visitor) => AcceptAccessor(this.wrappedInstance, visitor);

        /// <summary>
        /// Returns null rather than throwing when the operation is not a For...To loop; what a null
        /// argument gives depends on whether CanWrap accepts null, in which case From hands back a
        /// default wrapper.
        /// </summary>
        public static IForToLoopOperationWrapper? FromOrDefault(Microsoft.CodeAnalysis.IOperation instance)
        {
            if (!IsInstance(instance))
            {
                return null;
            }

            return From(instance);
        }

        public static IForToLoopOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance)
        {
            // Null input gives a default wrapper instead of an exception, leaving wrappedInstance
            // null.
            if (instance == null)
            {
                return default;
            }

            if (IsInstance(instance))
            {
                return new IForToLoopOperationWrapper(instance);
            }

            // Any other non-null operation, such as a For Each loop, throws here with its runtime
            // type name in the message.
            throw new System.InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.IForToLoopOperation'");
        }

        public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance)
        {
            // Type checks defer entirely to CanWrap, using this struct's own resolved type and
            // cache.
            return ObteLin.ShimLayer.Extensions.TypeExtensions.CanWrap(WrappedType, CanWrapCache, instance);
        }

        /// <summary>
        /// Widening re-wraps the same operation through ILoopOperationWrapper.From.
        /// </summary>
        public static implicit operator ILoopOperationWrapper(IForToLoopOperationWrapper up) => ILoopOperationWrapper.From(up.WrappedInstance);

        /// <summary>
        /// Narrowing runs through From, so a different loop kind throws InvalidCastException and a
        /// null operation yields a default wrapper.
        /// </summary>
        public static explicit operator IForToLoopOperationWrapper(ILoopOperationWrapper down) => IForToLoopOperationWrapper.From(down.WrappedInstance);
    }
}
