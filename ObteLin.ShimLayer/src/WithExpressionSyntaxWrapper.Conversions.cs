/*
 * Turns a general syntax node into the wrapper and back. From accepts a node only when IsInstance
 * agrees it can be wrapped, throws otherwise, and passes null through as the default wrapper. The
 * check goes to CanWrap with the type resolved from its full name and a per-type cache.
 */
#pragma warning disable

using System;
using System.Collections.Concurrent;
using Microsoft.CodeAnalysis.CSharp.Syntax;

namespace ObteLin.ShimLayer
{
    public partial struct WithExpressionSyntaxWrapper
        : IWrapper
    {
        private static readonly Type WrappedType =
            ObteLin.ShimLayer.Common.TypeRegister.LatestType("Microsoft.CodeAnalysis.CSharp.Syntax.WithExpressionSyntax"
);

        /// <summary>
        /// Shared by every IsInstance call and keyed by node type, so repeated checks on one type
        /// share an entry.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();

        public static WithExpressionSyntaxWrapper From(Microsoft.CodeAnalysis.SyntaxNode instance)
        {
            if (instance is null)
            {
                // The default wrapper holds a null node, and members that read it will fail.
                return default;
            }
            if (IsInstance(instance))
            {
                return new WithExpressionSyntaxWrapper((Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax)instance);
            }
            throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.CSharp.Syntax.WithExpressionSyntax'");
        }

        public static bool IsInstance(Microsoft.CodeAnalysis.SyntaxNode instance) =>
            ObteLin.ShimLayer.Extensions.TypeExtensions.CanWrap(WrappedType, CanWrapCache, instance);

        public static explicit operator WithExpressionSyntaxWrapper(Microsoft.CodeAnalysis.SyntaxNode instance) =>
            From(instance);

        /// <summary>
        /// Returns the held node, which is null for a default wrapper.
        /// </summary>
        public static implicit operator Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax(WithExpressionSyntaxWrapper wrapper) =>
            wrapper.wrappedInstance;
    }
}
#pragma warning restore
