namespace ObteLin.ShimLayer;

/// <summary>
/// Wraps an operation implementing INameOfOperation, which is resolved by name at run time, so the
/// layer also loads on compilers that lack the interface. A default instance holds null.
/// </summary>
public readonly struct INameOfOperationWrapper : IOperationWrapper
{
    private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.INameOfOperation");
    /// <summary>
    /// Caches per runtime type whether it can be wrapped, so repeated IsInstance calls skip the
    /// type test. It is concurrent because analyzers may run on several threads.
    /// </summary>
    private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new();
    private readonly IOperation wrappedInstance;

    private INameOfOperationWrapper(IOperation wrappedInstance) =>
        this.wrappedInstance = wrappedInstance;

    public IOperation WrappedInstance => wrappedInstance;
    object IWrapper.WrappedInstance => wrappedInstance;

    /// <summary>
    /// Null input gives a default wrapper rather than an exception, while an instance of another
    /// type throws InvalidCastException naming its runtime type.
    /// </summary>
    public static INameOfOperationWrapper From(IOperation instance) =>
        instance is null
            ? default
            : IsInstance(instance)
                ? new INameOfOperationWrapper(instance)
                : throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.INameOfOperation'");

    public static bool IsInstance(IOperation instance) =>
        WrappedType.CanWrap(CanWrapCache, instance);

    /// <summary>
    /// Null input and operations of another kind both give null, so callers can test and convert
    /// in one step.
    /// </summary>
    public static INameOfOperationWrapper? FromOrDefault(IOperation instance) =>
        IsInstance(instance) ? new INameOfOperationWrapper(instance) : null;
}
