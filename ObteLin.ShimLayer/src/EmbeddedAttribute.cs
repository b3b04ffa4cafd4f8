namespace ObteLin.ShimLayer;

/// <summary>
/// A plain marker. It is not the compiler's Microsoft.CodeAnalysis.EmbeddedAttribute, which would
/// hide the marked wrappers from any compilation that references this assembly.
/// </summary>
[AttributeUsage(AttributeTargets.All, Inherited = false)]
internal sealed class EmbeddedAttribute : Attribute
{
}
