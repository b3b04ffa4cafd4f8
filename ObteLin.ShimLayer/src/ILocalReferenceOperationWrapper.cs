/*
 * Wraps a Roslyn IOperation that references a local variable, exposing the local symbol and
 * whether the reference is a declaration. Members specific to the local reference interface go
 * through delegates that AccessorFactory builds by name against a type found by TypeRegister. The
 * members IOperation already declares are read directly. Construction goes through From or
 * FromOrDefault, which let only operations accepted by IsInstance become non-default wrappers.
 * Equality and hashing follow the held operation.
 */
namespace ObteLin.ShimLayer
{
    public struct ILocalReferenceOperationWrapper : ObteLin.ShimLayer.IOperationWrapper, ObteLin.ShimLayer.IWrapper, System.IEquatable<ObteLin.ShimLayer.ILocalReferenceOperationWrapper>
    {
        /// <summary>
        /// This is the single field behind every member. It is null when the wrapper is default.
        /// </summary>
        private readonly Microsoft.CodeAnalysis.IOperation wrappedInstance;
        
        /// <summary>
        /// Keeping the constructor private forces callers through From and its IsInstance check.
        /// </summary>
        private ILocalReferenceOperationWrapper(Microsoft.CodeAnalysis.IOperation wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }
        public Microsoft.CodeAnalysis.IOperation WrappedInstance => this.wrappedInstance;
        object ObteLin.ShimLayer.IWrapper.WrappedInstance => this.wrappedInstance;
        /// <summary>
        /// A default wrapper hashes to 0. Otherwise the hash is the operation's own.
        /// </summary>
        public override int GetHashCode() =>
            this.wrappedInstance?.GetHashCode() ?? 0;
        /// <summary>
        /// This matches another IWrapper whose WrappedInstance is the same operation, or the
        /// operation object itself. The static object.Equals makes null comparisons safe from
        /// exceptions.
        /// </summary>
        public override bool Equals(object obj) =>
            obj is ObteLin.ShimLayer.IWrapper wrapper && Equals(this.wrappedInstance, wrapper.WrappedInstance) || Equals(this.wrappedInstance, obj);
        public bool Equals(ObteLin.ShimLayer.ILocalReferenceOperationWrapper other) =>
            Equals(this.wrappedInstance, other.wrappedInstance);
        /// <summary>
        /// Equality here is equality of the wrapped operations, just as in Equals.
        /// </summary>
        public static bool operator ==(ObteLin.ShimLayer.ILocalReferenceOperationWrapper left, ObteLin.ShimLayer.ILocalReferenceOperationWrapper right) =>
            Equals(left.wrappedInstance, right.wrappedInstance);
        public static bool operator !=(ObteLin.ShimLayer.ILocalReferenceOperationWrapper left, ObteLin.ShimLayer.ILocalReferenceOperationWrapper right) =>
            !Equals(left.wrappedInstance, right.wrappedInstance);
        
