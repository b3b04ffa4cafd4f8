/*
 * Defines equality by the held node alone, using object.Equals. Two wrappers of one node are
 * equal, and a wrapper also equals any IWrapper holding that node or the bare node itself.
 */
using System;
using System.CodeDom.Compiler;

namespace ObteLin.ShimLayer
{
    public partial struct WithExpressionSyntaxWrapper: IEquatable<WithExpressionSyntaxWrapper>
    {
        /// <summary>
        /// Matches Equals: the node's hash, or 0 for a default wrapper.
        /// </summary>
        public override int GetHashCode() =>
            wrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// For a default wrapper, Equals(null) is true because both sides are null.
        /// </summary>
        public override bool Equals(object obj) =>
            (obj is IWrapper shim && object.Equals(wrappedInstance, shim.WrappedInstance)) ||
            object.Equals(wrappedInstance, obj);

        public bool Equals(WithExpressionSyntaxWrapper other) =>
            object.Equals(wrappedInstance, other.wrappedInstance);

        public static bool operator ==(WithExpressionSyntaxWrapper left, WithExpressionSyntaxWrapper right) =>
            object.Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(WithExpressionSyntaxWrapper left, WithExpressionSyntaxWrapper right) =>
            !object.Equals(left.wrappedInstance, right.wrappedInstance);
    }
}
