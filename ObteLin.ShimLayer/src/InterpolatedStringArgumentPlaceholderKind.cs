namespace ObteLin.ShimLayer;

/// <summary>
/// This layer's copy of Microsoft.CodeAnalysis.Operations.InterpolatedStringArgumentPlaceholderKind. AccessorFactory converts between the two by
/// underlying value, so every member keeps the compiler's value.
/// </summary>
public enum InterpolatedStringArgumentPlaceholderKind
{
    CallsiteArgument = 0,
    CallsiteReceiver = 1,
    TrailingValidityArgument = 2,
}
