namespace ObteLin.ShimLayer.Common;

/// <summary>
/// A separated list of nodes whose element type is a wrapper. It keeps the compiler's own
/// SeparatedSyntaxList, separators included, so that AccessorFactory can hand back that same list.
/// </summary>
public readonly struct SeparatedSyntaxListWrapper<T>
{
    internal readonly object UnderlyingList;

    internal SeparatedSyntaxListWrapper(object underlyingList) => UnderlyingList = underlyingList;
}
