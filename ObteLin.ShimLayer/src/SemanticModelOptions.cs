namespace ObteLin.ShimLayer;

/// <summary>
/// This layer's copy of Microsoft.CodeAnalysis.SemanticModelOptions. AccessorFactory converts between the two by
/// underlying value, so every member keeps the compiler's value.
/// </summary>
[Flags]
public enum SemanticModelOptions
{
    None = 0,
    IgnoreAccessibility = 1,
    DisableNullableAnalysis = 2,
}
