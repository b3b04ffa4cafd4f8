/*
 * Wraps a Roslyn IOperation that is a method invocation. The struct exposes the target method,
 * receiver, arguments, virtual dispatch flag and constrained type, all read through delegates that
 * AccessorFactory builds by name against an interface type resolved by TypeRegister. Kind, Syntax,
 * Type and ConstantValue come straight from IOperation. A wrapper is obtained through From, which
 * throws on an operation of the wrong kind, or through FromOrDefault, which returns null instead.
 * Both rely on IsInstance, whose result CanWrap works out using a cache private to this struct.
 */
namespace ObteLin.ShimLayer
{
    public struct IInvocationOperationWrapper : ObteLin.ShimLayer.IOperationWrapper, ObteLin.ShimLayer.IWrapper, System.IEquatable<ObteLin.ShimLayer.IInvocationOperationWrapper>
    {
        /// <summary>
        /// This holds the wrapped operation and is null only in a default wrapper.
        /// </summary>
        private readonly Microsoft.CodeAnalysis.IOperation wrappedInstance;
        
        /// <summary>
        /// The constructor is reachable only from From, after IsInstance has approved the
        /// operation.
        /// </summary>
        private IInvocationOperationWrapper(Microsoft.CodeAnalysis.IOperation wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }
        public Microsoft.CodeAnalysis.IOperation WrappedInstance => this.wrappedInstance;
        object ObteLin.ShimLayer.IWrapper.WrappedInstance => this.wrappedInstance;
        /// <summary>
        /// The hash comes from the wrapped operation, so a wrapper and the bare operation it holds
        /// hash alike. This matches Equals(object), which treats them as equal.
        /// </summary>
        public override int GetHashCode() =>
            this.wrappedInstance?.GetHashCode() ?? 0;
        /// <summary>
        /// The static two-argument object.Equals is used throughout, so null operations compare
        /// without throwing. A wrapper of any other kind that holds the same invocation counts as
        /// equal.
        /// </summary>
        public override bool Equals(object obj) =>
            obj is ObteLin.ShimLayer.IWrapper wrapper && Equals(this.wrappedInstance, wrapper.WrappedInstance) || Equals(this.wrappedInstance, obj);
        public bool Equals(ObteLin.ShimLayer.IInvocationOperationWrapper other) =>
            Equals(this.wrappedInstance, other.wrappedInstance);
        /// <summary>
        /// Two default wrappers compare equal, because both hold null.
        /// </summary>
        public static bool operator ==(ObteLin.ShimLayer.IInvocationOperationWrapper left, ObteLin.ShimLayer.IInvocationOperationWrapper right) =>
            Equals(left.wrappedInstance, right.wrappedInstance);
        public static bool operator !=(ObteLin.ShimLayer.IInvocationOperationWrapper left, ObteLin.ShimLayer.IInvocationOperationWrapper right) =>
            !Equals(left.wrappedInstance, right.wrappedInstance);
        
