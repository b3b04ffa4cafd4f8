/*
 * Gives typed access to a GeneratorDriverOptions object whose type is looked up by name through
 * TypeRegister.LatestType at run time, not referenced at compile time. From checks an object with
 * IsInstance before wrapping it. Equality, hashing and both operators compare the held object.
 * BaseDirectory reads through a delegate built once from the looked-up type when the struct's
 * statics are initialised.
 */
#nullable enable

using System;
using System.Collections.Concurrent;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{
    public readonly struct GeneratorDriverOptionsWrapper : IWrapper, IEquatable<GeneratorDriverOptionsWrapper>
    {
        /// <summary>
        /// Static initialisers run in declaration order, so this lookup must stay above every field
        /// that builds an accessor from it. Moved below them, those fields would read it while it
        /// is still null.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.GeneratorDriverOptions", null);
        /// <summary>
        /// One cache per wrapper struct, shared by every IsInstance call and handed to CanWrap
        /// along with the instance. ConcurrentDictionary lets several threads use it at once.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, Boolean> CanWrapCache = new ConcurrentDictionary<Type, Boolean>();
        private static readonly Func<Object, String> BaseDirectoryAccessor = AccessorFactory.CreateProperty<Func<Object, String>>(WrappedType, "BaseDirectory");
        private readonly Object wrappedInstance;
        private GeneratorDriverOptionsWrapper(Object wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }
        public Object WrappedInstance => this.wrappedInstance;
        Object IWrapper.WrappedInstance => this.WrappedInstance;
        public override Int32 GetHashCode() => this.wrappedInstance?.GetHashCode() ?? 0;
        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, this matches any IWrapper holding an equal
        /// object; otherwise it compares obj itself with the held object. For example, a default
        /// wrapper equals null, since Object.Equals(null, null) is true.
        /// </summary>
        public override Boolean Equals(Object obj) => obj is IWrapper wrapper && Object.Equals(this.wrappedInstance, wrapper.WrappedInstance) || Object.Equals(this.wrappedInstance, obj);
        public Boolean Equals(GeneratorDriverOptionsWrapper other) => Object.Equals(this.wrappedInstance, other.wrappedInstance);
        public static Boolean operator ==(GeneratorDriverOptionsWrapper left, GeneratorDriverOptionsWrapper right) => Object.Equals(left.wrappedInstance, right.wrappedInstance);
        public static Boolean operator !=(GeneratorDriverOptionsWrapper left, GeneratorDriverOptionsWrapper right) => !Object.Equals(left.wrappedInstance, right.wrappedInstance);
        public String BaseDirectory => GeneratorDriverOptionsWrapper.BaseDirectoryAccessor(this.wrappedInstance);
        /// <summary>
        /// Null yields the default wrapper, whose WrappedInstance is null and whose hash code is 0.
        /// A non-null object that fails IsInstance throws InvalidCastException, and the message
        /// names the object's runtime type.
        /// </summary>
        public static GeneratorDriverOptionsWrapper From(Object instance)
        {
            if (instance == null)
            {
                return default;
            }
            if (IsInstance(instance))
            {
                return new GeneratorDriverOptionsWrapper(instance);
            }
            throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.GeneratorDriverOptions'");
        }
        public static Boolean IsInstance(Object instance) => WrappedType.CanWrap(CanWrapCache, instance);
    }
}
