/*
 * Exposes the RuntimeAwaitMethod member of Roslyn's AwaitExpressionInfo through a delegate that
 * AccessorFactory builds once from the member's name, reached by calling get_RuntimeAwaitMethod
 * with the instance.
 */
using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer;

public static class AwaitExpressionInfoShimExtensions
{
    private static readonly Type WrappedType = typeof(AwaitExpressionInfo);
    private static readonly Func<AwaitExpressionInfo, IMethodSymbol> RuntimeAwaitMethodAccessor = AccessorFactory.CreateProperty<Func<AwaitExpressionInfo, IMethodSymbol>>(WrappedType, "RuntimeAwaitMethod");

    public static IMethodSymbol get_RuntimeAwaitMethod(AwaitExpressionInfo wrappedInstance) =>
        RuntimeAwaitMethodAccessor(wrappedInstance);
}
