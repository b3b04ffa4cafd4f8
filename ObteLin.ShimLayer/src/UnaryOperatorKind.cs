namespace ObteLin.ShimLayer;

/// <summary>
/// This layer's copy of Microsoft.CodeAnalysis.Operations.UnaryOperatorKind. AccessorFactory converts between the two by
/// underlying value, so every member keeps the compiler's value.
/// </summary>
public enum UnaryOperatorKind
{
    None = 0,
    BitwiseNegation = 1,
    Not = 2,
    Plus = 3,
    Minus = 4,
    True = 5,
    False = 6,
    Hat = 7,
}
