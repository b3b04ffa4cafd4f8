namespace ObteLin.ShimLayer;

/// <summary>
/// Implemented by every wrapper struct. AccessorFactory unwraps an argument through it, and the
/// wrappers compare each other by it in Equals.
/// </summary>
public interface IWrapper
{
    object WrappedInstance { get; }
}