        /// <summary>
        /// These are read directly from IOperation with no accessor, so they throw
        /// NullReferenceException on a default wrapper.
        /// </summary>
        public Microsoft.CodeAnalysis.Optional<object> ConstantValue => this.wrappedInstance.ConstantValue;
        public Microsoft.CodeAnalysis.OperationKind Kind => this.wrappedInstance.Kind;
        public Microsoft.CodeAnalysis.SyntaxNode Syntax => this.wrappedInstance.Syntax;
        public Microsoft.CodeAnalysis.ITypeSymbol Type => this.wrappedInstance.Type;
        /// <summary>
        /// The accessor was requested with a delegate type whose result is an immutable array of
        /// IArgumentOperationWrapper, so callers get wrapped arguments rather than raw operations.
        /// </summary>
        public System.Collections.Immutable.ImmutableArray<ObteLin.ShimLayer.IArgumentOperationWrapper> Arguments => ArgumentsAccessor(this.wrappedInstance);
        /// <summary>
        /// Because of the false argument, code that reads Children still compiles, with a warning.
        /// </summary>
        [System.Obsolete("This API has performance penalties, please use ChildOperations instead.", false)]
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation> Children => ChildrenAccessor(this.wrappedInstance);
        /// <summary>
        /// Like the members that follow, this is read through a delegate built against WrappedType
        /// by property name.
        /// </summary>
        public Microsoft.CodeAnalysis.ITypeSymbol ConstrainedToType => ConstrainedToTypeAccessor(this.wrappedInstance);
        /// <summary>
        /// The receiver comes back as a raw IOperation, not as a wrapper.
        /// </summary>
        public Microsoft.CodeAnalysis.IOperation Instance => InstanceAccessor(this.wrappedInstance);
        public bool IsImplicit => IsImplicitAccessor(this.wrappedInstance);
        /// <summary>
        /// This reads the invocation's own IsVirtual value through the accessor.
        /// </summary>
        public bool IsVirtual => IsVirtualAccessor(this.wrappedInstance);
        public string Language => LanguageAccessor(this.wrappedInstance);
        public Microsoft.CodeAnalysis.IOperation Parent => ParentAccessor(this.wrappedInstance);
        public Microsoft.CodeAnalysis.SemanticModel SemanticModel => SemanticModelAccessor(this.wrappedInstance);
        /// <summary>
        /// The symbol returned is a plain IMethodSymbol, so it can be used directly with other
        /// Roslyn symbol APIs.
        /// </summary>
        public Microsoft.CodeAnalysis.IMethodSymbol TargetMethod => TargetMethodAccessor(this.wrappedInstance);
        /// <summary>
        /// The visitor is handed over as an OperationVisitorWrapper, matching the delegate type
        /// given to CreateMethod.
        /// </summary>
        public void Accept(ObteLin.ShimLayer.OperationVisitorWrapper visitor) =>
            AcceptAccessor(this.wrappedInstance, visitor);
        /// <summary>
        /// FromOrDefault lets callers test and wrap in one step. Example: a non-invocation
        /// operation gives null here, but From would throw InvalidCastException.
        /// </summary>
        public static System.Nullable<ObteLin.ShimLayer.IInvocationOperationWrapper> FromOrDefault(Microsoft.CodeAnalysis.IOperation instance) =>
            IsInstance(instance) ? From(instance) : default(System.Nullable<ObteLin.ShimLayer.IInvocationOperationWrapper>);
        /// <summary>
        /// A null operation gives a default wrapper, not an exception. Its members then fail as
        /// described above.
        /// </summary>
        public static ObteLin.ShimLayer.IInvocationOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance) =>
            instance is null
                ? default(ObteLin.ShimLayer.IInvocationOperationWrapper)
                : IsInstance(instance)
                    ? new IInvocationOperationWrapper(instance)
                    : throw new System.InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.IInvocationOperation'");
        /// <summary>
        /// CanWrap receives the target type, the cache and the operation. This struct does no other
        /// type test of its own.
        /// </summary>
        public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance) =>
            ObteLin.ShimLayer.Extensions.TypeExtensions.CanWrap(WrappedType, CanWrapCache, instance);
        /// <summary>
        /// This must stay above the accessor fields, which static initialization builds in textual
        /// order and which read this value.
        /// </summary>
        private static readonly System.Type WrappedType =
            Common.TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.IInvocationOperation");
        /// <summary>
        /// The cache is keyed by System.Type and is private to this struct, so it is not shared
        /// with other wrappers.
        /// </summary>
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<System.Type, bool> CanWrapCache =
            new System.Collections.Concurrent.ConcurrentDictionary<System.Type, bool>();
        /// <summary>
        /// Each accessor, including this one, is built once per type and then reused by every
        /// instance.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Immutable.ImmutableArray<ObteLin.ShimLayer.IArgumentOperationWrapper>> ArgumentsAccessor =
            Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Immutable.ImmutableArray<ObteLin.ShimLayer.IArgumentOperationWrapper>>>(WrappedType, "Arguments");
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>> ChildrenAccessor =
            Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Children");
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.ITypeSymbol> ConstrainedToTypeAccessor =
            Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.ITypeSymbol>>(WrappedType, "ConstrainedToType");
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> InstanceAccessor =
            Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Instance");
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, bool> IsImplicitAccessor =
            Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "IsImplicit");
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, bool> IsVirtualAccessor =
            Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "IsVirtual");
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, string> LanguageAccessor =
            Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, string>>(WrappedType, "Language");
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ParentAccessor =
            Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Parent");
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel> SemanticModelAccessor =
            Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel>>(WrappedType, "SemanticModel");
        /// <summary>
        /// The accessor is created by property name, so TargetMethod must be a readable property on
        /// the resolved type.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IMethodSymbol> TargetMethodAccessor =
            Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IMethodSymbol>>(WrappedType, "TargetMethod");
        /// <summary>
        /// Accept is bound as a method whose first parameter is the operation and whose second is
        /// the visitor wrapper.
        /// </summary>
        private static readonly System.Action<Microsoft.CodeAnalysis.IOperation, ObteLin.ShimLayer.OperationVisitorWrapper> AcceptAccessor =
            Common.AccessorFactory.CreateMethod<System.Action<Microsoft.CodeAnalysis.IOperation, ObteLin.ShimLayer.OperationVisitorWrapper>>(WrappedType, "Accept");
    }
}
