/*
 * Wraps a Roslyn IOperation whose runtime object implements the collection expression operation
 * interface, which is named only as a string and resolved at type initialization through
 * TypeRegister.LatestType. Callers get a wrapper from From or FromOrDefault, after IsInstance has
 * asked TypeExtensions.CanWrap, with this struct's type and cache, whether the operation fits.
 * ConstantValue, Kind, Syntax and Type read the instance directly. The remaining members,
 * including the construct method, its arguments and the elements, call delegates that
 * AccessorFactory builds once from the resolved type and a member name. Equality and hashing
 * depend only on the wrapped instance.
 */
#pragma warning disable
namespace ObteLin.ShimLayer
{
    /// <summary>
    /// Holding only a reference, the struct is cheap to copy; its default value wraps null, and any
    /// member that reads the instance directly then has nothing to read.
    /// </summary>
    public readonly struct ICollectionExpressionOperationWrapper : IOperationWrapper, IWrapper, System.IEquatable<ICollectionExpressionOperationWrapper>
    {
        /// <summary>
        /// Null for a default wrapper or one made by From(null); in every other case it is an
        /// operation that IsInstance accepted.
        /// </summary>
        public Microsoft.CodeAnalysis.IOperation WrappedInstance { get; }

        /// <summary>
        /// Does no type checking itself. It is private, and From only calls it after IsInstance
        /// succeeds, which keeps the invariant on WrappedInstance.
        /// </summary>
        private ICollectionExpressionOperationWrapper(Microsoft.CodeAnalysis.IOperation wrappedInstance)
        {
            WrappedInstance = wrappedInstance;
        }

        /// <summary>
        /// Exposes the instance as object to code that knows only IWrapper; Equals(object) uses
        /// this path to compare with other wrapper types.
        /// </summary>
        object IWrapper.WrappedInstance => WrappedInstance;
        /// <summary>
        /// A default wrapper hashes to 0; any other hashes exactly like its operation, which keeps
        /// hashing consistent with Equals accepting the raw operation.
        /// </summary>
        public override int GetHashCode()  =>
            WrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// Accepts either an IWrapper of any wrapper type whose instance is equal, or the raw
        /// operation itself. The two-argument Equals resolves to the static object.Equals, which
        /// handles null on either side.
        /// </summary>
        public override bool Equals(object obj) =>
            (obj is IWrapper wrapper && Equals(WrappedInstance, wrapper.WrappedInstance))
            || Equals(WrappedInstance, obj);

        /// <summary>
        /// Compares only the wrapped instances, so two wrappers around the same operation are equal
        /// and two default wrappers are too.
        /// </summary>
        public bool Equals(ICollectionExpressionOperationWrapper other) =>
            Equals(WrappedInstance, other.WrappedInstance);

        /// <summary>
        /// Gives the same result as Equals(ICollectionExpressionOperationWrapper); both operators
        /// must stay in step with it and with GetHashCode.
        /// </summary>
        public static bool operator ==(ICollectionExpressionOperationWrapper left, ICollectionExpressionOperationWrapper right) =>
            Equals(left.WrappedInstance, right.WrappedInstance);

        public static bool operator !=(ICollectionExpressionOperationWrapper left, ICollectionExpressionOperationWrapper right) =>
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

        /// <summary> See Roslyn <see cref="Microsoft.CodeAnalysis.Operations.ICollectionExpressionOperation" /></summary>
        public System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.IOperation> ConstructArguments =>
            ConstructArgumentsAccessor(WrappedInstance);

        /// <summary> See Roslyn <see cref="Microsoft.CodeAnalysis.Operations.ICollectionExpressionOperation" /></summary>
        public Microsoft.CodeAnalysis.IMethodSymbol ConstructMethod =>
            ConstructMethodAccessor(WrappedInstance);

        /// <summary> See Roslyn <see cref="Microsoft.CodeAnalysis.Operations.ICollectionExpressionOperation" /></summary>
        public System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.IOperation> Elements =>
            ElementsAccessor(WrappedInstance);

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
        /// Null-returning form of From: when IsInstance says no, the result has no value instead of
        /// an exception; when it says yes, From repeats the check.
        /// </summary>
        public static ICollectionExpressionOperationWrapper? FromOrDefault(Microsoft.CodeAnalysis.IOperation instance) =>
            IsInstance(instance) ? From(instance) : default(ICollectionExpressionOperationWrapper?);

        /// <summary>
        /// Unlike FromOrDefault, a mismatched operation here is an error rather than an absent
        /// result.
        /// </summary>
        public static ICollectionExpressionOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance)
        {
            // A null argument yields a default wrapper rather than an exception, and the cast
            // check below is skipped.
            if (instance is null)
            {
                return default(ICollectionExpressionOperationWrapper);
            }
            else if (IsInstance(instance))
            {
                // Reached only after IsInstance accepted the operation, which is what lets the
                // constructor skip checking.
                return new ICollectionExpressionOperationWrapper(instance);
            }
            // The message names the operation's runtime type, so a failed cast shows what was
            // actually passed in.
            throw new System.InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.ICollectionExpressionOperation'");
        }

        /// <summary>
        /// Type matching is left to CanWrap, which receives the type resolved for this struct and
        /// this struct's cache.
        /// </summary>
        public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance) =>
            ObteLin.ShimLayer.Extensions.TypeExtensions.CanWrap(WrappedType, CanWrapCache, instance);

        /// <summary>
        /// Static fields initialize in textual order, and every accessor below reads this field
        /// during its own initialization, so it must stay above them.
        /// </summary>
        private static readonly System.Type WrappedType = ObteLin.ShimLayer.Common.TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.ICollectionExpressionOperation");

        /// <summary>
        /// One dictionary per wrapper type, from System.Type to bool, shared by all threads; that
        /// is why a concurrent dictionary is used.
        /// </summary>
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<System.Type, bool> CanWrapCache = new();

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>> ChildrenAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Children");

        /// <summary>
        /// The delegate returns an ImmutableArray, a struct, so the value passes straight through
        /// without being wrapped.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.IOperation>> ConstructArgumentsAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "ConstructArguments");

        /// <summary>
        /// The only accessor here returning a symbol instead of operations; it is built like the
        /// others, from WrappedType and the member name.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IMethodSymbol> ConstructMethodAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IMethodSymbol>>(WrappedType, "ConstructMethod");

        /// <summary>
        /// Has the same delegate type as ConstructArgumentsAccessor, so swapping the two name
        /// strings would still compile yet silently swap the properties.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.IOperation>> ElementsAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Elements");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, bool> IsImplicitAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "IsImplicit");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, string> LanguageAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, string>>(WrappedType, "Language");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ParentAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Parent");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel> SemanticModelAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel>>(WrappedType, "SemanticModel");

        /// <summary>
        /// Built with CreateMethod from the method name and an empty Type array; the action
        /// forwards the wrapped operation and the visitor wrapper.
        /// </summary>
        private static readonly System.Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper> AcceptAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper>>(WrappedType, "Accept", System.Array.Empty<System.Type>());
    }
}
#pragma warning restore
