/*
 * Wraps a Roslyn control-flow basic block that is held only as an object, so callers can read its
 * branch value, condition kind, successors, enclosing region, reachability, kind, operations,
 * ordinal and predecessors through typed properties. The wrapped type is resolved by name once,
 * and per-property delegates are built from it in static initializers. Every property invokes its
 * delegate on the stored instance. Instances come only from From, which checks IsInstance first,
 * and equality and hashing depend on the wrapped instance alone.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Immutable;
using Microsoft.CodeAnalysis;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer;

public struct BasicBlockWrapper : IWrapper, IEquatable<BasicBlockWrapper>
{
    private const string WrappedTypeName = "Microsoft.CodeAnalysis.FlowAnalysis.BasicBlock";

    /// <summary>
    /// Static initializers run in textual order, so this field must stay above the accessor fields
    /// that pass it to AccessorFactory; if it were moved below them, they would be built with a
    /// null type.
    /// </summary>
    private static readonly Type WrappedType = TypeRegister.LatestType(WrappedTypeName, null);
    /// <summary>
    /// Handed to TypeExtensions.CanWrap on each IsInstance call; being a ConcurrentDictionary, it
    /// can be used from several threads without locks.
    /// </summary>
    private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();
    /// <summary>
    /// Each accessor is bound by a property name string and typed as a function from object to the
    /// result; successor, region and predecessor results come back already as wrapper structs
    /// rather than raw objects.
    /// </summary>
    private static readonly Func<object, IOperation> BranchValueAccessor = AccessorFactory.CreateProperty<Func<object, IOperation>>(WrappedType, "BranchValue");
    private static readonly Func<object, ControlFlowConditionKind> ConditionKindAccessor = AccessorFactory.CreateProperty<Func<object, ControlFlowConditionKind>>(WrappedType, "ConditionKind");
    private static readonly Func<object, ControlFlowBranchWrapper> ConditionalSuccessorAccessor = AccessorFactory.CreateProperty<Func<object, ControlFlowBranchWrapper>>(WrappedType, "ConditionalSuccessor");
    private static readonly Func<object, ControlFlowRegionWrapper> EnclosingRegionAccessor = AccessorFactory.CreateProperty<Func<object, ControlFlowRegionWrapper>>(WrappedType, "EnclosingRegion");
    private static readonly Func<object, ControlFlowBranchWrapper> FallThroughSuccessorAccessor = AccessorFactory.CreateProperty<Func<object, ControlFlowBranchWrapper>>(WrappedType, "FallThroughSuccessor");
    private static readonly Func<object, bool> IsReachableAccessor = AccessorFactory.CreateProperty<Func<object, bool>>(WrappedType, "IsReachable");
    private static readonly Func<object, BasicBlockKind> KindAccessor = AccessorFactory.CreateProperty<Func<object, BasicBlockKind>>(WrappedType, "Kind");
    private static readonly Func<object, ImmutableArray<IOperation>> OperationsAccessor = AccessorFactory.CreateProperty<Func<object, ImmutableArray<IOperation>>>(WrappedType, "Operations");
    private static readonly Func<object, int> OrdinalAccessor = AccessorFactory.CreateProperty<Func<object, int>>(WrappedType, "Ordinal");
    private static readonly Func<object, ImmutableArray<ControlFlowBranchWrapper>> PredecessorsAccessor = AccessorFactory.CreateProperty<Func<object, ImmutableArray<ControlFlowBranchWrapper>>>(WrappedType, "Predecessors");

    private readonly object wrappedInstance;

    private BasicBlockWrapper(object wrappedInstance) =>
        this.wrappedInstance = wrappedInstance;

    public object WrappedInstance => wrappedInstance;

    object IWrapper.WrappedInstance => wrappedInstance;

    public IOperation BranchValue => BranchValueAccessor(wrappedInstance);

    public ControlFlowConditionKind ConditionKind => ConditionKindAccessor(wrappedInstance);

    public ControlFlowBranchWrapper ConditionalSuccessor => ConditionalSuccessorAccessor(wrappedInstance);

    public ControlFlowRegionWrapper EnclosingRegion => EnclosingRegionAccessor(wrappedInstance);

    public ControlFlowBranchWrapper FallThroughSuccessor => FallThroughSuccessorAccessor(wrappedInstance);

    public bool IsReachable => IsReachableAccessor(wrappedInstance);

    public BasicBlockKind Kind => KindAccessor(wrappedInstance);

    public ImmutableArray<IOperation> Operations => OperationsAccessor(wrappedInstance);

    public int Ordinal => OrdinalAccessor(wrappedInstance);

    public ImmutableArray<ControlFlowBranchWrapper> Predecessors => PredecessorsAccessor(wrappedInstance);

    /// <summary>
    /// Compares wrapped instances, so two default wrappers are equal (both null), and two wrappers
    /// created separately around the same block are equal.
    /// </summary>
    public static bool operator ==(BasicBlockWrapper left, BasicBlockWrapper right) =>
        object.Equals(left.wrappedInstance, right.wrappedInstance);

    public static bool operator !=(BasicBlockWrapper left, BasicBlockWrapper right) =>
        !object.Equals(left.wrappedInstance, right.wrappedInstance);

    /// <summary>
    /// Maps null to default, maps a matching object to a new wrapper, and turns anything else into
    /// an InvalidCastException naming both the actual and the expected type.
    /// </summary>
    public static BasicBlockWrapper From(object instance)
    {
        if (instance is null)
        {
            return default;
        }
        if (IsInstance(instance))
        {
            return new BasicBlockWrapper(instance);
        }
        throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to '{WrappedTypeName}'");
    }

    public static bool IsInstance(object instance) =>
        TypeExtensions.CanWrap(WrappedType, CanWrapCache, instance);

    public override int GetHashCode() =>
        wrappedInstance?.GetHashCode() ?? 0;

    /// <summary>
    /// Any IWrapper is accepted and its wrapped instance compared; failing that, the raw object is
    /// compared, so wrapper.Equals(block) is true when block is the wrapped instance.
    /// </summary>
    public override bool Equals(object obj) =>
        (obj is IWrapper wrapper && object.Equals(wrappedInstance, wrapper.WrappedInstance)) || object.Equals(wrappedInstance, obj);

    public bool Equals(BasicBlockWrapper other) =>
        object.Equals(wrappedInstance, other.wrappedInstance);
}
