/*
 * Wraps an object implementing Roslyn's ISyntaxContextReceiver so that its OnVisitSyntaxNode can
 * be called with a GeneratorSyntaxContextWrapper. The single method forwards the stored instance
 * and the context to a static delegate built once from WrappedType. From, IsInstance and the
 * equality members follow the same pattern as the other wrappers.
 */
using System;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{

    public struct ISyntaxContextReceiverWrapper: IWrapper, IEquatable<ISyntaxContextReceiverWrapper>
    {
        /// <summary>
        /// Static fields initialize in declaration order, so this must precede
        /// OnVisitSyntaxNodeAccessor, whose initializer reads it.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.ISyntaxContextReceiver");

        private static readonly System.Collections.Concurrent.ConcurrentDictionary<System.Type, bool> CanWrapCache = new System.Collections.Concurrent.ConcurrentDictionary<System.Type, bool>();
        private readonly object wrappedInstance;

        private ISyntaxContextReceiverWrapper(object wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        public object WrappedInstance => wrappedInstance;
        object IWrapper.WrappedInstance => this.wrappedInstance;

        public override int GetHashCode() => this.wrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// Example: wrapping receiver r gives w. Then w.Equals(r) is true through the second test,
        /// and w.Equals(v), where v is another wrapper over r, is true through the first.
        /// </summary>
        public override bool Equals(object obj) => (obj is IWrapper wrapper && object.Equals(this.wrappedInstance, wrapper.WrappedInstance))
            || object.Equals(this.wrappedInstance, obj);

        public bool Equals(ISyntaxContextReceiverWrapper other) => object.Equals(this.wrappedInstance, other.wrappedInstance);

        public static bool operator ==(ISyntaxContextReceiverWrapper left, ISyntaxContextReceiverWrapper right) => object.Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(ISyntaxContextReceiverWrapper left, ISyntaxContextReceiverWrapper right) => !object.Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// The parameter type is the wrapper struct, matching the public method, so callers pass
        /// the wrapper rather than the raw Roslyn context.
        /// </summary>
        private static readonly System.Action<object, GeneratorSyntaxContextWrapper> OnVisitSyntaxNodeAccessor = AccessorFactory.CreateMethod<System.Action<object, GeneratorSyntaxContextWrapper>>(WrappedType, "OnVisitSyntaxNode");

        public void OnVisitSyntaxNode(GeneratorSyntaxContextWrapper context) => OnVisitSyntaxNodeAccessor(wrappedInstance, context);

        public static ISyntaxContextReceiverWrapper From(object instance) =>
            instance == null
            ? default(ISyntaxContextReceiverWrapper)
            : IsInstance(instance)
                ? new ISyntaxContextReceiverWrapper(instance)
                : throw new System.InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.ISyntaxContextReceiver'");

        public static bool IsInstance(object instance) => ISyntaxContextReceiverWrapper.WrappedType.CanWrap(CanWrapCache, instance);
    }
}
