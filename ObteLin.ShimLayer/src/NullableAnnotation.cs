namespace ObteLin.ShimLayer;

/// <summary>
/// This layer's copy of Microsoft.CodeAnalysis.NullableAnnotation. AccessorFactory converts between the two by
/// underlying value, so every member keeps the compiler's value.
/// </summary>
public enum NullableAnnotation : byte
{
    None = 0,
    NotAnnotated = 1,
    Annotated = 2,
}