        /// <summary>
        /// These come from IOperation directly and throw NullReferenceException when the wrapper
        /// holds no operation.
        /// </summary>
        public Microsoft.CodeAnalysis.Optional<object> ConstantValue => this.wrappedInstance.ConstantValue;
        public Microsoft.CodeAnalysis.OperationKind Kind => this.wrappedInstance.Kind;
        public Microsoft.CodeAnalysis.SyntaxNode Syntax => this.wrappedInstance.Syntax;
        public Microsoft.CodeAnalysis.ITypeSymbol Type => this.wrappedInstance.Type;
        /// <summary>
        /// The attribute's false flag means uses of Children produce a warning only.
        /// </summary>
        [System.Obsolete("This API has performance penalties, please use ChildOperations instead.", false)]
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation> Children => ChildrenAccessor(this.wrappedInstance);
        /// <summary>
        /// This value is read from the wrapped operation by an accessor built against WrappedType,
        /// as are the members that follow.
        /// </summary>
        public bool IsDeclaration => IsDeclarationAccessor(this.wrappedInstance);
        public bool IsImplicit => IsImplicitAccessor(this.wrappedInstance);
        public string Language => LanguageAccessor(this.wrappedInstance);
        /// <summary>
        /// The accessor returns the ILocalSymbol itself, without wrapping it.
        /// </summary>
        public Microsoft.CodeAnalysis.ILocalSymbol Local => LocalAccessor(this.wrappedInstance);
        public Microsoft.CodeAnalysis.IOperation Parent => ParentAccessor(this.wrappedInstance);
        public Microsoft.CodeAnalysis.SemanticModel SemanticModel => SemanticModelAccessor(this.wrappedInstance);
        public void Accept(ObteLin.ShimLayer.OperationVisitorWrapper visitor) =>
            AcceptAccessor(this.wrappedInstance, visitor);
        /// <summary>
        /// A rejected operation gives null here rather than the exception that From would raise.
        /// </summary>
        public static System.Nullable<ObteLin.ShimLayer.ILocalReferenceOperationWrapper> FromOrDefault(Microsoft.CodeAnalysis.IOperation instance) =>
            IsInstance(instance) ? From(instance) : default(System.Nullable<ObteLin.ShimLayer.ILocalReferenceOperationWrapper>);
        /// <summary>
        /// Null input yields a default wrapper. An operation of another kind yields
        /// InvalidCastException, whose message names its runtime type.
        /// </summary>
        public static ObteLin.ShimLayer.ILocalReferenceOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance) =>
            instance is null
                ? default(ObteLin.ShimLayer.ILocalReferenceOperationWrapper)
                : IsInstance(instance)
                    ? new ILocalReferenceOperationWrapper(instance)
                    : throw new System.InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.ILocalReferenceOperation'");
        /// <summary>
        /// This delegates entirely to CanWrap, passing it this struct's interface type and cache.
        /// </summary>
        public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance) =>
            ObteLin.ShimLayer.Extensions.TypeExtensions.CanWrap(WrappedType, CanWrapCache, instance);
        /// <summary>
        /// This is resolved by the interface's full name. It has to be initialized before the
        /// accessor fields below, because static initializers run in textual order.
        /// </summary>
        private static readonly System.Type WrappedType =
            Common.TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.ILocalReferenceOperation");
        /// <summary>
        /// This cache belongs to this struct alone, keyed by runtime type.
        /// </summary>
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<System.Type, bool> CanWrapCache =
            new System.Collections.Concurrent.ConcurrentDictionary<System.Type, bool>();
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>> ChildrenAccessor =
            Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Children");
        /// <summary>
        /// Like every accessor here, this is a static delegate built once and shared across all
        /// wrappers.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, bool> IsDeclarationAccessor =
            Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "IsDeclaration");
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, bool> IsImplicitAccessor =
            Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "IsImplicit");
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, string> LanguageAccessor =
            Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, string>>(WrappedType, "Language");
        /// <summary>
        /// The delegate type declares ILocalSymbol as the result, which is the type the Local
        /// property exposes.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.ILocalSymbol> LocalAccessor =
            Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.ILocalSymbol>>(WrappedType, "Local");
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ParentAccessor =
            Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Parent");
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel> SemanticModelAccessor =
            Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel>>(WrappedType, "SemanticModel");
        /// <summary>
        /// Accept is obtained as a method accessor taking the operation and the visitor wrapper.
        /// </summary>
        private static readonly System.Action<Microsoft.CodeAnalysis.IOperation, ObteLin.ShimLayer.OperationVisitorWrapper> AcceptAccessor =
            Common.AccessorFactory.CreateMethod<System.Action<Microsoft.CodeAnalysis.IOperation, ObteLin.ShimLayer.OperationVisitorWrapper>>(WrappedType, "Accept");
    }
}
