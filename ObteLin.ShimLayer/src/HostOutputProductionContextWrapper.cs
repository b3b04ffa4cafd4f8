/*
 * Wraps a HostOutputProductionContext object whose type is found by name at run time. A readonly
 * struct holds the reference, and delegates built once from that type forward CancellationToken
 * and AddOutput to it. From is the only way to create a non-default wrapper, and it admits only
 * objects that pass IsInstance. Equality and hashing go by the held object, so two wrappers over
 * one context compare equal.
 */
#nullable enable

using System;
using System.Collections.Concurrent;
using System.Threading;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{
    public readonly struct HostOutputProductionContextWrapper : IWrapper, IEquatable<HostOutputProductionContextWrapper>
    {
        /// <summary>
        /// Keep this above the accessor fields, since they read it during static initialisation,
        /// which follows declaration order.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.HostOutputProductionContext", null);
        private static readonly ConcurrentDictionary<Type, Boolean> CanWrapCache = new ConcurrentDictionary<Type, Boolean>();
        private static readonly Func<Object, CancellationToken> CancellationTokenAccessor = AccessorFactory.CreateProperty<Func<Object, CancellationToken>>(WrappedType, "CancellationToken");
        /// <summary>
        /// The delegate's first parameter receives the held object and the next two receive
        /// AddOutput's name and value, so the call is made on the wrapped context.
        /// </summary>
        private static readonly Action<Object, String, Object> AddOutputAccessor = AccessorFactory.CreateMethod<Action<Object, String, Object>>(WrappedType, "AddOutput");
        private readonly Object wrappedInstance;
        private HostOutputProductionContextWrapper(Object wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }
        public Object WrappedInstance => this.wrappedInstance;
        Object IWrapper.WrappedInstance => this.WrappedInstance;
        /// <summary>
        /// This agrees with Equals: wrappers over equal objects hash alike, and a default wrapper
        /// hashes to 0.
        /// </summary>
        public override Int32 GetHashCode() => this.wrappedInstance?.GetHashCode() ?? 0;
        public override Boolean Equals(Object obj) => obj is IWrapper wrapper && Object.Equals(this.wrappedInstance, wrapper.WrappedInstance) || Object.Equals(this.wrappedInstance, obj);
        public Boolean Equals(HostOutputProductionContextWrapper other) => Object.Equals(this.wrappedInstance, other.wrappedInstance);
        public static Boolean operator ==(HostOutputProductionContextWrapper left, HostOutputProductionContextWrapper right) => Object.Equals(left.wrappedInstance, right.wrappedInstance);
        public static Boolean operator !=(HostOutputProductionContextWrapper left, HostOutputProductionContextWrapper right) => !Object.Equals(left.wrappedInstance, right.wrappedInstance);
        public CancellationToken CancellationToken => HostOutputProductionContextWrapper.CancellationTokenAccessor(this.wrappedInstance);
        /// <summary>
        /// The value is typed Object, so this wrapper passes any value on without checking its
        /// type.
        /// </summary>
        public void AddOutput(String name, Object value) => HostOutputProductionContextWrapper.AddOutputAccessor(this.wrappedInstance, name, value);
        /// <summary>
        /// Null gives default instead of an exception. Any other object must pass IsInstance, or
        /// InvalidCastException reports its runtime type name.
        /// </summary>
        public static HostOutputProductionContextWrapper From(Object instance)
        {
            if (instance == null)
            {
                return default;
            }
            if (IsInstance(instance))
            {
                return new HostOutputProductionContextWrapper(instance);
            }
            throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.HostOutputProductionContext'");
        }
        /// <summary>
        /// From calls this before wrapping. Callers can also use it to test an object without
        /// catching InvalidCastException.
        /// </summary>
        public static Boolean IsInstance(Object instance) => WrappedType.CanWrap(CanWrapCache, instance);
    }
}
