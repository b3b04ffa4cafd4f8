namespace ObteLin.ShimLayer;

/// <summary>
/// This layer's copy of Microsoft.CodeAnalysis.Operations.LoopKind. AccessorFactory converts between the two by
/// underlying value, so every member keeps the compiler's value.
/// </summary>
public enum LoopKind
{
    None = 0,
    While = 1,
    For = 2,
    ForTo = 3,
    ForEach = 4,
}
