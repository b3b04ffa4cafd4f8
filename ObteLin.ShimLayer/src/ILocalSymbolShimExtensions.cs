/*
 * Gives static read access to nine ILocalSymbol properties, from IsFixed to ScopedKind, each
 * through a delegate that AccessorFactory creates by property name when the class is first
 * initialized. The delegates are shared static state built together, so the public get_ methods do
 * no lookup of their own: each forwards its symbol to one accessor and returns the result
 * unchanged.
 */
using System;
using System.Collections.Immutable;
using Microsoft.CodeAnalysis;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer;

public static class ILocalSymbolShimExtensions
{
    /// <summary>
    /// Must stay above the accessor fields: static field initializers run in textual order, so a
    /// WrappedType declared below them would still be null when CreateProperty received it.
    /// </summary>
    private static readonly Type WrappedType = typeof(ILocalSymbol);

    /// <summary>
    /// All nine accessors are created eagerly in the type initializer; if any CreateProperty call
    /// throws, every member of this class then fails with TypeInitializationException, not only the
    /// getter for that property.
    /// </summary>
    private static readonly Func<ILocalSymbol, bool> IsFixedAccessor =
        AccessorFactory.CreateProperty<Func<ILocalSymbol, bool>>(WrappedType, "IsFixed");
    private static readonly Func<ILocalSymbol, bool> IsForEachAccessor =
        AccessorFactory.CreateProperty<Func<ILocalSymbol, bool>>(WrappedType, "IsForEach");
    private static readonly Func<ILocalSymbol, bool> IsRefAccessor =
        AccessorFactory.CreateProperty<Func<ILocalSymbol, bool>>(WrappedType, "IsRef");
    private static readonly Func<ILocalSymbol, bool> IsUsingAccessor =
        AccessorFactory.CreateProperty<Func<ILocalSymbol, bool>>(WrappedType, "IsUsing");
    private static readonly Func<ILocalSymbol, int> MetadataTokenAccessor =
        AccessorFactory.CreateProperty<Func<ILocalSymbol, int>>(WrappedType, "MetadataToken");
    private static readonly Func<ILocalSymbol, NullableAnnotation> NullableAnnotationAccessor =
        AccessorFactory.CreateProperty<Func<ILocalSymbol, NullableAnnotation>>(WrappedType, "NullableAnnotation");
    private static readonly Func<ILocalSymbol, RefKind> RefKindAccessor =
        AccessorFactory.CreateProperty<Func<ILocalSymbol, RefKind>>(WrappedType, "RefKind");
    private static readonly Func<ILocalSymbol, bool> RequiresUnsafeContextAccessor =
        AccessorFactory.CreateProperty<Func<ILocalSymbol, bool>>(WrappedType, "RequiresUnsafeContext");
    private static readonly Func<ILocalSymbol, ScopedKind> ScopedKindAccessor =
        AccessorFactory.CreateProperty<Func<ILocalSymbol, ScopedKind>>(WrappedType, "ScopedKind");

    /// <summary>
    /// These get_ methods lack the this modifier, so they are called as plain static methods, e.g.
    /// ILocalSymbolShimExtensions.get_IsRef(local), and hand the symbol over without a null check.
    /// </summary>
    public static bool get_IsFixed(ILocalSymbol wrappedInstance) => IsFixedAccessor(wrappedInstance);

    public static bool get_IsForEach(ILocalSymbol wrappedInstance) => IsForEachAccessor(wrappedInstance);

    public static bool get_IsRef(ILocalSymbol wrappedInstance) => IsRefAccessor(wrappedInstance);

    public static bool get_IsUsing(ILocalSymbol wrappedInstance) => IsUsingAccessor(wrappedInstance);

    public static int get_MetadataToken(ILocalSymbol wrappedInstance) => MetadataTokenAccessor(wrappedInstance);

    public static NullableAnnotation get_NullableAnnotation(ILocalSymbol wrappedInstance) =>
        NullableAnnotationAccessor(wrappedInstance);

    public static RefKind get_RefKind(ILocalSymbol wrappedInstance) => RefKindAccessor(wrappedInstance);

    public static bool get_RequiresUnsafeContext(ILocalSymbol wrappedInstance) =>
        RequiresUnsafeContextAccessor(wrappedInstance);

    public static ScopedKind get_ScopedKind(ILocalSymbol wrappedInstance) =>
        ScopedKindAccessor(wrappedInstance);
}
