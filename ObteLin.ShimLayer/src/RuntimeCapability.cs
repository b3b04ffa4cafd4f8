namespace ObteLin.ShimLayer;

/// <summary>
/// This layer's copy of Microsoft.CodeAnalysis.RuntimeCapability. AccessorFactory converts between the two by
/// underlying value, so every member keeps the compiler's value.
/// </summary>
public enum RuntimeCapability
{
    ByRefFields = 1,
    CovariantReturnsOfClasses = 2,
    DefaultImplementationsOfInterfaces = 3,
    NumericIntPtr = 4,
    UnmanagedSignatureCallingConvention = 5,
    VirtualStaticsInInterfaces = 6,
    InlineArrayTypes = 7,
    ByRefLikeGenerics = 8,
    RuntimeAsyncMethods = 9,
}
