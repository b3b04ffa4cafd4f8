/*
 * Wraps a Roslyn CaptureId held as an object, without exposing any properties of its own. It
 * checks the runtime type through IsInstance, wraps a match in From, and defines equality and
 * hashing on the wrapped instance, so wrappers around equal capture ids compare and hash alike.
 */
using System;
using System.Collections.Concurrent;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer;

public struct CaptureIdWrapper : IWrapper, IEquatable<CaptureIdWrapper>
{
    private const string WrappedTypeName = "Microsoft.CodeAnalysis.FlowAnalysis.CaptureId";

    private static readonly Type WrappedType = TypeRegister.LatestType(WrappedTypeName, null);
    private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();

    private readonly object wrappedInstance;

    private CaptureIdWrapper(object wrappedInstance) =>
        this.wrappedInstance = wrappedInstance;

    public object WrappedInstance => wrappedInstance;

    object IWrapper.WrappedInstance => wrappedInstance;

    public static bool operator ==(CaptureIdWrapper left, CaptureIdWrapper right) =>
        object.Equals(left.wrappedInstance, right.wrappedInstance);

    public static bool operator !=(CaptureIdWrapper left, CaptureIdWrapper right) =>
        !object.Equals(left.wrappedInstance, right.wrappedInstance);

    /// <summary>
    /// Null yields a default wrapper whose WrappedInstance is null; a non-matching object throws
    /// rather than producing an unchecked wrapper.
    /// </summary>
    public static CaptureIdWrapper From(object instance)
    {
        if (instance is null)
        {
            return default;
        }
        if (IsInstance(instance))
        {
            return new CaptureIdWrapper(instance);
        }
        throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to '{WrappedTypeName}'");
    }

    public static bool IsInstance(object instance) =>
        TypeExtensions.CanWrap(WrappedType, CanWrapCache, instance);

    /// <summary>
    /// Zero for a default wrapper; otherwise the id's own hash, consistent with the equality
    /// members.
    /// </summary>
    public override int GetHashCode() =>
        wrappedInstance?.GetHashCode() ?? 0;

    /// <summary>
    /// Equal to another IWrapper holding an equal instance, or to the raw wrapped object itself.
    /// </summary>
    public override bool Equals(object obj) =>
        (obj is IWrapper wrapper && object.Equals(wrappedInstance, wrapper.WrappedInstance)) || object.Equals(wrappedInstance, obj);

    public bool Equals(CaptureIdWrapper other) =>
        object.Equals(wrappedInstance, other.wrappedInstance);
}
