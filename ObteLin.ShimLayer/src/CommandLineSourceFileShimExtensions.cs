/*
 * Reads the IsInputRedirected property of CommandLineSourceFile through a delegate that
 * AccessorFactory builds once by name, called as a plain static method.
 */
namespace ObteLin.ShimLayer;

public static class CommandLineSourceFileShimExtensions
{
    private static readonly Type WrappedType = typeof(CommandLineSourceFile);
    private static readonly Func<CommandLineSourceFile, bool> IsInputRedirectedAccessor = AccessorFactory.CreateProperty<Func<CommandLineSourceFile, bool>>(WrappedType, "IsInputRedirected");

    public static bool get_IsInputRedirected(CommandLineSourceFile wrappedInstance) =>
        IsInputRedirectedAccessor(wrappedInstance);
}
