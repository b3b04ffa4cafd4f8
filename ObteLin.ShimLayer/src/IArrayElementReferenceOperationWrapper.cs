/*
 * Wraps a Roslyn IOperation that is an array element reference. The wrapper keeps the operation
 * exactly as given. The four members declared on IOperation itself are read directly, and every
 * member specific to the array element interface is read through a delegate that AccessorFactory
 * builds once per type by property or method name. The interface type is looked up by name first,
 * and each accessor field is then built against it. Callers get a wrapper through From or
 * FromOrDefault, both of which consult IsInstance before the private constructor runs. Equality
 * and hashing follow the wrapped operation, not the wrapper.
 */
namespace ObteLin.ShimLayer
{
    public struct IArrayElementReferenceOperationWrapper : ObteLin.ShimLayer.IOperationWrapper, ObteLin.ShimLayer.IWrapper, System.IEquatable<ObteLin.ShimLayer.IArrayElementReferenceOperationWrapper>
    {
        /// <summary>
        /// This is the only instance state. It is null in a default wrapper, which is what From
        /// returns for a null operation.
        /// </summary>
        private readonly Microsoft.CodeAnalysis.IOperation wrappedInstance;
        
        /// <summary>
        /// The constructor is private so that every non-default wrapper is created by From after
        /// IsInstance has accepted the operation.
        /// </summary>
        private IArrayElementReferenceOperationWrapper(Microsoft.CodeAnalysis.IOperation wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }
        public Microsoft.CodeAnalysis.IOperation WrappedInstance => this.wrappedInstance;
        /// <summary>
        /// The explicit implementation lets code that holds only an IWrapper get at the operation
        /// as object. Equals(object) relies on this to match wrappers of other types.
        /// </summary>
        object ObteLin.ShimLayer.IWrapper.WrappedInstance => this.wrappedInstance;
        /// <summary>
        /// A default wrapper hashes to 0. This agrees with Equals, under which two default wrappers
        /// are equal because object.Equals(null, null) returns true.
        /// </summary>
        public override int GetHashCode() =>
            this.wrappedInstance?.GetHashCode() ?? 0;
        /// <summary>
        /// The two-argument Equals here binds to the static object.Equals, so null on either side
        /// is handled. Any IWrapper holding the same operation matches, and so does the bare
        /// operation itself. Example: for a wrapper of operation X, both Equals(X) and
        /// Equals(someOtherWrapperOfX) return true.
        /// </summary>
        public override bool Equals(object obj) =>
            obj is ObteLin.ShimLayer.IWrapper wrapper && Equals(this.wrappedInstance, wrapper.WrappedInstance) || Equals(this.wrappedInstance, obj);
        public bool Equals(ObteLin.ShimLayer.IArrayElementReferenceOperationWrapper other) =>
            Equals(this.wrappedInstance, other.wrappedInstance);
        /// <summary>
        /// The operators compare the held operations the same way Equals does, so == and Equals
        /// always agree.
        /// </summary>
        public static bool operator ==(ObteLin.ShimLayer.IArrayElementReferenceOperationWrapper left, ObteLin.ShimLayer.IArrayElementReferenceOperationWrapper right) =>
            Equals(left.wrappedInstance, right.wrappedInstance);
        public static bool operator !=(ObteLin.ShimLayer.IArrayElementReferenceOperationWrapper left, ObteLin.ShimLayer.IArrayElementReferenceOperationWrapper right) =>
            !Equals(left.wrappedInstance, right.wrappedInstance);
        
