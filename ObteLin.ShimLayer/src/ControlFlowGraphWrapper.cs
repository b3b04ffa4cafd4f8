namespace ObteLin.ShimLayer;

/// <summary>
/// Wraps a compiler-platform ControlFlowGraph by reference, resolved by name at run time, so
/// analyzer code compiles against compiler versions whose reference assemblies lack the type. A
/// default instance holds null.
/// </summary>
public readonly struct ControlFlowGraphWrapper : IWrapper
{
    private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.FlowAnalysis.ControlFlowGraph");
    /// <summary>
    /// Caches per runtime type whether it can be wrapped, so repeated IsInstance calls skip the
    /// type test. It is concurrent because analyzers may run on several threads.
    /// </summary>
    private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new();
    private readonly object wrappedInstance;

    private ControlFlowGraphWrapper(object wrappedInstance) =>
        this.wrappedInstance = wrappedInstance;

    public object WrappedInstance => wrappedInstance;
    object IWrapper.WrappedInstance => wrappedInstance;

    /// <summary>
    /// Null input gives a default wrapper rather than an exception, while an instance of another
    /// type throws InvalidCastException naming its runtime type.
    /// </summary>
    public static ControlFlowGraphWrapper From(object instance) =>
        instance is null
            ? default
            : IsInstance(instance)
                ? new ControlFlowGraphWrapper(instance)
                : throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.FlowAnalysis.ControlFlowGraph'");

    public static bool IsInstance(object instance) =>
        WrappedType.CanWrap(CanWrapCache, instance);
}
