/*
 * Defines a version-one generator with a syntax receiver and an incremental generator that
 * register and produce their output through the context wrappers, then runs them under Roslyn's
 * CSharpGeneratorDriver and under CSharpGeneratorDriverWrapper. The first two tests check each
 * generator's sources, receiver and host output on the real driver. The third runs both generators
 * under both drivers and compares generated trees, diagnostics and per-generator results, then
 * covers timing, compilation update, step tracking, driver options, filtering and the wrapper's
 * From on bad and null input.
 */
#pragma warning disable RSEXPERIMENTAL004, RS1042 // host outputs are experimental; the v1 receiver is deprecated but is what the v1 generator test exercises
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using ObteLin.ShimLayer;

namespace ObteLin.Tests;

/// <summary>
/// Generators written against the wrappers, run by the real generator driver and by the wrapped one.
/// </summary>
public class GeneratorDriverTests
{
    /// <summary>
    /// One attribute class and one class marked with it: the receiver sees two class declarations
    /// here, and MarkGenerator finds only C.
    /// </summary>
    private const string Source = "class MarkAttribute : System.Attribute { } [Mark] class C { }";

    private sealed class Receiver : ISyntaxReceiver
    {
        public int Classes;

        public void OnVisitSyntaxNode(SyntaxNode syntaxNode) => Classes += syntaxNode.IsKind(SyntaxKind.ClassDeclaration) ? 1 : 0;
    }

    private sealed class V1Generator : ISourceGenerator
    {
        /// <summary>
        /// Registered is set by the factory the driver calls and Seen by Execute through the
        /// wrapper; the tests require them to be the same object.
        /// </summary>
        public Receiver Registered;
        public object Seen;

        public void Initialize(GeneratorInitializationContext context)
        {
            // The post-initialization source is added before syntax notifications run, so the
            // receiver visits its class as well.
            GeneratorInitializationContextWrapper.From(context).RegisterForPostInitialization(p => p.AddSource("V1Post.g.cs", "class V1Post {}"));
            context.RegisterForSyntaxNotifications(() => Registered = new Receiver());
        }

        public void Execute(GeneratorExecutionContext context)
        {
            var wrapper = GeneratorExecutionContextWrapper.From(context);
            Seen = wrapper.SyntaxReceiver.WrappedInstance;
            // Execute reads Registered, so it relies on the driver having created the receiver
            // first; the count becomes a constant in the generated class.
            wrapper.AddSource("V1.g.cs", $"class V1 {{ const int Classes = {Registered.Classes}; }}");
        }
    }

    private sealed class MarkGenerator : IIncrementalGenerator
    {
        public void Initialize(IncrementalGeneratorInitializationContext context)
        {
            var wrapper = IncrementalGeneratorInitializationContextWrapper.From(context);
            wrapper.RegisterPostInitializationOutput(p =>
            {
                p.AddSource("Post.g.cs", "class Post {}");
                // Adds the embedded attribute definition, whose hint name
                // Microsoft.CodeAnalysis.EmbeddedAttribute.cs the incremental test expects.
                p.AddEmbeddedAttributeDefinition();
            });
            // The syntax provider is unwrapped to Roslyn's SyntaxValueProvider; the predicate
            // accepts every node, the transform yields the target symbol's name, and the tracking
            // name Marked lets the third test find this step.
            var names = ((SyntaxValueProvider)wrapper.SyntaxProvider.WrappedInstance)
                .ForAttributeWithMetadataName("MarkAttribute", (_, _) => true, (c, _) => GeneratorAttributeSyntaxContextWrapper.From(c).TargetSymbol.Name)
                .WithTrackingName("Marked");
            // Each marked name yields a source file named after it and a host output under the key
            // marked.
            context.RegisterSourceOutput(names, (s, name) => SourceProductionContextWrapper.From(s).AddSource($"{name}.g.cs", $"class {name}Gen {{}}"));
            context.RegisterHostOutput(names, (h, name) => HostOutputProductionContextWrapper.From(h).AddOutput("marked", name));
        }
    }

    private static CSharpCompilation Compilation() => TestCompilation.Compile(CSharpSyntaxTree.ParseText(Source)); // the drivers parse with the default options

    private static string[] HintNames(GeneratorRunResult result) => [.. result.GeneratedSources.Select(s => s.HintName)];

    [Fact]
    public void J27_V1GeneratorWorksThroughWrappers()
    {
        var generator = new V1Generator();

        var result = CSharpGeneratorDriver.Create(generator).RunGenerators(Compilation()).GetRunResult().Results.Single();

        Assert.Null(result.Exception);
        Assert.Equal(["V1Post.g.cs", "V1.g.cs"], HintNames(result));
        Assert.Same(generator.Registered, generator.Seen);
        Assert.Contains("Classes = 3", result.GeneratedSources[1].SourceText.ToString()); // MarkAttribute, C and the post-init V1Post
        Assert.Equal([LanguageNames.CSharp, LanguageNames.VisualBasic], GeneratorAttributeWrapper.From(new GeneratorAttribute(LanguageNames.CSharp, LanguageNames.VisualBasic)).Languages);
        Assert.Throws<InvalidCastException>(() => GeneratorAttributeWrapper.From(new ObsoleteAttribute()));
    }