        /// <summary>
        /// These four members are declared on IOperation, so they need no accessor. On a default
        /// wrapper they throw NullReferenceException because the held operation is null.
        /// </summary>
        public Microsoft.CodeAnalysis.Optional<object> ConstantValue => this.wrappedInstance.ConstantValue;
        public Microsoft.CodeAnalysis.OperationKind Kind => this.wrappedInstance.Kind;
        public Microsoft.CodeAnalysis.SyntaxNode Syntax => this.wrappedInstance.Syntax;
        public Microsoft.CodeAnalysis.ITypeSymbol Type => this.wrappedInstance.Type;
        /// <summary>
        /// From here on, each member calls a delegate that was built against WrappedType by
        /// property name and takes the raw operation.
        /// </summary>
        public Microsoft.CodeAnalysis.IOperation ArrayReference => ArrayReferenceAccessor(this.wrappedInstance);
        /// <summary>
        /// The false argument makes any use of Children a compiler warning, not an error.
        /// </summary>
        [System.Obsolete("This API has performance penalties, please use ChildOperations instead.", false)]
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation> Children => ChildrenAccessor(this.wrappedInstance);
        public System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.IOperation> Indices => IndicesAccessor(this.wrappedInstance);
        public bool IsImplicit => IsImplicitAccessor(this.wrappedInstance);
        public string Language => LanguageAccessor(this.wrappedInstance);
        public Microsoft.CodeAnalysis.IOperation Parent => ParentAccessor(this.wrappedInstance);
        public Microsoft.CodeAnalysis.SemanticModel SemanticModel => SemanticModelAccessor(this.wrappedInstance);
        public void Accept(ObteLin.ShimLayer.OperationVisitorWrapper visitor) =>
            AcceptAccessor(this.wrappedInstance, visitor);
        /// <summary>
        /// Unlike From, this returns null instead of throwing when IsInstance rejects the
        /// operation. When IsInstance accepts it, From runs the check a second time before
        /// wrapping.
        /// </summary>
        public static System.Nullable<ObteLin.ShimLayer.IArrayElementReferenceOperationWrapper> FromOrDefault(Microsoft.CodeAnalysis.IOperation instance) =>
            IsInstance(instance) ? From(instance) : default(System.Nullable<ObteLin.ShimLayer.IArrayElementReferenceOperationWrapper>);
        /// <summary>
        /// A null operation gives a default wrapper rather than an exception. A non-null operation
        /// that IsInstance rejects raises InvalidCastException, naming the operation's runtime type
        /// and the target interface.
        /// </summary>
        public static ObteLin.ShimLayer.IArrayElementReferenceOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance) =>
            instance is null
                ? default(ObteLin.ShimLayer.IArrayElementReferenceOperationWrapper)
                : IsInstance(instance)
                    ? new IArrayElementReferenceOperationWrapper(instance)
                    : throw new System.InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.IArrayElementReferenceOperation'");
        /// <summary>
        /// This passes the resolved interface type and this struct's own cache to CanWrap. The
        /// cache is keyed by System.Type.
        /// </summary>
        public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance) =>
            ObteLin.ShimLayer.Extensions.TypeExtensions.CanWrap(WrappedType, CanWrapCache, instance);
        /// <summary>
        /// Static initializers run in textual order, and every accessor field below reads this one
        /// while it is being built. If this field were moved lower, those accessors would be built
        /// with a null type.
        /// </summary>
        private static readonly System.Type WrappedType =
            Common.TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.IArrayElementReferenceOperation");
        /// <summary>
        /// Each wrapper struct has its own cache, so answers for this interface never mix with
        /// another wrapper's.
        /// </summary>
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<System.Type, bool> CanWrapCache =
            new System.Collections.Concurrent.ConcurrentDictionary<System.Type, bool>();
        /// <summary>
        /// Each accessor is created once, during static initialization, and is shared by every
        /// wrapper of this type. Its delegate type fixes the argument and return types requested
        /// from AccessorFactory.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ArrayReferenceAccessor =
            Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "ArrayReference");
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>> ChildrenAccessor =
            Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Children");
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.IOperation>> IndicesAccessor =
            Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Indices");
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, bool> IsImplicitAccessor =
            Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "IsImplicit");
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, string> LanguageAccessor =
            Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, string>>(WrappedType, "Language");
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ParentAccessor =
            Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Parent");
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel> SemanticModelAccessor =
            Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel>>(WrappedType, "SemanticModel");
        /// <summary>
        /// This uses CreateMethod rather than CreateProperty because Accept is a method that
        /// receives the visitor wrapper as its second argument.
        /// </summary>
        private static readonly System.Action<Microsoft.CodeAnalysis.IOperation, ObteLin.ShimLayer.OperationVisitorWrapper> AcceptAccessor =
            Common.AccessorFactory.CreateMethod<System.Action<Microsoft.CodeAnalysis.IOperation, ObteLin.ShimLayer.OperationVisitorWrapper>>(WrappedType, "Accept");
    }
}
