/*
 * Exposes the held node's As and To values unchanged through the wrapper.
 */
#pragma warning disable

using System.Collections.Concurrent;
using Microsoft.CodeAnalysis.CSharp.Syntax;

namespace ObteLin.ShimLayer
{
    public partial struct WithExpressionSyntaxWrapper
    {
        public ObteLin.ShimLayer.SyntaxNodeAs As => wrappedInstance.As;

        public ObteLin.ShimLayer.SyntaxNodeTo To => wrappedInstance.To;
    }
}
#pragma warning restore
