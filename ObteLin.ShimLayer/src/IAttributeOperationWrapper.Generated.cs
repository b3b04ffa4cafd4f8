/*
 * Wraps a Roslyn IOperation whose runtime object implements the attribute operation interface.
 * That interface is named here only as a string and is resolved once, at type initialization,
 * through TypeRegister.LatestType. From and FromOrDefault are the only ways to get a wrapper that
 * holds an instance, and both go through IsInstance, which hands the resolved type and this
 * struct's cache to TypeExtensions.CanWrap. ConstantValue, Kind, Syntax and Type read the wrapped
 * instance directly; every other member calls a delegate built by AccessorFactory from the
 * resolved type and a member name. Equality and hashing defer to the wrapped instance.
 */
#pragma warning disable
namespace ObteLin.ShimLayer
{
    /// <summary>
    /// A readonly struct, so copying a wrapper copies only the reference to the operation;
    /// default(IAttributeOperationWrapper) holds null.
    /// </summary>
    public readonly struct IAttributeOperationWrapper : IOperationWrapper, IWrapper, System.IEquatable<IAttributeOperationWrapper>
    {
        /// <summary>
        /// Null in a default wrapper or one made by From(null). Otherwise it is an operation that
        /// passed IsInstance, because the constructor is private and only From calls it.
        /// </summary>
        public Microsoft.CodeAnalysis.IOperation WrappedInstance { get; }

        private IAttributeOperationWrapper(Microsoft.CodeAnalysis.IOperation wrappedInstance)
        {
            WrappedInstance = wrappedInstance;
        }

        /// <summary>
        /// Lets code holding only an IWrapper reach the instance as object, which Equals(object)
        /// relies on when comparing against wrappers of other types.
        /// </summary>
        object IWrapper.WrappedInstance => WrappedInstance;
        /// <summary>
        /// Returns 0 for a default wrapper and otherwise the operation's own hash, so a wrapper
        /// hashes the same as the instance it holds, matching Equals, which treats the two as
        /// equal.
        /// </summary>
        public override int GetHashCode()  =>
            WrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// True when obj is any IWrapper, even a different wrapper struct, that holds an equal
        /// instance, or when obj is the raw operation itself. The two-argument Equals is the static
        /// object.Equals, so two null instances count as equal.
        /// </summary>
        public override bool Equals(object obj) =>
            (obj is IWrapper wrapper && Equals(WrappedInstance, wrapper.WrappedInstance))
            || Equals(WrappedInstance, obj);

        /// <summary>
        /// Two default wrappers compare equal here, because object.Equals(null, null) is true.
        /// </summary>
        public bool Equals(IAttributeOperationWrapper other) =>
            Equals(WrappedInstance, other.WrappedInstance);

        public static bool operator ==(IAttributeOperationWrapper left, IAttributeOperationWrapper right) =>
            Equals(left.WrappedInstance, right.WrappedInstance);

        public static bool operator !=(IAttributeOperationWrapper left, IAttributeOperationWrapper right) =>
            !Equals(left.WrappedInstance, right.WrappedInstance);

        /// <summary> See Roslyn <see cref="Microsoft.CodeAnalysis.IOperation" /></summary>
        public Microsoft.CodeAnalysis.Optional<object> ConstantValue =>
            WrappedInstance.ConstantValue;

        /// <summary> See Roslyn <see cref="Microsoft.CodeAnalysis.IOperation" /></summary>
        public Microsoft.CodeAnalysis.OperationKind Kind =>
            WrappedInstance.Kind;

        /// <summary> See Roslyn <see cref="Microsoft.CodeAnalysis.IOperation" /></summary>
        public Microsoft.CodeAnalysis.SyntaxNode Syntax =>
            WrappedInstance.Syntax;

        /// <summary> See Roslyn <see cref="Microsoft.CodeAnalysis.IOperation" /></summary>
        public Microsoft.CodeAnalysis.ITypeSymbol Type =>
            WrappedInstance.Type;

        /// <summary> See Roslyn <see cref="Microsoft.CodeAnalysis.IOperation" /></summary>
        [System.Obsolete("This API has performance penalties, please use ChildOperations instead.", false)]
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation> Children =>
            ChildrenAccessor(WrappedInstance);

        /// <summary> See Roslyn <see cref="Microsoft.CodeAnalysis.IOperation" /></summary>
        public bool IsImplicit =>
            IsImplicitAccessor(WrappedInstance);

        /// <summary> See Roslyn <see cref="Microsoft.CodeAnalysis.IOperation" /></summary>
        public string Language =>
            LanguageAccessor(WrappedInstance);

        /// <summary> See Roslyn <see cref="Microsoft.CodeAnalysis.Operations.IAttributeOperation" /></summary>
        public Microsoft.CodeAnalysis.IOperation Operation =>
            OperationAccessor(WrappedInstance);

        /// <summary> See Roslyn <see cref="Microsoft.CodeAnalysis.IOperation" /></summary>
        public Microsoft.CodeAnalysis.IOperation Parent =>
            ParentAccessor(WrappedInstance);

        /// <summary> See Roslyn <see cref="Microsoft.CodeAnalysis.IOperation" /></summary>
        public Microsoft.CodeAnalysis.SemanticModel SemanticModel =>
            SemanticModelAccessor(WrappedInstance);

        /// <summary> See Roslyn <see cref="Microsoft.CodeAnalysis.IOperation" /></summary>
        public void Accept(OperationVisitorWrapper visitor) =>
            AcceptAccessor(WrappedInstance, visitor);

        /// <summary>
        /// Returns null instead of throwing when IsInstance rejects the operation. When it accepts,
        /// From runs IsInstance a second time before building the wrapper.
        /// </summary>
        public static IAttributeOperationWrapper? FromOrDefault(Microsoft.CodeAnalysis.IOperation instance) =>
            IsInstance(instance) ? From(instance) : default(IAttributeOperationWrapper?);

        /// <summary>
        /// Three outcomes: null yields a default wrapper rather than an exception, an accepted
        /// operation is wrapped, and anything else throws InvalidCastException carrying the runtime
        /// type's full name.
        /// </summary>
        public static IAttributeOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance)
        {
            if (instance is null)
            {
                return default(IAttributeOperationWrapper);
            }
            else if (IsInstance(instance))
            {
                return new IAttributeOperationWrapper(instance);
            }
            throw new System.InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.IAttributeOperation'");
        }

