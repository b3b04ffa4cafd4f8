/*
 * Reads MetadataToken and RequiresUnsafeContext from an IAliasSymbol through delegates bound to
 * typeof(IAliasSymbol), exposed as plain static get_ methods rather than extension methods.
 */
#pragma warning disable

using System;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;
using Microsoft.CodeAnalysis;

namespace ObteLin.ShimLayer;

public static class IAliasSymbolShimExtensions
{
    private static readonly Type WrappedType = typeof(IAliasSymbol);

    private static readonly Func<IAliasSymbol, int> MetadataTokenAccessor = AccessorFactory.CreateProperty<Func<IAliasSymbol, int>>(WrappedType, "MetadataToken");

    /// <summary>
    /// Called as IAliasSymbolShimExtensions.get_MetadataToken(symbol); a string literal names the
    /// member because this method carries the get_ prefix.
    /// </summary>
    public static int get_MetadataToken(IAliasSymbol wrappedInstance) =>
        MetadataTokenAccessor(wrappedInstance);

    private static readonly Func<IAliasSymbol, bool> RequiresUnsafeContextAccessor = AccessorFactory.CreateProperty<Func<IAliasSymbol, bool>>(WrappedType, "RequiresUnsafeContext");

    public static bool get_RequiresUnsafeContext(IAliasSymbol wrappedInstance) =>
        RequiresUnsafeContextAccessor(wrappedInstance);
}
