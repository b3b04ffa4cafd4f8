namespace ObteLin.ShimLayer;

/// <summary>
/// This layer's copy of Microsoft.CodeAnalysis.Operations.CaseKind. AccessorFactory converts between the two by
/// underlying value, so every member keeps the compiler's value.
/// </summary>
public enum CaseKind
{
    None = 0,
    SingleValue = 1,
    Relational = 2,
    Range = 3,
    Default = 4,
    Pattern = 5,
}
