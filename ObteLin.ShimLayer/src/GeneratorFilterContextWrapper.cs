/*
 * Wraps a GeneratorFilterContext object whose type is found by name at run time. CancellationToken
 * and Generator are read through delegates that are built once from that type. From validates an
 * object with IsInstance before wrapping it, and equality, hashing and the operators all compare
 * the held object. Because the struct is readonly and holds only a reference, every copy shares
 * the same wrapped context.
 */
#nullable enable

using System;
using System.Collections.Concurrent;
using System.Threading;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{
    public readonly struct GeneratorFilterContextWrapper : IWrapper, IEquatable<GeneratorFilterContextWrapper>
    {
        /// <summary>
        /// This must precede the two accessor fields, which read it while static initialisers run
        /// top to bottom.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.GeneratorFilterContext", null);
        /// <summary>
        /// Each wrapper struct has its own cache, not shared with the other wrappers, and it is
        /// passed to CanWrap on every IsInstance call.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, Boolean> CanWrapCache = new ConcurrentDictionary<Type, Boolean>();
        private static readonly Func<Object, CancellationToken> CancellationTokenAccessor = AccessorFactory.CreateProperty<Func<Object, CancellationToken>>(WrappedType, "CancellationToken");
        /// <summary>
        /// The delegate is typed to return ISourceGeneratorWrapper, so Generator gives callers a
        /// wrapper instead of the raw generator object.
        /// </summary>
        private static readonly Func<Object, ISourceGeneratorWrapper> GeneratorAccessor = AccessorFactory.CreateProperty<Func<Object, ISourceGeneratorWrapper>>(WrappedType, "Generator");
        private readonly Object wrappedInstance;
        private GeneratorFilterContextWrapper(Object wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }
        public Object WrappedInstance => this.wrappedInstance;
        Object IWrapper.WrappedInstance => this.WrappedInstance;
        public override Int32 GetHashCode() => this.wrappedInstance?.GetHashCode() ?? 0;
        public override Boolean Equals(Object obj) => obj is IWrapper wrapper && Object.Equals(this.wrappedInstance, wrapper.WrappedInstance) || Object.Equals(this.wrappedInstance, obj);
        public Boolean Equals(GeneratorFilterContextWrapper other) => Object.Equals(this.wrappedInstance, other.wrappedInstance);
        public static Boolean operator ==(GeneratorFilterContextWrapper left, GeneratorFilterContextWrapper right) => Object.Equals(left.wrappedInstance, right.wrappedInstance);
        public static Boolean operator !=(GeneratorFilterContextWrapper left, GeneratorFilterContextWrapper right) => !Object.Equals(left.wrappedInstance, right.wrappedInstance);
        /// <summary>
        /// Nothing is cached in the struct; each read calls the accessor again on the held object.
        /// </summary>
        public CancellationToken CancellationToken => GeneratorFilterContextWrapper.CancellationTokenAccessor(this.wrappedInstance);
        public ISourceGeneratorWrapper Generator => GeneratorFilterContextWrapper.GeneratorAccessor(this.wrappedInstance);
        /// <summary>
        /// For null this returns default instead of throwing, so a wrapper from From can still hold
        /// null. For example, From(null).Generator passes a null target to the accessor.
        /// </summary>
        public static GeneratorFilterContextWrapper From(Object instance)
        {
            if (instance == null)
            {
                return default;
            }
            if (IsInstance(instance))
            {
                return new GeneratorFilterContextWrapper(instance);
            }
            throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.GeneratorFilterContext'");
        }
        public static Boolean IsInstance(Object instance) => WrappedType.CanWrap(CanWrapCache, instance);
    }
}
