/*
 * Wraps, in a struct, an object of the type that TypeRegister.LatestType finds under the name
 * "Microsoft.CodeAnalysis.CSharp.InterceptableLocation". It exposes Data, Version and
 * GetDisplayLocation through delegates built by AccessorFactory. Instances come only from From: it
 * returns default for null, wraps objects that IsInstance accepts, and throws InvalidCastException
 * for anything else. Equality and hashing follow the wrapped object.
 */
using System;
using System.Collections.Concurrent;

namespace ObteLin.ShimLayer
{
    /// <summary>
    /// A default instance holds a null wrappedInstance. Two such instances compare equal, and each
    /// hashes to 0.
    /// </summary>
    public struct InterceptableLocationWrapper : IWrapper, IEquatable<InterceptableLocationWrapper>
    {
        private readonly object wrappedInstance;

        private InterceptableLocationWrapper(object wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        public object WrappedInstance => wrappedInstance;

        object IWrapper.WrappedInstance => wrappedInstance;

        public override int GetHashCode() =>
            wrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// Matches either another IWrapper that holds an equal object, or the raw object itself. So
        /// for a non-null x that IsInstance accepts, From(x).Equals(x) is true.
        /// </summary>
        public override bool Equals(object obj) =>
            (obj is IWrapper wrapper && object.Equals(wrappedInstance, wrapper.WrappedInstance)) || object.Equals(wrappedInstance, obj);

        public bool Equals(InterceptableLocationWrapper other) =>
            object.Equals(wrappedInstance, other.wrappedInstance);

        public static bool operator ==(InterceptableLocationWrapper left, InterceptableLocationWrapper right) =>
            object.Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(InterceptableLocationWrapper left, InterceptableLocationWrapper right) =>
            !object.Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// Every read calls the accessor with the stored object; nothing is cached in the struct.
        /// </summary>
        public string Data => DataAccessor(wrappedInstance);

        public int Version => VersionAccessor(wrappedInstance);

        public string GetDisplayLocation() =>
            GetDisplayLocationAccessor(wrappedInstance);

        /// <summary>
        /// For example, From(null) gives default, and From(obj) for an object of the wrong type
        /// throws an InvalidCastException that gives that object's full runtime type name.
        /// </summary>
        public static InterceptableLocationWrapper From(object instance)
        {
            if (instance == null)
            {
                return default;
            }
            if (IsInstance(instance))
            {
                return new InterceptableLocationWrapper(instance);
            }
            throw new InvalidCastException("Cannot cast '" + instance.GetType().FullName + "' to 'Microsoft.CodeAnalysis.CSharp.InterceptableLocation'");
        }

        /// <summary>
        /// CanWrap receives WrappedType together with CanWrapCache, a ConcurrentDictionary keyed by
        /// Type, and that dictionary type supports concurrent reads and writes.
        /// </summary>
        public static bool IsInstance(object instance) =>
            ObteLin.ShimLayer.Extensions.TypeExtensions.CanWrap(WrappedType, CanWrapCache, instance);

        /// <summary>
        /// WrappedType is declared before the accessor fields because static initializers run in
        /// textual order, and each CreateProperty or CreateMethod call reads it.
        /// </summary>
        private static readonly Type WrappedType = ObteLin.ShimLayer.Common.TypeRegister.LatestType("Microsoft.CodeAnalysis.CSharp.InterceptableLocation", null);
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();
        private static readonly Func<object /*Microsoft.CodeAnalysis.CSharp.InterceptableLocation*/, string> DataAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<Func<object /*Microsoft.CodeAnalysis.CSharp.InterceptableLocation*/, string>>(WrappedType, "Data");
        private static readonly Func<object /*Microsoft.CodeAnalysis.CSharp.InterceptableLocation*/, int > VersionAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<Func<object /*Microsoft.CodeAnalysis.CSharp.InterceptableLocation*/, int >>(WrappedType, "Version");
        private static readonly Func<object /*Microsoft.CodeAnalysis.CSharp.InterceptableLocation*/, string> GetDisplayLocationAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<object /*Microsoft.CodeAnalysis.CSharp.InterceptableLocation*/, string>>(WrappedType, "GetDisplayLocation");
    }
}
