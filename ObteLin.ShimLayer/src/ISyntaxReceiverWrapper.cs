/*
 * Wraps an object implementing Roslyn's ISyntaxReceiver and forwards OnVisitSyntaxNode calls to
 * it. Unlike the context receiver wrapper, this one passes the node as a plain Roslyn SyntaxNode,
 * with no wrapper around it. The call goes through a static Action delegate built from WrappedType
 * at type initialization. From checks the object with IsInstance before storing it.
 */
using System;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{

    public struct ISyntaxReceiverWrapper: IWrapper, IEquatable<ISyntaxReceiverWrapper>
    {
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.ISyntaxReceiver");

        /// <summary>
        /// This is separate from the cache in ISyntaxContextReceiverWrapper, because each struct
        /// declares its own static field; the two never share entries.
        /// </summary>
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<System.Type, bool> CanWrapCache = new System.Collections.Concurrent.ConcurrentDictionary<System.Type, bool>();
        private readonly object wrappedInstance;

        private ISyntaxReceiverWrapper(object wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        public object WrappedInstance => wrappedInstance;
        object IWrapper.WrappedInstance => this.wrappedInstance;

        /// <summary>
        /// A wrapper's hash and equality match those of the receiver it holds, so a hash set treats
        /// two wrappers over one receiver as a single entry.
        /// </summary>
        public override int GetHashCode() => this.wrappedInstance?.GetHashCode() ?? 0;

        public override bool Equals(object obj) => (obj is IWrapper wrapper && object.Equals(this.wrappedInstance, wrapper.WrappedInstance))
            || object.Equals(this.wrappedInstance, obj);

        public bool Equals(ISyntaxReceiverWrapper other) => object.Equals(this.wrappedInstance, other.wrappedInstance);

        public static bool operator ==(ISyntaxReceiverWrapper left, ISyntaxReceiverWrapper right) => object.Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(ISyntaxReceiverWrapper left, ISyntaxReceiverWrapper right) => !object.Equals(left.wrappedInstance, right.wrappedInstance);

        private static readonly System.Action<object, Microsoft.CodeAnalysis.SyntaxNode> OnVisitSyntaxNodeAccessor = AccessorFactory.CreateMethod<System.Action<object, Microsoft.CodeAnalysis.SyntaxNode>>(WrappedType, "OnVisitSyntaxNode");

        /// <summary>
        /// The node goes to the delegate as it is; no conversion happens on this side.
        /// </summary>
        public void OnVisitSyntaxNode(Microsoft.CodeAnalysis.SyntaxNode syntaxNode) => OnVisitSyntaxNodeAccessor(wrappedInstance, syntaxNode);

        public static ISyntaxReceiverWrapper From(object instance) =>
            instance == null
            ? default(ISyntaxReceiverWrapper)
            : IsInstance(instance)
                ? new ISyntaxReceiverWrapper(instance)
                : throw new System.InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.ISyntaxReceiver'");

        public static bool IsInstance(object instance) => ISyntaxReceiverWrapper.WrappedType.CanWrap(CanWrapCache, instance);
    }
}
