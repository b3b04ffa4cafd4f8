/*
 * Exposes RemoveGenericsOptions, RemoveLocalOptions and RemoveMiscellaneousOptions as extension
 * methods on SymbolDisplayFormat. Each forwards the format and an options value to a delegate that
 * AccessorFactory binds by name on typeof(SymbolDisplayFormat), and each returns a
 * SymbolDisplayFormat.
 */
#pragma warning disable

using System;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;
using Microsoft.CodeAnalysis;

namespace ObteLin.ShimLayer;

public static class SymbolDisplayFormatShimExtensions
{
    private static readonly Type WrappedType = typeof(SymbolDisplayFormat);

    /// <summary>
    /// nameof(RemoveGenericsOptions) resolves to this class's own extension method, giving the
    /// string looked up on SymbolDisplayFormat, so the wrapper and the target member must share a
    /// name.
    /// </summary>
    private static readonly Func<SymbolDisplayFormat, SymbolDisplayGenericsOptions, SymbolDisplayFormat> RemoveGenericsOptionsAccessor = AccessorFactory.CreateMethod<Func<SymbolDisplayFormat, SymbolDisplayGenericsOptions, SymbolDisplayFormat>>(WrappedType, nameof(RemoveGenericsOptions), []);

    public static SymbolDisplayFormat RemoveGenericsOptions(this SymbolDisplayFormat wrappedInstance, SymbolDisplayGenericsOptions options) =>
        RemoveGenericsOptionsAccessor(wrappedInstance, options);

    private static readonly Func<SymbolDisplayFormat, SymbolDisplayLocalOptions, SymbolDisplayFormat> RemoveLocalOptionsAccessor = AccessorFactory.CreateMethod<Func<SymbolDisplayFormat, SymbolDisplayLocalOptions, SymbolDisplayFormat>>(WrappedType, nameof(RemoveLocalOptions), []);

    public static SymbolDisplayFormat RemoveLocalOptions(this SymbolDisplayFormat wrappedInstance, SymbolDisplayLocalOptions options) =>
        RemoveLocalOptionsAccessor(wrappedInstance, options);

    private static readonly Func<SymbolDisplayFormat, SymbolDisplayMiscellaneousOptions, SymbolDisplayFormat> RemoveMiscellaneousOptionsAccessor = AccessorFactory.CreateMethod<Func<SymbolDisplayFormat, SymbolDisplayMiscellaneousOptions, SymbolDisplayFormat>>(WrappedType, nameof(RemoveMiscellaneousOptions), []);

    public static SymbolDisplayFormat RemoveMiscellaneousOptions(this SymbolDisplayFormat wrappedInstance, SymbolDisplayMiscellaneousOptions options) =>
        RemoveMiscellaneousOptionsAccessor(wrappedInstance, options);
}