    [Fact]
    public void J28_IncrementalGeneratorWorksThroughWrappers()
    {
        var generator = new MarkGenerator();

        var result = CSharpGeneratorDriver.Create(generator).RunGenerators(Compilation()).GetRunResult().Results.Single();

        Assert.Null(result.Exception);
        // Sorted so the check does not depend on the order in which the driver lists the three
        // sources.
        Assert.Equal(["C.g.cs", "Microsoft.CodeAnalysis.EmbeddedAttribute.cs", "Post.g.cs"], HintNames(result).Order());
        Assert.Equal("C", result.HostOutputs["marked"]);
        Assert.Equal(typeof(MarkGenerator), GeneratorExtensionsEx.GetGeneratorType(IIncrementalGeneratorWrapper.From(generator)));
        Assert.Throws<InvalidCastException>(() => SourceProductionContextWrapper.From(default(HostOutputProductionContext)));
    }

    [Fact]
    public void J29_WrappedDriverMatchesRealDriver()
    {
        var compilation = Compilation();
        var incremental = new MarkGenerator();
        var v1 = new V1Generator();
        // The real driver gets the incremental generator adapted to ISourceGenerator; the wrapped
        // driver gets the same two generators, in the same order, through wrappers.
        ISourceGenerator[] generators = [v1, incremental.AsSourceGenerator()];

        var real = CSharpGeneratorDriver.Create(generators).RunGenerators(compilation);
        var wrapped = CSharpGeneratorDriverWrapper.Create(ISourceGeneratorWrapper.From(v1), GeneratorExtensionsEx.AsSourceGenerator(IIncrementalGeneratorWrapper.From(incremental))).RunGenerators(compilation);
        var (realResult, wrappedResult) = (real.GetRunResult(), wrapped.GetRunResult());

        Assert.Equal(realResult.GeneratedTrees.Select(t => t.ToString()), wrappedResult.GeneratedTrees.Select(t => t.ToString()));
        Assert.Equal(realResult.Diagnostics, wrappedResult.Diagnostics);
        // Results are compared per generator as its type, comma-joined hint names and host output
        // count.
        Assert.Equal(realResult.Results.Select(r => (r.Generator.GetGeneratorType(), string.Join(",", HintNames(r)), r.HostOutputs.Count)),
            wrappedResult.Results.Select(r => (GeneratorExtensionsEx.GetGeneratorType(r.Generator), string.Join(",", r.GeneratedSources.Select(s => s.HintName)), r.HostOutputs.Count)));
        Assert.Equal(2, wrapped.GetTimingInfo().GeneratorTimes.Length);
        // Timings follow the order the generators were passed in, so the first is the version-one
        // generator.
        Assert.Same(v1, wrapped.GetTimingInfo().GeneratorTimes[0].Generator.WrappedInstance);

        var updated = CSharpGeneratorDriverWrapper.Create(IIncrementalGeneratorWrapper.From(incremental)).RunGeneratorsAndUpdateCompilation(compilation, out var output, out var diagnostics, CancellationToken.None);
        Assert.Equal(compilation.SyntaxTrees.Concat(updated.GetRunResult().GeneratedTrees), output.SyntaxTrees);
        Assert.Empty(diagnostics);

        // Step tracking must be switched on for TrackedSteps to be filled; its keys are tracking
        // names.
        var tracking = CSharpGeneratorDriver.Create([incremental.AsSourceGenerator()], driverOptions: new GeneratorDriverOptions(IncrementalGeneratorOutputKind.None, trackIncrementalGeneratorSteps: true));
        var tracked = GeneratorDriverWrapper.From(tracking).RunGenerators(compilation).GetRunResult().Results.Single();
        Assert.Equal(["Marked"], tracked.TrackedSteps["Marked"].Select(step => step.Name));
        Assert.Equal("/proj/gen", GeneratorDriverOptionsWrapper.From(new GeneratorDriverOptions(IncrementalGeneratorOutputKind.None, true, "/proj/gen")).BaseDirectory);
        // The filter keeps only V1Generator, so only its two sources come out; GetFileName strips
        // the directory part of each generated path.
        var filtered = CSharpGeneratorDriver.Create(generators).RunGenerators(compilation, f => GeneratorExtensionsEx.GetGeneratorType(GeneratorFilterContextWrapper.From(f).Generator) == typeof(V1Generator), CancellationToken.None);
        Assert.Equal(["V1Post.g.cs", "V1.g.cs"], filtered.GetRunResult().GeneratedTrees.Select(t => Path.GetFileName(t.FilePath)));
        Assert.Throws<InvalidCastException>(() => CSharpGeneratorDriverWrapper.From("x"));
        // From rejects a string with InvalidCastException but accepts null, giving a wrapper whose
        // WrappedInstance is null.
        Assert.Null(CSharpGeneratorDriverWrapper.From(null).WrappedInstance);
    }
}
