/*
 * Holds an object of the type resolved by the name
 * Microsoft.CodeAnalysis.GeneratorDriverTimingInfo, and exposes its ElapsedTime as a TimeSpan and
 * its GeneratorTimes as an array typed with GeneratorTimingInfoWrapper elements. Both values come
 * from delegates that AccessorFactory creates once against WrappedType. From admits only objects
 * that pass IsInstance; equality and hashing use the wrapped object alone.
 */
#pragma warning disable

using System;
using System.Collections.Concurrent;
using System.Collections.Immutable;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer;

[System.Runtime.CompilerServices.CompilerGenerated]
public struct GeneratorDriverTimingInfoWrapper : IWrapper, IEquatable<GeneratorDriverTimingInfoWrapper>
{
    private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.GeneratorDriverTimingInfo", null);
    /// <summary>
    /// One cache per wrapper struct, keyed by Type; IsInstance hands it to CanWrap on every call.
    /// </summary>
    private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new();

    private readonly object wrappedInstance;

    private GeneratorDriverTimingInfoWrapper(object wrappedInstance)
    {
        this.wrappedInstance = wrappedInstance;
    }

    public object WrappedInstance => wrappedInstance;
    object IWrapper.WrappedInstance => wrappedInstance;

    public override int GetHashCode() =>
        wrappedInstance?.GetHashCode() ?? 0;

    /// <summary>
    /// Accepts any IWrapper, not only this struct, so wrappers of different struct types holding
    /// the same object compare equal.
    /// </summary>
    public override bool Equals(object obj) =>
        obj is IWrapper wrapper && Equals(wrappedInstance, wrapper.WrappedInstance) || Equals(wrappedInstance, obj);

    public bool Equals(GeneratorDriverTimingInfoWrapper other) =>
        Equals(wrappedInstance, other.wrappedInstance);

    public static bool operator ==(GeneratorDriverTimingInfoWrapper left, GeneratorDriverTimingInfoWrapper right) =>
        Equals(left.wrappedInstance, right.wrappedInstance);

    public static bool operator !=(GeneratorDriverTimingInfoWrapper left, GeneratorDriverTimingInfoWrapper right) =>
        !Equals(left.wrappedInstance, right.wrappedInstance);

    private static readonly Func<object, TimeSpan> ElapsedTimeAccessor = AccessorFactory.CreateProperty<Func<object, TimeSpan>>(WrappedType, nameof(ElapsedTime));
    public TimeSpan ElapsedTime => ElapsedTimeAccessor(wrappedInstance);

    /// <summary>
    /// The delegate type asks AccessorFactory for ImmutableArray&lt;GeneratorTimingInfoWrapper&gt;,
    /// which ties this struct to GeneratorTimingInfoWrapper; the property name supplied by nameof
    /// must match the member on the wrapped type.
    /// </summary>
    private static readonly Func<object, ImmutableArray<GeneratorTimingInfoWrapper>> GeneratorTimesAccessor = AccessorFactory.CreateProperty<Func<object, ImmutableArray<GeneratorTimingInfoWrapper>>>(WrappedType, nameof(GeneratorTimes));
    public ImmutableArray<GeneratorTimingInfoWrapper> GeneratorTimes => GeneratorTimesAccessor(wrappedInstance);

    /// <summary>
    /// Null gives a default wrapper with no instance; a non-matching object throws
    /// InvalidCastException instead of producing a wrapper.
    /// </summary>
    public static GeneratorDriverTimingInfoWrapper From(object instance)
    {
        if (instance is null)
        {
            return default;
        }

        if (IsInstance(instance))
        {
            return new GeneratorDriverTimingInfoWrapper(instance);
        }
        else
        {
            throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.GeneratorDriverTimingInfo'");
        }
    }

    public static bool IsInstance(object instance) =>
        WrappedType.CanWrap(CanWrapCache, instance);
}
