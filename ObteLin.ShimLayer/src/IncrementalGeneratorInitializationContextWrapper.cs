/*
 * Wraps an IncrementalGeneratorInitializationContext object whose type is found by name at run
 * time. This is the type that IIncrementalGeneratorWrapper.Initialize takes. SyntaxProvider and
 * RegisterPostInitializationOutput go through delegates built once from that type, and both hand
 * back or accept other wrappers instead of raw objects. From validates and wraps, and equality
 * follows the held context.
 */
#nullable enable

using System;
using System.Collections.Concurrent;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{
    public readonly struct IncrementalGeneratorInitializationContextWrapper : IWrapper, IEquatable<IncrementalGeneratorInitializationContextWrapper>
    {
        /// <summary>
        /// Static initialisers run in declaration order, so the two accessor fields below need this
        /// one to stay above them.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.IncrementalGeneratorInitializationContext", null);
        private static readonly ConcurrentDictionary<Type, Boolean> CanWrapCache = new ConcurrentDictionary<Type, Boolean>();
        /// <summary>
        /// The delegate returns SyntaxValueProviderWrapper, so callers of SyntaxProvider get the
        /// wrapped provider and never the raw object.
        /// </summary>
        private static readonly Func<Object, SyntaxValueProviderWrapper> SyntaxProviderAccessor = AccessorFactory.CreateProperty<Func<Object, SyntaxValueProviderWrapper>>(WrappedType, "SyntaxProvider");
        /// <summary>
        /// The callback is typed over IncrementalGeneratorPostInitializationContextWrapper, so
        /// handlers receive that wrapper and not the raw post-initialization context.
        /// </summary>
        private static readonly Action<Object, Action<IncrementalGeneratorPostInitializationContextWrapper>> RegisterPostInitializationOutputAccessor = AccessorFactory.CreateMethod<Action<Object, Action<IncrementalGeneratorPostInitializationContextWrapper>>>(WrappedType, "RegisterPostInitializationOutput");
        private readonly Object wrappedInstance;
        private IncrementalGeneratorInitializationContextWrapper(Object wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }
        public Object WrappedInstance => this.wrappedInstance;
        Object IWrapper.WrappedInstance => this.WrappedInstance;
        public override Int32 GetHashCode() => this.wrappedInstance?.GetHashCode() ?? 0;
        public override Boolean Equals(Object obj) => obj is IWrapper wrapper && Object.Equals(this.wrappedInstance, wrapper.WrappedInstance) || Object.Equals(this.wrappedInstance, obj);
        public Boolean Equals(IncrementalGeneratorInitializationContextWrapper other) => Object.Equals(this.wrappedInstance, other.wrappedInstance);
        public static Boolean operator ==(IncrementalGeneratorInitializationContextWrapper left, IncrementalGeneratorInitializationContextWrapper right) => Object.Equals(left.wrappedInstance, right.wrappedInstance);
        public static Boolean operator !=(IncrementalGeneratorInitializationContextWrapper left, IncrementalGeneratorInitializationContextWrapper right) => !Object.Equals(left.wrappedInstance, right.wrappedInstance);
        /// <summary>
        /// Each read calls the accessor again on the held context; the struct stores only the
        /// context reference.
        /// </summary>
        public SyntaxValueProviderWrapper SyntaxProvider => IncrementalGeneratorInitializationContextWrapper.SyntaxProviderAccessor(this.wrappedInstance);
        /// <summary>
        /// This wrapper only passes the callback to the accessor and never invokes it itself.
        /// </summary>
        public void RegisterPostInitializationOutput(Action<IncrementalGeneratorPostInitializationContextWrapper> callback) => IncrementalGeneratorInitializationContextWrapper.RegisterPostInitializationOutputAccessor(this.wrappedInstance, callback);
        /// <summary>
        /// A null instance gives default; an object that fails IsInstance throws
        /// InvalidCastException with its runtime type name.
        /// </summary>
        public static IncrementalGeneratorInitializationContextWrapper From(Object instance)
        {
            if (instance == null)
            {
                return default;
            }
            if (IsInstance(instance))
            {
                return new IncrementalGeneratorInitializationContextWrapper(instance);
            }
            throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.IncrementalGeneratorInitializationContext'");
        }
        public static Boolean IsInstance(Object instance) => WrappedType.CanWrap(CanWrapCache, instance);
    }
}
