/*
 * Wraps a Roslyn control-flow branch held as an object and exposes its source and destination
 * blocks, the regions it enters and leaves, its finally regions, whether it is the conditional
 * successor, and its branch semantics. Property values come from delegates built once from the
 * resolved wrapped type. Block and region results arrive already as BasicBlockWrapper and
 * ControlFlowRegionWrapper values, so callers can walk from a branch to its blocks and from those
 * blocks to their successors without casting.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Immutable;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer;

public struct ControlFlowBranchWrapper : IWrapper, IEquatable<ControlFlowBranchWrapper>
{
    private const string WrappedTypeName = "Microsoft.CodeAnalysis.FlowAnalysis.ControlFlowBranch";

    /// <summary>
    /// Must precede the accessor fields below, because static initializers run in textual order and
    /// each accessor is built from this type.
    /// </summary>
    private static readonly Type WrappedType = TypeRegister.LatestType(WrappedTypeName, null);
    private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();
    /// <summary>
    /// Source and Destination together form the edge between two BasicBlockWrapper values; the
    /// block wrapper's successor properties return this struct, so the two types refer to each
    /// other.
    /// </summary>
    private static readonly Func<object, BasicBlockWrapper> DestinationAccessor = AccessorFactory.CreateProperty<Func<object, BasicBlockWrapper>>(WrappedType, "Destination");
    private static readonly Func<object, ImmutableArray<ControlFlowRegionWrapper>> EnteringRegionsAccessor = AccessorFactory.CreateProperty<Func<object, ImmutableArray<ControlFlowRegionWrapper>>>(WrappedType, "EnteringRegions");
    private static readonly Func<object, ImmutableArray<ControlFlowRegionWrapper>> FinallyRegionsAccessor = AccessorFactory.CreateProperty<Func<object, ImmutableArray<ControlFlowRegionWrapper>>>(WrappedType, "FinallyRegions");
    private static readonly Func<object, bool> IsConditionalSuccessorAccessor = AccessorFactory.CreateProperty<Func<object, bool>>(WrappedType, "IsConditionalSuccessor");
    private static readonly Func<object, ImmutableArray<ControlFlowRegionWrapper>> LeavingRegionsAccessor = AccessorFactory.CreateProperty<Func<object, ImmutableArray<ControlFlowRegionWrapper>>>(WrappedType, "LeavingRegions");
    private static readonly Func<object, ControlFlowBranchSemantics> SemanticsAccessor = AccessorFactory.CreateProperty<Func<object, ControlFlowBranchSemantics>>(WrappedType, "Semantics");
    private static readonly Func<object, BasicBlockWrapper> SourceAccessor = AccessorFactory.CreateProperty<Func<object, BasicBlockWrapper>>(WrappedType, "Source");

    private readonly object wrappedInstance;

    private ControlFlowBranchWrapper(object wrappedInstance) =>
        this.wrappedInstance = wrappedInstance;

    public object WrappedInstance => wrappedInstance;

    object IWrapper.WrappedInstance => wrappedInstance;

    public BasicBlockWrapper Destination => DestinationAccessor(wrappedInstance);

    public ImmutableArray<ControlFlowRegionWrapper> EnteringRegions => EnteringRegionsAccessor(wrappedInstance);

    public ImmutableArray<ControlFlowRegionWrapper> FinallyRegions => FinallyRegionsAccessor(wrappedInstance);

    public bool IsConditionalSuccessor => IsConditionalSuccessorAccessor(wrappedInstance);

    public ImmutableArray<ControlFlowRegionWrapper> LeavingRegions => LeavingRegionsAccessor(wrappedInstance);

    public ControlFlowBranchSemantics Semantics => SemanticsAccessor(wrappedInstance);

    public BasicBlockWrapper Source => SourceAccessor(wrappedInstance);

    public static bool operator ==(ControlFlowBranchWrapper left, ControlFlowBranchWrapper right) =>
        object.Equals(left.wrappedInstance, right.wrappedInstance);

    public static bool operator !=(ControlFlowBranchWrapper left, ControlFlowBranchWrapper right) =>
        !object.Equals(left.wrappedInstance, right.wrappedInstance);

    /// <summary>
    /// Same null, match and mismatch handling as the block wrapper: a default wrapper, a new
    /// wrapper, or an InvalidCastException that names both types.
    /// </summary>
    public static ControlFlowBranchWrapper From(object instance)
    {
        if (instance is null)
        {
            return default;
        }
        if (IsInstance(instance))
        {
            return new ControlFlowBranchWrapper(instance);
        }
        throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to '{WrappedTypeName}'");
    }

    public static bool IsInstance(object instance) =>
        TypeExtensions.CanWrap(WrappedType, CanWrapCache, instance);

    /// <summary>
    /// Zero for a default wrapper, so default values hash alike and compare equal.
    /// </summary>
    public override int GetHashCode() =>
        wrappedInstance?.GetHashCode() ?? 0;

    /// <summary>
    /// Also true against the raw branch object or against any IWrapper around it, not only against
    /// this struct type.
    /// </summary>
    public override bool Equals(object obj) =>
        (obj is IWrapper wrapper && object.Equals(wrappedInstance, wrapper.WrappedInstance)) || object.Equals(wrappedInstance, obj);

    public bool Equals(ControlFlowBranchWrapper other) =>
        object.Equals(wrappedInstance, other.wrappedInstance);
}
