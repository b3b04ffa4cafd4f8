/*
 * Wraps an object implementing Roslyn's ISourceGenerator and lets callers run its Initialize and
 * Execute through wrapper-typed contexts. Both methods go through static Action delegates from
 * AccessorFactory.CreateMethod, which take the stored instance as their first argument. Unlike the
 * property-based wrappers, these return nothing. From and IsInstance decide which objects may be
 * wrapped, and equality follows the wrapped instance.
 */
using System;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{

    public struct ISourceGeneratorWrapper: IWrapper, IEquatable<ISourceGeneratorWrapper>
    {
        /// <summary>
        /// This names an interface, so the wrapped object's runtime type is an implementing class,
        /// and that class is the name the From error message reports.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.ISourceGenerator");

        private static readonly System.Collections.Concurrent.ConcurrentDictionary<System.Type, bool> CanWrapCache = new System.Collections.Concurrent.ConcurrentDictionary<System.Type, bool>();
        private readonly object wrappedInstance;

        private ISourceGeneratorWrapper(object wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        public object WrappedInstance => wrappedInstance;
        object IWrapper.WrappedInstance => this.wrappedInstance;

        public override int GetHashCode() => this.wrappedInstance?.GetHashCode() ?? 0;

        public override bool Equals(object obj) => (obj is IWrapper wrapper && object.Equals(this.wrappedInstance, wrapper.WrappedInstance))
            || object.Equals(this.wrappedInstance, obj);

        public bool Equals(ISourceGeneratorWrapper other) => object.Equals(this.wrappedInstance, other.wrappedInstance);

        public static bool operator ==(ISourceGeneratorWrapper left, ISourceGeneratorWrapper right) => object.Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(ISourceGeneratorWrapper left, ISourceGeneratorWrapper right) => !object.Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// The context is passed as its wrapper type; the delegate unwraps it for the real
        /// Execute.
        /// </summary>
        private static readonly System.Action<object, GeneratorExecutionContextWrapper> ExecuteAccessor = AccessorFactory.CreateMethod<System.Action<object, GeneratorExecutionContextWrapper>>(WrappedType, "Execute");

        /// <summary>
        /// The Obsolete attribute gives every caller of this wrapper method a compiler warning.
        /// </summary>
        [Obsolete("ISourceGenerator is deprecated and should not be implemented. Please implement IIncrementalGenerator instead. " +
"See https://github.com/dotnet/roslyn/blob/main/docs/features/incremental-generators.md.")]
        public void Execute(GeneratorExecutionContextWrapper context) => ExecuteAccessor(wrappedInstance, context);

        /// <summary>
        /// This is built in the same static pass as ExecuteAccessor, after WrappedType. Initialize
        /// and Execute share no state beyond the stored instance.
        /// </summary>
        private static readonly System.Action<object, GeneratorInitializationContextWrapper> InitializeAccessor = AccessorFactory.CreateMethod<System.Action<object, GeneratorInitializationContextWrapper>>(WrappedType, "Initialize");

        [Obsolete("ISourceGenerator is deprecated and should not be implemented. Please implement IIncrementalGenerator instead. " +
"See https://github.com/dotnet/roslyn/blob/main/docs/features/incremental-generators.md.")]
        public void Initialize(GeneratorInitializationContextWrapper context) => InitializeAccessor(wrappedInstance, context);

        /// <summary>
        /// Null gives the default wrapper. Any other object must pass IsInstance, or an
        /// InvalidCastException names its runtime type.
        /// </summary>
        public static ISourceGeneratorWrapper From(object instance) =>
            instance == null
            ? default(ISourceGeneratorWrapper)
            : IsInstance(instance)
                ? new ISourceGeneratorWrapper(instance)
                : throw new System.InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.ISourceGenerator'");

        public static bool IsInstance(object instance) => ISourceGeneratorWrapper.WrappedType.CanWrap(CanWrapCache, instance);
    }
}
