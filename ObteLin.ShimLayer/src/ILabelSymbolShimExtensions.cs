/*
 * Reads two ILabelSymbol properties, RequiresUnsafeContext and MetadataToken, through delegates
 * that AccessorFactory builds once by property name and keeps in static fields; each public get_
 * method just invokes its delegate on the given symbol and returns the result.
 */
using System;
using System.Collections.Immutable;
using Microsoft.CodeAnalysis;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer;

public static class ILabelSymbolShimExtensions
{
    private static readonly Type WrappedType = typeof(ILabelSymbol);

    private static readonly Func<ILabelSymbol, bool> RequiresUnsafeContextAccessor =
        AccessorFactory.CreateProperty<Func<ILabelSymbol, bool>>(WrappedType, "RequiresUnsafeContext");
    private static readonly Func<ILabelSymbol, int> MetadataTokenAccessor =
        AccessorFactory.CreateProperty<Func<ILabelSymbol, int>>(WrappedType, "MetadataToken");

    public static bool get_RequiresUnsafeContext(ILabelSymbol wrappedInstance) =>
        RequiresUnsafeContextAccessor(wrappedInstance);

    public static int get_MetadataToken(ILabelSymbol wrappedInstance) =>
        MetadataTokenAccessor(wrappedInstance);
}
