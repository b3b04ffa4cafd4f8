namespace ObteLin.ShimLayer.Extensions;

public static class TypeExtensions
{
    /// <summary>
    /// True when the instance's runtime type is, derives from or implements the wrapped type. False
    /// for a null instance and for a null wrapped type (a compiler without that type). The answer
    /// is cached per runtime type.
    /// </summary>
    public static bool CanWrap(this Type wrappedType, ConcurrentDictionary<Type, bool> cache, object instance)
    {
        if (instance is null || wrappedType is null)
        {
            return false;
        }

        return cache.GetOrAdd(instance.GetType(), wrappedType.IsAssignableFrom);
    }
}
