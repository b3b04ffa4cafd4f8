/*
 * Builds Roslyn syntax trees and compilations for tests and pulls single nodes or operations out
 * of them. Parse applies preview language rules. Compile links the trees against a filtered set of
 * the runtime's own assemblies, as a DLL with unsafe code allowed. The string overload returns the
 * compilation, its semantic model and the root together, so that Operation can query them as one
 * tuple.
 */
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;

namespace ObteLin.Tests;

/// <summary>
/// Compiles test source with Roslyn 5.12 against the running framework's assemblies.
/// </summary>
internal static class TestCompilation
{
    /// <summary>
    /// Taken from the host's trusted platform assembly list and kept to System.* files plus
    /// netstandard, mscorlib and Microsoft.CSharp, so test code resolves framework types; the
    /// static field is computed once.
    /// </summary>
    private static readonly MetadataReference[] References =
        ((string)AppContext.GetData("TRUSTED_PLATFORM_ASSEMBLIES")).Split(Path.PathSeparator)
            .Where(path => Path.GetFileName(path).StartsWith("System.", StringComparison.Ordinal) || Path.GetFileName(path) is "netstandard.dll" or "mscorlib.dll" or "Microsoft.CSharp.dll")
            .Select(path => MetadataReference.CreateFromFile(path))
            .ToArray();

    public static readonly CSharpParseOptions Preview = new(LanguageVersion.Preview);

    public static SyntaxTree Parse(string source, string path = "") =>
        CSharpSyntaxTree.ParseText(source, Preview, path);

    public static CSharpCompilation Compile(params SyntaxTree[] trees) =>
        CSharpCompilation.Create("Test", trees, References, new CSharpCompilationOptions(OutputKind.DynamicallyLinkedLibrary, allowUnsafe: true));

    public static (CSharpCompilation Compilation, SemanticModel Model, SyntaxNode Root) Compile(string source)
    {
        var tree = Parse(source);
        var compilation = Compile(tree);
        return (compilation, compilation.GetSemanticModel(tree), tree.GetRoot());
    }

    /// <summary>
    /// The operation of the first node of type T that has one and satisfies the predicate.
    /// </summary>
    public static IOperation Operation<T>(this (CSharpCompilation Compilation, SemanticModel Model, SyntaxNode Root) compiled, Func<T, bool> predicate = null)
        where T : SyntaxNode =>
        compiled.Root.DescendantNodes().OfType<T>().Where(predicate ?? (_ => true)).Select(node => compiled.Model.GetOperation(node)).First(operation => operation is not null);

    /// <summary>
    /// Unlike Operation, this searches trivia too, so nodes inside structured trivia can be found;
    /// First throws InvalidOperationException when nothing matches.
    /// </summary>
    public static T Node<T>(this SyntaxNode root, Func<T, bool> predicate = null)
        where T : SyntaxNode =>
        root.DescendantNodes(descendIntoTrivia: true).OfType<T>().First(predicate ?? (_ => true));
}
