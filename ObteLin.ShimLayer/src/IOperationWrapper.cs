namespace ObteLin.ShimLayer;

/// <summary>
/// Marks the wrappers of operation interfaces. Nothing is called through it; the wrapped
/// operation is reached through IWrapper.
/// </summary>
public interface IOperationWrapper : IWrapper
{
}