        /// <summary>
        /// Passes this struct's resolved type and its own cache to CanWrap, so each wrapper type
        /// keeps a separate cache.
        /// </summary>
        public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance) =>
            ObteLin.ShimLayer.Extensions.TypeExtensions.CanWrap(WrappedType, CanWrapCache, instance);

        /// <summary>
        /// Static initializers run in textual order, and every accessor field below reads
        /// WrappedType while it is being initialized. Moved beneath them, this field would still be
        /// null when they use it.
        /// </summary>
        private static readonly System.Type WrappedType = ObteLin.ShimLayer.Common.TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.IAttributeOperation");

        /// <summary>
        /// Maps a System.Type to a bool. Being static, one dictionary serves every call and thread
        /// for this wrapper type, and ConcurrentDictionary allows concurrent reads and writes.
        /// </summary>
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<System.Type, bool> CanWrapCache = new();

        /// <summary>
        /// Each accessor is built once, during type initialization, from WrappedType and a member
        /// name string. Renaming the wrapper property does not change which member the delegate
        /// targets; only the string does.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>> ChildrenAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Children");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, bool> IsImplicitAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "IsImplicit");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, string> LanguageAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, string>>(WrappedType, "Language");

        /// <summary>
        /// Returns the operation the attribute holds, typed as a plain IOperation, so callers
        /// wanting its specific shape must wrap or cast it themselves.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> OperationAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Operation");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ParentAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Parent");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel> SemanticModelAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel>>(WrappedType, "SemanticModel");

        /// <summary>
        /// Accept is the only member built with CreateMethod rather than CreateProperty. It passes
        /// the method name and an empty Type array, and the delegate takes the operation and the
        /// visitor wrapper and returns nothing.
        /// </summary>
        private static readonly System.Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper> AcceptAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper>>(WrappedType, "Accept", System.Array.Empty<System.Type>());
    }
}
#pragma warning restore
