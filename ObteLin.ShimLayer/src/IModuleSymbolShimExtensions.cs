/*
 * Reads three IModuleSymbol properties, MemorySafetyRulesVersion, MetadataToken and
 * RequiresUnsafeContext, through delegates that AccessorFactory builds by name when the class
 * initializes; each static get_ method forwards the module symbol to its delegate and returns the
 * result unchanged.
 */
using System;
using System.Collections.Immutable;
using Microsoft.CodeAnalysis;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer;

public static class IModuleSymbolShimExtensions
{
    private static readonly Type WrappedType = typeof(IModuleSymbol);

    /// <summary>
    /// Like the other accessors, initialized after WrappedType in textual order, which must hold
    /// for CreateProperty to receive a non-null type.
    /// </summary>
    private static readonly Func<IModuleSymbol, MemorySafetyRulesVersion> MemorySafetyRulesVersionAccessor =
        AccessorFactory.CreateProperty<Func<IModuleSymbol, MemorySafetyRulesVersion>>(WrappedType, "MemorySafetyRulesVersion");
    private static readonly Func<IModuleSymbol, int> MetadataTokenAccessor =
        AccessorFactory.CreateProperty<Func<IModuleSymbol, int>>(WrappedType, "MetadataToken");
    private static readonly Func<IModuleSymbol, bool> RequiresUnsafeContextAccessor =
        AccessorFactory.CreateProperty<Func<IModuleSymbol, bool>>(WrappedType, "RequiresUnsafeContext");

    public static MemorySafetyRulesVersion get_MemorySafetyRulesVersion(IModuleSymbol wrappedInstance) =>
        MemorySafetyRulesVersionAccessor(wrappedInstance);

    public static int get_MetadataToken(IModuleSymbol wrappedInstance) =>
        MetadataTokenAccessor(wrappedInstance);

    public static bool get_RequiresUnsafeContext(IModuleSymbol wrappedInstance) =>
        RequiresUnsafeContextAccessor(wrappedInstance);
}
