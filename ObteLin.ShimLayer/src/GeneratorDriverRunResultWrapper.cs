/*
 * Reads the diagnostics, generated trees and per-generator results of a Roslyn
 * GeneratorDriverRunResult held as an object. From validates and wraps the object. Each property
 * forwards the stored instance to a static delegate that AccessorFactory builds from WrappedType
 * and the member name when the struct is first used. Results hands back GeneratorRunResultWrapper
 * elements, which link this struct to the next level of run data.
 */
using System;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{

    public struct GeneratorDriverRunResultWrapper: IWrapper, IEquatable<GeneratorDriverRunResultWrapper>
    {
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.GeneratorDriverRunResult");

        /// <summary>
        /// Each wrapper struct declares its own cache, so entries for this struct never mix with
        /// those of the other wrappers; keys are the runtime Type of the tested object.
        /// </summary>
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<System.Type, bool> CanWrapCache = new System.Collections.Concurrent.ConcurrentDictionary<System.Type, bool>();
        private readonly object wrappedInstance;

        private GeneratorDriverRunResultWrapper(object wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        public object WrappedInstance => wrappedInstance;
        object IWrapper.WrappedInstance => this.wrappedInstance;

        public override int GetHashCode() => this.wrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// Any IWrapper is unwrapped before comparing, so this struct also equals a wrapper of a
        /// different type that holds the same object.
        /// </summary>
        public override bool Equals(object obj) => (obj is IWrapper wrapper && object.Equals(this.wrappedInstance, wrapper.WrappedInstance))
            || object.Equals(this.wrappedInstance, obj);

        /// <summary>
        /// The typed overload avoids boxing the other wrapper. Two default wrappers compare equal,
        /// since object.Equals(null, null) is true.
        /// </summary>
        public bool Equals(GeneratorDriverRunResultWrapper other) => object.Equals(this.wrappedInstance, other.wrappedInstance);

        public static bool operator ==(GeneratorDriverRunResultWrapper left, GeneratorDriverRunResultWrapper right) => object.Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(GeneratorDriverRunResultWrapper left, GeneratorDriverRunResultWrapper right) => !object.Equals(left.wrappedInstance, right.wrappedInstance);

        private static readonly System.Func<object, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.Diagnostic>> DiagnosticsAccessor = AccessorFactory.CreateProperty<System.Func<object, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.Diagnostic>>>(WrappedType, "Diagnostics");

        /// <summary>
        /// Nothing is cached in the struct, which holds only the instance field, so each read calls
        /// the accessor again with the stored instance.
        /// </summary>
        public System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.Diagnostic> Diagnostics => DiagnosticsAccessor(wrappedInstance);

        private static readonly System.Func<object, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.SyntaxTree>> GeneratedTreesAccessor = AccessorFactory.CreateProperty<System.Func<object, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.SyntaxTree>>>(WrappedType, "GeneratedTrees");

        public System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.SyntaxTree> GeneratedTrees => GeneratedTreesAccessor(wrappedInstance);

        /// <summary>
        /// The element type is GeneratorRunResultWrapper, not the Roslyn struct; the accessor wraps
        /// each element.
        /// </summary>
        private static readonly System.Func<object, System.Collections.Immutable.ImmutableArray<GeneratorRunResultWrapper>> ResultsAccessor = AccessorFactory.CreateProperty<System.Func<object, System.Collections.Immutable.ImmutableArray<GeneratorRunResultWrapper>>>(WrappedType, "Results");

        public System.Collections.Immutable.ImmutableArray<GeneratorRunResultWrapper> Results => ResultsAccessor(wrappedInstance);

        /// <summary>
        /// Passing null is not an error: it returns the default wrapper without calling IsInstance.
        /// </summary>
        public static GeneratorDriverRunResultWrapper From(object instance) =>
            instance == null
            ? default(GeneratorDriverRunResultWrapper)
            : IsInstance(instance)
                ? new GeneratorDriverRunResultWrapper(instance)
                : throw new System.InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.GeneratorDriverRunResult'");

        public static bool IsInstance(object instance) => GeneratorDriverRunResultWrapper.WrappedType.CanWrap(CanWrapCache, instance);
    }
}
