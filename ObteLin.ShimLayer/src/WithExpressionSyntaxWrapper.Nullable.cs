/*
 * Non-throwing counterpart of From: it wraps the node when IsInstance accepts it and returns null
 * otherwise, so callers can test and convert in one step.
 */
#pragma warning disable

using System.Collections.Concurrent;
using Microsoft.CodeAnalysis.CSharp.Syntax;

namespace ObteLin.ShimLayer
{
    public partial struct WithExpressionSyntaxWrapper
    {
        internal static WithExpressionSyntaxWrapper? FromOrDefault(Microsoft.CodeAnalysis.SyntaxNode instance) =>
            IsInstance(instance)
                ? new WithExpressionSyntaxWrapper((Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax)instance)
                : (WithExpressionSyntaxWrapper?)null;

    }
}
#pragma warning restore
