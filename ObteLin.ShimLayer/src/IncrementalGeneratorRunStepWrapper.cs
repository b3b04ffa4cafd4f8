/*
 * Reads the name and elapsed time of one Roslyn IncrementalGeneratorRunStep held as an object.
 * These wrappers appear as array elements in GeneratorRunResultWrapper's TrackedSteps and
 * TrackedOutputSteps. Each property read runs a static accessor delegate against the stored
 * instance. From validates the object with IsInstance and a per-struct type cache before wrapping
 * it.
 */
using System;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{

    public struct IncrementalGeneratorRunStepWrapper: IWrapper, IEquatable<IncrementalGeneratorRunStepWrapper>
    {
        /// <summary>
        /// Both accessor initializers below read this field, so it must stay above them.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.IncrementalGeneratorRunStep");

        private static readonly System.Collections.Concurrent.ConcurrentDictionary<System.Type, bool> CanWrapCache = new System.Collections.Concurrent.ConcurrentDictionary<System.Type, bool>();
        private readonly object wrappedInstance;

        private IncrementalGeneratorRunStepWrapper(object wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        public object WrappedInstance => wrappedInstance;
        object IWrapper.WrappedInstance => this.wrappedInstance;

        /// <summary>
        /// This keeps hash codes consistent with Equals(object) below: a wrapper and its bare
        /// instance hash alike, and a default wrapper gives 0.
        /// </summary>
        public override int GetHashCode() => this.wrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// Compares equal to another wrapper over the same instance, or to the bare instance
        /// itself; the raw object's own Equals does not match the wrapper back.
        /// </summary>
        public override bool Equals(object obj) => (obj is IWrapper wrapper && object.Equals(this.wrappedInstance, wrapper.WrappedInstance))
            || object.Equals(this.wrappedInstance, obj);

        public bool Equals(IncrementalGeneratorRunStepWrapper other) => object.Equals(this.wrappedInstance, other.wrappedInstance);

        public static bool operator ==(IncrementalGeneratorRunStepWrapper left, IncrementalGeneratorRunStepWrapper right) => object.Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(IncrementalGeneratorRunStepWrapper left, IncrementalGeneratorRunStepWrapper right) => !object.Equals(left.wrappedInstance, right.wrappedInstance);

        private static readonly System.Func<object, System.TimeSpan> ElapsedTimeAccessor = AccessorFactory.CreateProperty<System.Func<object, System.TimeSpan>>(WrappedType, "ElapsedTime");

        public System.TimeSpan ElapsedTime => ElapsedTimeAccessor(wrappedInstance);

        /// <summary>
        /// Name and ElapsedTime use separate delegates, and each read calls its delegate afresh.
        /// </summary>
        private static readonly System.Func<object, string> NameAccessor = AccessorFactory.CreateProperty<System.Func<object, string>>(WrappedType, "Name");

        public string Name => NameAccessor(wrappedInstance);

        /// <summary>
        /// An object that fails IsInstance makes From throw, so callers holding an object of
        /// unknown type should test IsInstance first.
        /// </summary>
        public static IncrementalGeneratorRunStepWrapper From(object instance) =>
            instance == null
            ? default(IncrementalGeneratorRunStepWrapper)
            : IsInstance(instance)
                ? new IncrementalGeneratorRunStepWrapper(instance)
                : throw new System.InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.IncrementalGeneratorRunStep'");

        public static bool IsInstance(object instance) => IncrementalGeneratorRunStepWrapper.WrappedType.CanWrap(CanWrapCache, instance);
    }
}
