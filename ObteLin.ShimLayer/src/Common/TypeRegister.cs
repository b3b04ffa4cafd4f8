using System.Linq;
using System.Reflection;

namespace ObteLin.ShimLayer.Common;

/// <summary>
/// Resolves compiler types by full name at run time, so the wrappers load against compilers that
/// lack some of them.
/// </summary>
public static class TypeRegister
{
    /// <summary>
    /// Returns the type of that name from the newest loaded Microsoft.CodeAnalysis assembly that
    /// defines it, or null when none does. A string as second argument is a fallback name, tried
    /// when the first is absent; any other value means no fallback.
    /// </summary>
    public static Type LatestType(string typeName, object fallback = null) =>
        Find(typeName) ?? (fallback is string fallbackName ? Find(fallbackName) : null);

    private static Type Find(string typeName) =>
        CompilerAssemblies()
            .Select(assembly => assembly.GetType(typeName, throwOnError: false))
            .FirstOrDefault(type => type is not null);

    /// <summary>
    /// The two assemblies this layer is built against are always searched, whatever has been
    /// loaded so far, and the newest version of an assembly comes first.
    /// </summary>
    private static IEnumerable<Assembly> CompilerAssemblies() =>
        AppDomain.CurrentDomain.GetAssemblies()
            .Where(assembly => assembly.GetName().Name.StartsWith("Microsoft.CodeAnalysis", StringComparison.Ordinal))
            .Concat([typeof(SyntaxNode).Assembly, typeof(CSharpSyntaxNode).Assembly])
            .Distinct()
            .OrderByDescending(assembly => assembly.GetName().Version);
}
