namespace ObteLin.ShimLayer;

/// <summary>
/// The value of a syntax wrapper's As member: the node it was read from.
/// </summary>
public readonly struct SyntaxNodeAs
{
    internal readonly SyntaxNode Node;

    internal SyntaxNodeAs(SyntaxNode node) => Node = node;
}
