namespace ObteLin.ShimLayer;

/// <summary>
/// Marks a wrapper struct. It has no behaviour.
/// </summary>
[AttributeUsage(AttributeTargets.Struct, Inherited = false)]
internal sealed class ShimWrapperAttribute : Attribute
{
}
