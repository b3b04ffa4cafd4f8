/*
 * Gives typed access to one generator's outcome in a Roslyn GeneratorRunResult: its diagnostics,
 * exception, generated sources, generator, host outputs and tracked steps. Each property sends the
 * stored instance through its own static accessor delegate. Several of them return other wrapper
 * structs (GeneratedSourceResultWrapper, ISourceGeneratorWrapper,
 * IncrementalGeneratorRunStepWrapper) rather than Roslyn types, so the data stays in wrapper form
 * down the chain. Objects enter only through From, guarded by IsInstance.
 */
using System;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{

    public struct GeneratorRunResultWrapper: IWrapper, IEquatable<GeneratorRunResultWrapper>
    {
        /// <summary>
        /// Resolved once, when the struct is first touched. Every accessor field below reads it
        /// during static initialization, so it must keep its place above them.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.GeneratorRunResult");

        private static readonly System.Collections.Concurrent.ConcurrentDictionary<System.Type, bool> CanWrapCache = new System.Collections.Concurrent.ConcurrentDictionary<System.Type, bool>();
        private readonly object wrappedInstance;

        private GeneratorRunResultWrapper(object wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        public object WrappedInstance => wrappedInstance;
        object IWrapper.WrappedInstance => this.wrappedInstance;

        /// <summary>
        /// GetHashCode and both Equals overloads all defer to the wrapped instance, so these
        /// wrappers work as dictionary or set keys on the same terms as the instances they hold.
        /// </summary>
        public override int GetHashCode() => this.wrappedInstance?.GetHashCode() ?? 0;

        public override bool Equals(object obj) => (obj is IWrapper wrapper && object.Equals(this.wrappedInstance, wrapper.WrappedInstance))
            || object.Equals(this.wrappedInstance, obj);

        public bool Equals(GeneratorRunResultWrapper other) => object.Equals(this.wrappedInstance, other.wrappedInstance);

        public static bool operator ==(GeneratorRunResultWrapper left, GeneratorRunResultWrapper right) => object.Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(GeneratorRunResultWrapper left, GeneratorRunResultWrapper right) => !object.Equals(left.wrappedInstance, right.wrappedInstance);

        private static readonly System.Func<object, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.Diagnostic>> DiagnosticsAccessor = AccessorFactory.CreateProperty<System.Func<object, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.Diagnostic>>>(WrappedType, "Diagnostics");

        public System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.Diagnostic> Diagnostics => DiagnosticsAccessor(wrappedInstance);

        private static readonly System.Func<object, System.Exception> ExceptionAccessor = AccessorFactory.CreateProperty<System.Func<object, System.Exception>>(WrappedType, "Exception");

        /// <summary>
        /// Returned as the accessor yields it; the wrapper neither throws nor rethrows this
        /// exception.
        /// </summary>
        public System.Exception Exception => ExceptionAccessor(wrappedInstance);

        /// <summary>
        /// Elements are GeneratedSourceResultWrapper, not the Roslyn type; the accessor wraps each
        /// one.
        /// </summary>
        private static readonly System.Func<object, System.Collections.Immutable.ImmutableArray<GeneratedSourceResultWrapper>> GeneratedSourcesAccessor = AccessorFactory.CreateProperty<System.Func<object, System.Collections.Immutable.ImmutableArray<GeneratedSourceResultWrapper>>>(WrappedType, "GeneratedSources");

        public System.Collections.Immutable.ImmutableArray<GeneratedSourceResultWrapper> GeneratedSources => GeneratedSourcesAccessor(wrappedInstance);

        /// <summary>
        /// The delegate's return type is ISourceGeneratorWrapper, so the generator reaches callers
        /// already wrapped, and its Initialize and Execute can be called through that struct.
        /// </summary>
        private static readonly System.Func<object, ISourceGeneratorWrapper> GeneratorAccessor = AccessorFactory.CreateProperty<System.Func<object, ISourceGeneratorWrapper>>(WrappedType, "Generator");

        public ISourceGeneratorWrapper Generator => GeneratorAccessor(wrappedInstance);

        /// <summary>
        /// Values are typed as object, so callers must cast each host output themselves.
        /// </summary>
        private static readonly System.Func<object, System.Collections.Immutable.ImmutableDictionary<string, object>> HostOutputsAccessor = AccessorFactory.CreateProperty<System.Func<object, System.Collections.Immutable.ImmutableDictionary<string, object>>>(WrappedType, "HostOutputs");

        public System.Collections.Immutable.ImmutableDictionary<string, object> HostOutputs => HostOutputsAccessor(wrappedInstance);

        /// <summary>
        /// Keys are strings, and each value is an array of IncrementalGeneratorRunStepWrapper,
        /// whose Name and ElapsedTime are read through that struct.
        /// </summary>
        private static readonly System.Func<object, System.Collections.Immutable.ImmutableDictionary<string, System.Collections.Immutable.ImmutableArray<IncrementalGeneratorRunStepWrapper>>> TrackedOutputStepsAccessor = AccessorFactory.CreateProperty<System.Func<object, System.Collections.Immutable.ImmutableDictionary<string, System.Collections.Immutable.ImmutableArray<IncrementalGeneratorRunStepWrapper>>>>(WrappedType, "TrackedOutputSteps");

        public System.Collections.Immutable.ImmutableDictionary<string, System.Collections.Immutable.ImmutableArray<IncrementalGeneratorRunStepWrapper>> TrackedOutputSteps => TrackedOutputStepsAccessor(wrappedInstance);

        /// <summary>
        /// This has the same delegate type as TrackedOutputStepsAccessor, so only the member name
        /// string tells the two apart. Swapping the strings would swap the two properties with no
        /// compile error.
        /// </summary>
        private static readonly System.Func<object, System.Collections.Immutable.ImmutableDictionary<string, System.Collections.Immutable.ImmutableArray<IncrementalGeneratorRunStepWrapper>>> TrackedStepsAccessor = AccessorFactory.CreateProperty<System.Func<object, System.Collections.Immutable.ImmutableDictionary<string, System.Collections.Immutable.ImmutableArray<IncrementalGeneratorRunStepWrapper>>>>(WrappedType, "TrackedSteps");

        public System.Collections.Immutable.ImmutableDictionary<string, System.Collections.Immutable.ImmutableArray<IncrementalGeneratorRunStepWrapper>> TrackedSteps => TrackedStepsAccessor(wrappedInstance);

        /// <summary>
        /// A non-null object of another type throws at once, so callers who are unsure of the type
        /// can test IsInstance first.
        /// </summary>
        public static GeneratorRunResultWrapper From(object instance) =>
            instance == null
            ? default(GeneratorRunResultWrapper)
            : IsInstance(instance)
                ? new GeneratorRunResultWrapper(instance)
                : throw new System.InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.GeneratorRunResult'");

        /// <summary>
        /// From calls this before constructing, so it decides which non-null objects can be
        /// wrapped.
        /// </summary>
        public static bool IsInstance(object instance) => GeneratorRunResultWrapper.WrappedType.CanWrap(CanWrapCache, instance);
    }
}
