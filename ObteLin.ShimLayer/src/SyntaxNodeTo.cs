namespace ObteLin.ShimLayer;

/// <summary>
/// The value of a syntax wrapper's To member: the node it was read from.
/// </summary>
public readonly struct SyntaxNodeTo
{
    internal readonly SyntaxNode Node;

    internal SyntaxNodeTo(SyntaxNode node) => Node = node;
}
