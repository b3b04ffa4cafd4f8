/*
 * Wraps an object of the runtime type Microsoft.CodeAnalysis.CommandLineResource, which is
 * resolved by name, behind a typed struct whose properties read the object's members through
 * delegates built when the struct is first used. Instances come only from From, which checks the
 * type with IsInstance before wrapping. Equality and hashing defer to the wrapped object, so two
 * wrappers around the same object compare equal.
 */
namespace ObteLin.ShimLayer;

public readonly struct CommandLineResourceWrapper : IWrapper, IEquatable<CommandLineResourceWrapper>
{
    private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.CommandLineResource");

    /// <summary>
    /// Owned by this struct alone and handed to CanWrap on every IsInstance call; being a
    /// ConcurrentDictionary, it may be used by several threads at once.
    /// </summary>
    private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = [];
    private static readonly Func<object, string> FullPathAccessor = AccessorFactory.CreateProperty<Func<object, string>>(WrappedType, "FullPath");
    private static readonly Func<object, bool> IsEmbeddedAccessor = AccessorFactory.CreateProperty<Func<object, bool>>(WrappedType, "IsEmbedded");
    private static readonly Func<object, bool> IsLinkedAccessor = AccessorFactory.CreateProperty<Func<object, bool>>(WrappedType, "IsLinked");
    private static readonly Func<object, bool> IsPublicAccessor = AccessorFactory.CreateProperty<Func<object, bool>>(WrappedType, "IsPublic");
    private static readonly Func<object, string> LinkedResourceFileNameAccessor = AccessorFactory.CreateProperty<Func<object, string>>(WrappedType, "LinkedResourceFileName");
    private static readonly Func<object, string> ResourceNameAccessor = AccessorFactory.CreateProperty<Func<object, string>>(WrappedType, "ResourceName");

    /// <summary>
    /// Null for a default wrapper, including the one From returns for null input; the properties
    /// then pass null straight to the accessors.
    /// </summary>
    private readonly object wrappedInstance;

    private CommandLineResourceWrapper(object wrappedInstance) =>
        this.wrappedInstance = wrappedInstance;

    public string FullPath => FullPathAccessor(wrappedInstance);
    public bool IsEmbedded => IsEmbeddedAccessor(wrappedInstance);
    public bool IsLinked => IsLinkedAccessor(wrappedInstance);
    public bool IsPublic => IsPublicAccessor(wrappedInstance);
    public string LinkedResourceFileName => LinkedResourceFileNameAccessor(wrappedInstance);
    public string ResourceName => ResourceNameAccessor(wrappedInstance);

    public object WrappedInstance => wrappedInstance;

    object IWrapper.WrappedInstance => wrappedInstance;

    /// <summary>
    /// Null input gives default rather than an exception; a non-null object of another type throws
    /// InvalidCastException naming its runtime type.
    /// </summary>
    public static CommandLineResourceWrapper From(object instance)
    {
        if (instance == null)
        {
            return default;
        }

        return IsInstance(instance)
            ? new CommandLineResourceWrapper(instance)
            : throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.CommandLineResource'");
    }

    public static bool IsInstance(object instance) =>
        WrappedType.CanWrap(CanWrapCache, instance);

    /// <summary>
    /// A default wrapper hashes to 0, which matches Equals treating two default wrappers as equal.
    /// </summary>
    public override int GetHashCode() =>
        wrappedInstance?.GetHashCode() ?? 0;

    /// <summary>
    /// Because &amp;&amp; binds tighter than ||, a wrapper of any type is first unwrapped and
    /// compared, and if that fails obj itself is compared; so wrapper.Equals(rawResource) is true
    /// when rawResource equals the wrapped object.
    /// </summary>
    public override bool Equals(object obj) =>
        obj is IWrapper wrapper && Equals(wrappedInstance, wrapper.WrappedInstance) // Handle wrapper
        || Equals(wrappedInstance, obj); // Handle wrapped directly

    public bool Equals(CommandLineResourceWrapper other) =>
        object.Equals(wrappedInstance, other.wrappedInstance);

    /// <summary>
    /// Compares the wrapped objects with object.Equals, so two default wrappers are equal and a
    /// default wrapper never equals one around a real object.
    /// </summary>
    public static bool operator ==(CommandLineResourceWrapper left, CommandLineResourceWrapper right) =>
        Equals(left.wrappedInstance, right.wrappedInstance);

    public static bool operator !=(CommandLineResourceWrapper left, CommandLineResourceWrapper right) =>
        !Equals(left.wrappedInstance, right.wrappedInstance);
}
