// Reads a C# file through the shim layer: its pattern nodes, invocation operations and record
// declarations, one line each.
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using ObteLin.ShimLayer;

// Exactly one argument, the path, is accepted; any other count prints usage and exits with 2,
// which sets it apart from the read failure's 1.
if (args.Length != 1)
{
    Console.Error.WriteLine("usage: ObteLin.Example <path to a C# file>");
    return 2;
}

string source;
// Only the listed I/O, access, argument and path-format exceptions turn into the read error; any
// other exception still propagates.
try
{
    source = File.ReadAllText(args[0]);
}
catch (Exception error) when (error is IOException or UnauthorizedAccessException or ArgumentException or NotSupportedException)
{
    Console.Error.WriteLine($"error: cannot read '{args[0]}': {error.Message}");
    return 1;
}

// The preview language version lets the newest syntax parse, and passing the path ties every
// location to that file name.
var tree = CSharpSyntaxTree.ParseText(source, new CSharpParseOptions(LanguageVersion.Preview), args[0]);
// Every assembly in the running runtime's trusted platform list becomes a reference, so the
// semantic model can bind framework types and calls.
var references = ((string)AppContext.GetData("TRUSTED_PLATFORM_ASSEMBLIES")).Split(Path.PathSeparator).Select(path => MetadataReference.CreateFromFile(path));
var compilation = CSharpCompilation.Create("Example", [tree], references, new CSharpCompilationOptions(OutputKind.DynamicallyLinkedLibrary));
var model = compilation.GetSemanticModel(tree);
(string Name, Func<SyntaxNode, bool> IsInstance)[] PatternKinds =
[
    ("type pattern", TypePatternSyntaxWrapper.IsInstance),
    ("declaration pattern", DeclarationPatternSyntaxWrapper.IsInstance),
    ("constant pattern", ConstantPatternSyntaxWrapper.IsInstance),
    ("relational pattern", RelationalPatternSyntaxWrapper.IsInstance),
    ("unary pattern", UnaryPatternSyntaxWrapper.IsInstance),
    ("binary pattern", BinaryPatternSyntaxWrapper.IsInstance),
    ("parenthesized pattern", ParenthesizedPatternSyntaxWrapper.IsInstance),
    ("recursive pattern", RecursivePatternSyntaxWrapper.IsInstance),
    ("list pattern", ListPatternSyntaxWrapper.IsInstance),
    ("slice pattern", SlicePatternSyntaxWrapper.IsInstance),
    ("discard pattern", DiscardPatternSyntaxWrapper.IsInstance),
];

// Nodes come in document order, and each prints at most one line: a pattern is never also tested
// as a record or an invocation.
foreach (var node in tree.GetRoot().DescendantNodes())
{
    var line = node.GetLocation().GetLineSpan().StartLinePosition.Line + 1;
    if (PatternSyntaxWrapper.IsInstance(node))
    {
        // Var patterns are tested first because PatternKinds has no entry for them; when no entry
        // matches, the default tuple's null Name falls back to "pattern". In sample.cs, o is var
        // any prints the designation any.
        var kind = VarPatternSyntaxWrapper.IsInstance(node)
            ? $"var pattern, designation '{VarPatternSyntaxWrapper.From(node).Designation.WrappedInstance}'"
            : PatternKinds.FirstOrDefault(pattern => pattern.IsInstance(node)).Name ?? "pattern";
        Console.WriteLine($"{line}: {kind}: {node}");
    }
    else if (RecordDeclarationSyntaxWrapper.IsInstance(node))
    {
        Console.WriteLine($"{line}: record declaration: {model.GetDeclaredSymbol(node)}");
    }
    else if (model.GetOperation(node)?.AsInvocation is { } invocation)
    {
        // GetOperation gives null for nodes without an operation and AsInvocation gives null for
        // other kinds; the property pattern skips both and unwraps the invocation.
        Console.WriteLine($"{line}: invocation of {invocation.TargetMethod}");
    }
}

return 0;
