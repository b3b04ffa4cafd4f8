/*
 * Wraps a Roslyn IOperation whose runtime object implements the UTF-8 string operation interface.
 * That interface is named as a string and resolved through TypeRegister.LatestType when the static
 * fields initialize. IsInstance decides fit through TypeExtensions.CanWrap with that type and this
 * struct's cache, and From and FromOrDefault only wrap accepted operations. ConstantValue, Kind,
 * Syntax and Type read the operation directly, while Value and the other members call delegates
 * AccessorFactory builds from the type and a member name. Equality and hashing follow the wrapped
 * operation.
 */
#pragma warning disable
namespace ObteLin.ShimLayer
{
    /// <summary>
    /// A readonly struct around one reference; default(IUtf8StringOperationWrapper) wraps null.
    /// </summary>
    public readonly struct IUtf8StringOperationWrapper : IOperationWrapper, IWrapper, System.IEquatable<IUtf8StringOperationWrapper>
    {
        /// <summary>
        /// Null for a default wrapper or From(null); any other value passed IsInstance, since only
        /// From calls the private constructor.
        /// </summary>
        public Microsoft.CodeAnalysis.IOperation WrappedInstance { get; }

        private IUtf8StringOperationWrapper(Microsoft.CodeAnalysis.IOperation wrappedInstance)
        {
            WrappedInstance = wrappedInstance;
        }

        /// <summary>
        /// Lets Equals(object) and any code holding an IWrapper read the instance as object.
        /// </summary>
        object IWrapper.WrappedInstance => WrappedInstance;
        /// <summary>
        /// A default wrapper hashes to 0; otherwise it uses the operation's hash, keeping
        /// GetHashCode consistent with Equals matching the raw operation.
        /// </summary>
        public override int GetHashCode()  =>
            WrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// True for an IWrapper of any wrapper type holding an equal instance, or for the raw
        /// operation itself; static object.Equals makes two nulls equal.
        /// </summary>
        public override bool Equals(object obj) =>
            (obj is IWrapper wrapper && Equals(WrappedInstance, wrapper.WrappedInstance))
            || Equals(WrappedInstance, obj);

        /// <summary>
        /// Only the wrapped instances are compared, so two wrappers around one operation are equal.
        /// </summary>
        public bool Equals(IUtf8StringOperationWrapper other) =>
            Equals(WrappedInstance, other.WrappedInstance);

        public static bool operator ==(IUtf8StringOperationWrapper left, IUtf8StringOperationWrapper right) =>
            Equals(left.WrappedInstance, right.WrappedInstance);

        public static bool operator !=(IUtf8StringOperationWrapper left, IUtf8StringOperationWrapper right) =>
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

        /// <summary> See Roslyn <see cref="Microsoft.CodeAnalysis.IOperation" /></summary>
        public Microsoft.CodeAnalysis.IOperation Parent =>
            ParentAccessor(WrappedInstance);

        /// <summary> See Roslyn <see cref="Microsoft.CodeAnalysis.IOperation" /></summary>
        public Microsoft.CodeAnalysis.SemanticModel SemanticModel =>
            SemanticModelAccessor(WrappedInstance);

        /// <summary> See Roslyn <see cref="Microsoft.CodeAnalysis.Operations.IUtf8StringOperation" /></summary>
        public string Value =>
            ValueAccessor(WrappedInstance);

        /// <summary> See Roslyn <see cref="Microsoft.CodeAnalysis.IOperation" /></summary>
        public void Accept(OperationVisitorWrapper visitor) =>
            AcceptAccessor(WrappedInstance, visitor);

        /// <summary>
        /// Gives an empty nullable, not an exception, when IsInstance rejects the operation;
        /// otherwise From repeats the check and wraps it.
        /// </summary>
        public static IUtf8StringOperationWrapper? FromOrDefault(Microsoft.CodeAnalysis.IOperation instance) =>
            IsInstance(instance) ? From(instance) : default(IUtf8StringOperationWrapper?);

        /// <summary>
        /// A null argument gives a default wrapper; a non-null operation that IsInstance rejects
        /// throws.
        /// </summary>
        public static IUtf8StringOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance)
        {
            if (instance is null)
            {
                return default(IUtf8StringOperationWrapper);
            }
            else if (IsInstance(instance))
            {
                // Reached only once IsInstance has accepted the operation.
                return new IUtf8StringOperationWrapper(instance);
            }
            // The message includes the runtime type's full name, which shows what was actually
            // passed.
            throw new System.InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.IUtf8StringOperation'");
        }

        /// <summary>
        /// Type matching is left to CanWrap, using this struct's resolved type and its own cache.
        /// </summary>
        public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance) =>
            ObteLin.ShimLayer.Extensions.TypeExtensions.CanWrap(WrappedType, CanWrapCache, instance);

        /// <summary>
        /// Initialized before every accessor below, each of which reads it; static initializers run
        /// in textual order, so this field must stay first.
        /// </summary>
        private static readonly System.Type WrappedType = ObteLin.ShimLayer.Common.TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.IUtf8StringOperation");

        /// <summary>
        /// Per-wrapper-type map from System.Type to bool, shared by every thread that calls
        /// IsInstance.
        /// </summary>
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<System.Type, bool> CanWrapCache = new();

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>> ChildrenAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Children");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, bool> IsImplicitAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "IsImplicit");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, string> LanguageAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, string>>(WrappedType, "Language");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ParentAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Parent");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel> SemanticModelAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel>>(WrappedType, "SemanticModel");

        /// <summary>
        /// Shares its delegate type with LanguageAccessor, so only the name string tells the two
        /// apart; changing either string would compile without complaint.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, string> ValueAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, string>>(WrappedType, "Value");

        /// <summary>
        /// Made with CreateMethod from the method name and an empty Type array; it forwards the
        /// wrapped operation and the visitor wrapper.
        /// </summary>
        private static readonly System.Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper> AcceptAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper>>(WrappedType, "Accept", System.Array.Empty<System.Type>());
    }
}
#pragma warning restore
