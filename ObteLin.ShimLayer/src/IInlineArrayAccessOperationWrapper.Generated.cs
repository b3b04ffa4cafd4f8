/*
 * Wraps a Roslyn IOperation whose runtime object implements the inline array access operation
 * interface, resolved by name through TypeRegister.LatestType when the struct's static fields
 * initialize. IsInstance decides whether an operation fits by calling TypeExtensions.CanWrap with
 * that type and a per-struct cache. From and FromOrDefault build wrappers only for operations that
 * pass. ConstantValue, Kind, Syntax and Type read the operation directly, while Argument, Instance
 * and the other members call delegates AccessorFactory built from the type and a member name.
 * Equality and hashing depend on the wrapped operation alone.
 */
#pragma warning disable
namespace ObteLin.ShimLayer
{
    /// <summary>
    /// A readonly struct holding one reference; its default value wraps null.
    /// </summary>
    public readonly struct IInlineArrayAccessOperationWrapper : IOperationWrapper, IWrapper, System.IEquatable<IInlineArrayAccessOperationWrapper>
    {
        /// <summary>
        /// Null only in a default wrapper or after From(null); otherwise an operation IsInstance
        /// accepted, since only From reaches the private constructor.
        /// </summary>
        public Microsoft.CodeAnalysis.IOperation WrappedInstance { get; }

        /// <summary>
        /// Stores the operation without checking it; the check happens in From before this is
        /// called.
        /// </summary>
        private IInlineArrayAccessOperationWrapper(Microsoft.CodeAnalysis.IOperation wrappedInstance)
        {
            WrappedInstance = wrappedInstance;
        }

        /// <summary>
        /// Gives IWrapper users the instance as object, and lets Equals(object) compare against any
        /// other wrapper type.
        /// </summary>
        object IWrapper.WrappedInstance => WrappedInstance;
        /// <summary>
        /// 0 for a default wrapper; otherwise the operation's hash, so a wrapper and its raw
        /// operation land in the same hash bucket, as Equals requires.
        /// </summary>
        public override int GetHashCode()  =>
            WrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// Matches any IWrapper holding an equal instance, whatever its wrapper type, and also the
        /// raw operation itself. The static object.Equals used here treats two nulls as equal and
        /// otherwise calls the instance's Equals.
        /// </summary>
        public override bool Equals(object obj) =>
            (obj is IWrapper wrapper && Equals(WrappedInstance, wrapper.WrappedInstance))
            || Equals(WrappedInstance, obj);

        /// <summary>
        /// Two default wrappers are equal, because both instances are null.
        /// </summary>
        public bool Equals(IInlineArrayAccessOperationWrapper other) =>
            Equals(WrappedInstance, other.WrappedInstance);

        /// <summary>
        /// Must give the same answer as Equals(IInlineArrayAccessOperationWrapper); the != operator
        /// below is its exact negation.
        /// </summary>
        public static bool operator ==(IInlineArrayAccessOperationWrapper left, IInlineArrayAccessOperationWrapper right) =>
            Equals(left.WrappedInstance, right.WrappedInstance);

        public static bool operator !=(IInlineArrayAccessOperationWrapper left, IInlineArrayAccessOperationWrapper right) =>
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

        /// <summary> See Roslyn <see cref="Microsoft.CodeAnalysis.Operations.IInlineArrayAccessOperation" /></summary>
        public Microsoft.CodeAnalysis.IOperation Argument =>
            ArgumentAccessor(WrappedInstance);

        /// <summary> See Roslyn <see cref="Microsoft.CodeAnalysis.IOperation" /></summary>
        [System.Obsolete("This API has performance penalties, please use ChildOperations instead.", false)]
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation> Children =>
            ChildrenAccessor(WrappedInstance);

        /// <summary> See Roslyn <see cref="Microsoft.CodeAnalysis.Operations.IInlineArrayAccessOperation" /></summary>
        public Microsoft.CodeAnalysis.IOperation Instance =>
            InstanceAccessor(WrappedInstance);

        /// <summary> See Roslyn <see cref="Microsoft.CodeAnalysis.IOperation" /></summary>
        public bool IsImplicit =>
            IsImplicitAccessor(WrappedInstance);

        /// <summary> See Roslyn <see cref="Microsoft.CodeAnalysis.IOperation" /></summary>
        public string Language =>
            LanguageAccessor(WrappedInstance);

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
        /// Returns an empty nullable instead of throwing when IsInstance rejects the operation; on
        /// acceptance From performs the IsInstance test again.
        /// </summary>
        public static IInlineArrayAccessOperationWrapper? FromOrDefault(Microsoft.CodeAnalysis.IOperation instance) =>
            IsInstance(instance) ? From(instance) : default(IInlineArrayAccessOperationWrapper?);

        /// <summary>
        /// Either returns a wrapper or throws; a null argument is not an error and gives a default
        /// wrapper.
        /// </summary>
        public static IInlineArrayAccessOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance)
        {
            // Checked before IsInstance, so null never reaches CanWrap through this path.
            if (instance is null)
            {
                return default(IInlineArrayAccessOperationWrapper);
            }
            else if (IsInstance(instance))
            {
                // Reached only after IsInstance succeeds, which keeps the invariant on
                // WrappedInstance.
                return new IInlineArrayAccessOperationWrapper(instance);
            }
            // Any non-null operation IsInstance rejects ends here; the message carries its runtime
            // type's full name.
            throw new System.InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.IInlineArrayAccessOperation'");
        }

        /// <summary>
        /// Type matching is delegated to CanWrap, together with this struct's resolved type and
        /// cache.
        /// </summary>
        public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance) =>
            ObteLin.ShimLayer.Extensions.TypeExtensions.CanWrap(WrappedType, CanWrapCache, instance);

        /// <summary>
        /// Must stay above the accessor fields, because static initializers run in textual order
        /// and each accessor reads WrappedType.
        /// </summary>
        private static readonly System.Type WrappedType = ObteLin.ShimLayer.Common.TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.IInlineArrayAccessOperation");

        /// <summary>
        /// Static and keyed by System.Type, so one map from type to bool serves all threads for
        /// this wrapper.
        /// </summary>
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<System.Type, bool> CanWrapCache = new();

        /// <summary>
        /// ArgumentAccessor and InstanceAccessor share the same delegate type and differ only in
        /// the name string, so swapping the strings would compile yet swap what Argument and
        /// Instance return.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ArgumentAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Argument");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>> ChildrenAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Children");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> InstanceAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Instance");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, bool> IsImplicitAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "IsImplicit");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, string> LanguageAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, string>>(WrappedType, "Language");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ParentAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Parent");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel> SemanticModelAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel>>(WrappedType, "SemanticModel");

        /// <summary>
        /// Built with CreateMethod, the method name and an empty Type array; the action receives
        /// the wrapped operation and the visitor wrapper.
        /// </summary>
        private static readonly System.Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper> AcceptAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper>>(WrappedType, "Accept", System.Array.Empty<System.Type>());
    }
}
#pragma warning restore
