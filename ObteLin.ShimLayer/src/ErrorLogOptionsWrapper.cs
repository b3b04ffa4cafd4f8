/*
 * Gives typed access to an object of the runtime type Microsoft.CodeAnalysis.ErrorLogOptions,
 * found by name, exposing its Path and SarifVersion through delegates built when the struct is
 * first used. It follows the same pattern as CommandLineResourceWrapper: From checks the type,
 * null yields default, and equality follows the wrapped object.
 */
namespace ObteLin.ShimLayer;

public readonly struct ErrorLogOptionsWrapper : IWrapper, IEquatable<ErrorLogOptionsWrapper>
{
    private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.ErrorLogOptions");

    private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = [];
    private static readonly Func<object, string> PathAccessor = AccessorFactory.CreateProperty<Func<object, string>>(WrappedType, "Path");
    /// <summary>
    /// The accessor is declared to return SarifVersion itself, so this value reaches callers as
    /// that type with no wrapper around it.
    /// </summary>
    private static readonly Func<object, SarifVersion> SarifVersionAccessor = AccessorFactory.CreateProperty<Func<object, SarifVersion>>(WrappedType, "SarifVersion");

    private readonly object wrappedInstance;

    private ErrorLogOptionsWrapper(object wrappedInstance) =>
        this.wrappedInstance = wrappedInstance;

    public string Path => PathAccessor(wrappedInstance);
    public SarifVersion SarifVersion => SarifVersionAccessor(wrappedInstance);

    public object WrappedInstance => wrappedInstance;

    object IWrapper.WrappedInstance => wrappedInstance;

    /// <summary>
    /// Null input gives a default wrapper whose Path and SarifVersion then hand null to their
    /// accessors; a non-null object that fails IsInstance throws InvalidCastException.
    /// </summary>
    public static ErrorLogOptionsWrapper From(object instance)
    {
        if (instance == null)
        {
            return default;
        }

        return IsInstance(instance)
            ? new ErrorLogOptionsWrapper(instance)
            : throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.ErrorLogOptions'");
    }

    public static bool IsInstance(object instance) =>
        WrappedType.CanWrap(CanWrapCache, instance);

    public override int GetHashCode() =>
        wrappedInstance?.GetHashCode() ?? 0;

    /// <summary>
    /// An IWrapper of any type is compared by what it wraps; failing that, obj is compared with the
    /// wrapped object directly.
    /// </summary>
    public override bool Equals(object obj) =>
        obj is IWrapper wrapper && Equals(wrappedInstance, wrapper.WrappedInstance) // Handle wrapper
        || Equals(wrappedInstance, obj); // Handle wrapped directly

    public bool Equals(ErrorLogOptionsWrapper other) =>
        object.Equals(wrappedInstance, other.wrappedInstance);

    public static bool operator ==(ErrorLogOptionsWrapper left, ErrorLogOptionsWrapper right) =>
        Equals(left.wrappedInstance, right.wrappedInstance);

    public static bool operator !=(ErrorLogOptionsWrapper left, ErrorLogOptionsWrapper right) =>
        !Equals(left.wrappedInstance, right.wrappedInstance);
}
