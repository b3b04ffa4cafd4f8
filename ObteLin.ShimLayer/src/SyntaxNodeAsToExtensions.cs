namespace ObteLin.ShimLayer;

/// <summary>
/// The As and To members that the syntax wrappers read from their node. A default wrapper holds
/// no node, so reading either of them through it throws.
/// </summary>
public static class SyntaxNodeAsToExtensions
{
    extension(SyntaxNode node)
    {
        public SyntaxNodeAs As => new SyntaxNodeAs(node ?? throw new ArgumentNullException(nameof(node)));

        public SyntaxNodeTo To => new SyntaxNodeTo(node ?? throw new ArgumentNullException(nameof(node)));
    }
}
