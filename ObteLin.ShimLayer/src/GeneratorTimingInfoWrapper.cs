/*
 * Holds an object of the type resolved by the name Microsoft.CodeAnalysis.GeneratorTimingInfo, and
 * reads its ElapsedTime and Generator through delegates that AccessorFactory builds once per
 * struct. Instances enter only through From, which runs IsInstance first. Comparison and hashing
 * look only at the wrapped object.
 */
#pragma warning disable

using System;
using System.Collections.Concurrent;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer;

[System.Runtime.CompilerServices.CompilerGenerated]
public struct GeneratorTimingInfoWrapper : IWrapper, IEquatable<GeneratorTimingInfoWrapper>
{
    /// <summary>
    /// Resolved from a type name string at type initialization, before the accessor fields below,
    /// which depend on it.
    /// </summary>
    private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.GeneratorTimingInfo", null);
    private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new();

    private readonly object wrappedInstance;

    private GeneratorTimingInfoWrapper(object wrappedInstance)
    {
        this.wrappedInstance = wrappedInstance;
    }

    public object WrappedInstance => wrappedInstance;
    object IWrapper.WrappedInstance => wrappedInstance;

    /// <summary>
    /// Matches Equals: equal wrapped instances give equal hashes, and a default wrapper hashes to
    /// 0.
    /// </summary>
    public override int GetHashCode() =>
        wrappedInstance?.GetHashCode() ?? 0;

    public override bool Equals(object obj) =>
        obj is IWrapper wrapper && Equals(wrappedInstance, wrapper.WrappedInstance) || Equals(wrappedInstance, obj);

    public bool Equals(GeneratorTimingInfoWrapper other) =>
        Equals(wrappedInstance, other.wrappedInstance);

    public static bool operator ==(GeneratorTimingInfoWrapper left, GeneratorTimingInfoWrapper right) =>
        Equals(left.wrappedInstance, right.wrappedInstance);

    public static bool operator !=(GeneratorTimingInfoWrapper left, GeneratorTimingInfoWrapper right) =>
        !Equals(left.wrappedInstance, right.wrappedInstance);

    private static readonly Func<object, TimeSpan> ElapsedTimeAccessor = AccessorFactory.CreateProperty<Func<object, TimeSpan>>(WrappedType, nameof(ElapsedTime));
    public TimeSpan ElapsedTime => ElapsedTimeAccessor(wrappedInstance);

    /// <summary>
    /// The result is typed as ISourceGeneratorWrapper rather than a raw object, and that type is
    /// named in the delegate signature given to AccessorFactory.
    /// </summary>
    private static readonly Func<object, ISourceGeneratorWrapper> GeneratorAccessor = AccessorFactory.CreateProperty<Func<object, ISourceGeneratorWrapper>>(WrappedType, nameof(Generator));
    public ISourceGeneratorWrapper Generator => GeneratorAccessor(wrappedInstance);

    /// <summary>
    /// For null the result is default; for an object IsInstance rejects, an InvalidCastException
    /// names its runtime type.
    /// </summary>
    public static GeneratorTimingInfoWrapper From(object instance)
    {
        if (instance is null)
        {
            return default;
        }

        if (IsInstance(instance))
        {
            return new GeneratorTimingInfoWrapper(instance);
        }
        else
        {
            throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.GeneratorTimingInfo'");
        }
    }

    public static bool IsInstance(object instance) =>
        WrappedType.CanWrap(CanWrapCache, instance);
}
