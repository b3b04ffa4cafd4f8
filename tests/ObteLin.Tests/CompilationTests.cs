/*
 * Exercises shim extension methods on a real compilation and on parsed command-line arguments,
 * checking each answer against what Roslyn reports directly or against a fixed value. The first
 * test compiles a C# 7.3 record to get a version diagnostic, then checks conversions, type lookup,
 * option round trips, symbol factories that take shim enums, semantic model options and the
 * runtime capabilities of a tiny handmade core library. The second parses a command line rooted at
 * /proj, reads error log, resource, reference output and source file settings, and compares SARIF
 * version parsing with Roslyn's own. Each test also checks that a wrapper's From rejects an
 * unrelated object with InvalidCastException.
 */
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using ObteLin.ShimLayer;
using ShimAnnotation = ObteLin.ShimLayer.NullableAnnotation;
using ShimCapability = ObteLin.ShimLayer.RuntimeCapability;
using ShimModelOptions = ObteLin.ShimLayer.SemanticModelOptions;

namespace ObteLin.Tests;

/// <summary>
/// Compilation queries, symbol factories and options; command line and error log.
/// </summary>
public class CompilationTests
{
    [Fact]
    public void CompilationQueriesFactoriesAndOptions()
    {
        // Records need C# 9, so under 7.3 the compilation reports CS8370, whose required version
        // is read further down.
        var tree = CSharpSyntaxTree.ParseText("record R;", new CSharpParseOptions(LanguageVersion.CSharp7_3));
        var compilation = TestCompilation.Compile(tree);
        var intType = compilation.GetSpecialType(SpecialType.System_Int32);
        var longType = compilation.GetSpecialType(SpecialType.System_Int64);

        // int to long is an implicit numeric conversion, while long to int is not implicit, as the
        // reverse check shows.
        var conversion = CompilationShimExtensions.ClassifyCommonConversion(compilation, intType, longType);
        Assert.True(conversion.IsImplicit && conversion.IsNumeric);
        Assert.True(CSharpCompilationShimExtensions.HasImplicitConversion(compilation, intType, longType));
        Assert.False(CompilationShimExtensions.HasImplicitConversion(compilation, longType, intType));
        Assert.Equal("9.0", CompilationShimExtensions.GetRequiredLanguageVersion(compilation.GetDiagnostics().Single(d => d.Id == "CS8370")));
        Assert.Single(CSharpCompilationShimExtensions.GetTypesByMetadataName(compilation, "System.Object"));
        // The option is set through one shim and read back through another, so both must map to
        // the same Roslyn property.
        var options = CSharpCompilationOptionsShimExtensions.WithNullableContextOptions(compilation.Options, NullableContextOptions.Enable);
        Assert.Equal(NullableContextOptions.Enable, CompilationOptionsShimExtensions.get_NullableContextOptions(options));
        Assert.Throws<InvalidCastException>(() => CommonConversionWrapper.From(new object()));

        // The shim enums cross by value, also inside immutable arrays.
        var array = CompilationShimExtensions.CreateArrayTypeSymbol(compilation, compilation.ObjectType, 2, ShimAnnotation.Annotated);
        Assert.Equal(Microsoft.CodeAnalysis.NullableAnnotation.Annotated, array.ElementNullableAnnotation);
        // Annotations apply per element, so the Annotated second element displays as object?.
        var tuple = CSharpCompilationShimExtensions.CreateTupleTypeSymbol(compilation, [intType, compilation.ObjectType], ["a", "b"], default, [ShimAnnotation.NotAnnotated, ShimAnnotation.Annotated]);
        Assert.Equal("(int a, object? b)", tuple.ToDisplayString());
        Assert.True(CompilationShimExtensions.GetSemanticModel(compilation, tree, ShimModelOptions.IgnoreAccessibility).IgnoresAccessibility);
        Assert.True(CSharpCompilationShimExtensions.GetSemanticModel(compilation, tree, ShimModelOptions.DisableNullableAnalysis).NullableAnalysisIsDisabled);

        // A core library whose RuntimeFeature names only ByRefFields supports that capability alone.
        var coreLibrary = CSharpCompilation.Create("corlib", [CSharpSyntaxTree.ParseText("""
            namespace System { public class Object { } public class ValueType { } public struct Void { } public class String { } }
            namespace System.Runtime.CompilerServices { public static class RuntimeFeature { public const string ByRefFields = "x"; } }
            """)]);
        // bare has no source trees and references only the handmade core library, so that
        // library's RuntimeFeature is the only one the capability check can see.
        var bare = CSharpCompilation.Create("bare", [], [coreLibrary.ToMetadataReference()]);
        Assert.Equal([ShimCapability.ByRefFields], Enum.GetValues<ShimCapability>().Where(capability => CompilationShimExtensions.SupportsRuntimeCapability(bare, capability)));
    }

    [Fact]
    public void CommandLineAndErrorLog()
    {
        // The base directory /proj resolves relative paths, so log.sarif becomes /proj/log.sarif,
        // and version=2.1 selects SARIF 2.
        var arguments = CSharpCommandLineParser.Default.Parse(["/out:a.dll", "/errorlog:log.sarif,version=2.1", "/resource:r.txt", "/refout:ref.dll", "a.cs"], "/proj", null, null);

        var errorLog = CSharpCommandLineArgumentsShimExtensions.get_ErrorLogOptions(arguments);
        Assert.Equal("/proj/log.sarif", errorLog.Path);
        Assert.Equal(SarifVersion.Sarif2, errorLog.SarifVersion);
        var resource = CommandLineArgumentsShimExtensions.get_ManifestResourceArguments(arguments).Single();
        Assert.Equal("r.txt", resource.ResourceName);
        Assert.True(resource.IsPublic);
        Assert.Equal("/proj/ref.dll", CommandLineArgumentsShimExtensions.get_OutputRefFilePath(arguments));
        Assert.Equal("/proj/a.dll", CSharpCommandLineArgumentsShimExtensions.GetOutputFilePath(arguments, "a.dll"));
        Assert.False(CommandLineSourceFileShimExtensions.get_IsInputRedirected(arguments.SourceFiles.Single()));
        Assert.Same(CSharpCommandLineParser.Script, CSharpCommandLineParserShimExtensions.get_Script());

        // The out parameter comes back through the accessor delegate.
        Assert.True(SarifVersionFactsEx.TryParse("2.1", out var version));
        Assert.Equal(SarifVersion.Sarif2, version);
        // After a failed parse the out value must match what Roslyn's own TryParse leaves for the
        // same input.
        Assert.False(SarifVersionFactsEx.TryParse("9.9", out version));
        Assert.False(SarifVersionFacts.TryParse("9.9", out var expected));
        Assert.Equal(expected, version);
        Assert.Throws<InvalidCastException>(() => ErrorLogOptionsWrapper.From("x"));
    }
}
