/*
 * Wraps a Roslyn SyntaxValueProvider held as an object, with no properties or methods of its own
 * beyond identity. It can be tested with IsInstance, created with From, and compared or hashed by
 * the wrapped instance. With no accessor fields, WrappedType is used only by IsInstance.
 */
using System;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{

    public struct SyntaxValueProviderWrapper: IWrapper, IEquatable<SyntaxValueProviderWrapper>
    {
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.SyntaxValueProvider");

        /// <summary>
        /// This is the only static state besides WrappedType, and IsInstance passes it to CanWrap
        /// on every call.
        /// </summary>
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<System.Type, bool> CanWrapCache = new System.Collections.Concurrent.ConcurrentDictionary<System.Type, bool>();
        private readonly object wrappedInstance;

        private SyntaxValueProviderWrapper(object wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        public object WrappedInstance => wrappedInstance;
        object IWrapper.WrappedInstance => this.wrappedInstance;

        public override int GetHashCode() => this.wrappedInstance?.GetHashCode() ?? 0;

        public override bool Equals(object obj) => (obj is IWrapper wrapper && object.Equals(this.wrappedInstance, wrapper.WrappedInstance))
            || object.Equals(this.wrappedInstance, obj);

        public bool Equals(SyntaxValueProviderWrapper other) => object.Equals(this.wrappedInstance, other.wrappedInstance);

        public static bool operator ==(SyntaxValueProviderWrapper left, SyntaxValueProviderWrapper right) => object.Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(SyntaxValueProviderWrapper left, SyntaxValueProviderWrapper right) => !object.Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// Example: From(null) returns default, and default == From(null) holds because both
        /// wrapped instances are null.
        /// </summary>
        public static SyntaxValueProviderWrapper From(object instance) =>
            instance == null
            ? default(SyntaxValueProviderWrapper)
            : IsInstance(instance)
                ? new SyntaxValueProviderWrapper(instance)
                : throw new System.InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.SyntaxValueProvider'");

        public static bool IsInstance(object instance) => SyntaxValueProviderWrapper.WrappedType.CanWrap(CanWrapCache, instance);
    }
}
