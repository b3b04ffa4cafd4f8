using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer;

namespace ObteLin.Tests;

/// <summary>
/// Type symbols, member and local symbols, container symbols and display formats.
/// </summary>
public class SymbolTests
{
    private const string Source = """
        #define FLAG
        using System;
        using System.Collections.Generic;
        using IO = System.IO;
        using System.Linq;
        using System.Runtime.InteropServices;
        union U(int, string);
        closed class Shape { }
        class Circle : Shape { }
        class Square : Shape { }
        record R(int X);
        file class F { }
        static class E { extension(string s) { public int Len => s.Length; } }
        [StructLayout(LayoutKind.Explicit, Size = 8)] struct S { [FieldOffset(0)] public int A; }
        class G<T> where T : allows ref struct { }
        ref struct RS { }
        unsafe struct Buf { fixed int b[2]; }
        abstract class B { public required int Q { get; set; } public int I { get; init; } public event Action Ev; }
        partial class P { partial void M(); partial void M() { } }
        unsafe class C
        {
            IEnumerable<int> It() { yield return 1; }
            void Par(params List<int> xs) { }
            int Z() => 1;
            void M(IDisposable d, int* p, int[,] arr, dynamic dy, delegate*<int, string> fp, int? n)
            {
                using var u = d;
                _ = Z();
                lbl: ;
                var q = from x in new[] { 1 } select x;
                scoped RS rs = default;
                Undefined und = null;
        #if FLAG
        #endif
            }
        }
        class Gen<T> { }
        """;

    private static readonly (CSharpCompilation Compilation, SemanticModel Model, SyntaxNode Root) Compiled = TestCompilation.Compile(Source);

    /// <summary>
    /// Every symbol the source declares, refers to or types with, plus the members of its types.
    /// </summary>
    private static readonly ISymbol[] Symbols = CollectSymbols();

    private static ISymbol[] CollectSymbols()
    {
        var model = Compiled.Model;
        var symbols = new HashSet<ISymbol>(SymbolEqualityComparer.IncludeNullability)
        {
            Compiled.Compilation.Assembly, Compiled.Compilation.SourceModule, Compiled.Compilation.GlobalNamespace, Compiled.Compilation.ObjectType,
        };
        foreach (var node in Compiled.Root.DescendantNodesAndSelf(descendIntoTrivia: true))
        {
            symbols.UnionWith(new[] { model.GetDeclaredSymbol(node), model.GetSymbolInfo(node).Symbol, model.GetTypeInfo(node).Type, model.GetPreprocessingSymbolInfo(node).Symbol }.Where(s => s is not null));
        }

        symbols.UnionWith(symbols.OfType<INamedTypeSymbol>().SelectMany(t => t.GetMembers()).ToArray());
        return symbols.ToArray();
    }

    private static T Declared<T>(string name)
        where T : ISymbol =>
        Symbols.OfType<T>().First(s => s.Name == name);

    [Fact]
    public void TypeSymbolFacts()
    {
        var union = Declared<INamedTypeSymbol>("U");
        var shape = Declared<INamedTypeSymbol>("Shape");
        var extension = Declared<INamedTypeSymbol>("E").GetTypeMembers().Single();
        var layout = Declared<INamedTypeSymbol>("S");
        var functionPointer = Symbols.OfType<IFunctionPointerTypeSymbol>().Single();

        Assert.True(INamedTypeSymbolShimExtensions.get_IsUnion(union));
        Assert.Equal(["int", "string"], INamedTypeSymbolShimExtensions.get_UnionCaseTypes(union).Select(t => t.ToDisplayString()));
        Assert.True(INamedTypeSymbolShimExtensions.get_IsClosed(shape));
        var derived = INamedTypeSymbolShimExtensions.GetClosedDerivedTypeInfo(shape, CancellationToken.None);
        Assert.Equal(["Circle", "Square"], derived.ClosedDerivedTypes.Select(t => t.Name).Order());
        Assert.True(derived.IsComplete);
        Assert.True(INamedTypeSymbolShimExtensions.get_IsRecord(Declared<INamedTypeSymbol>("R")));
        Assert.True(INamedTypeSymbolShimExtensions.get_IsExtension(extension));
        Assert.Equal("string s", INamedTypeSymbolShimExtensions.get_ExtensionParameter(extension).ToDisplayString());
        Assert.True(INamedTypeSymbolShimExtensions.get_IsFileLocal(Declared<INamedTypeSymbol>("F")));
        Assert.Equal(layout.TypeLayout, INamedTypeSymbolShimExtensions.get_TypeLayout(layout).WrappedInstance);
        Assert.Equal(LayoutKind.Explicit, ((TypeLayout)INamedTypeSymbolShimExtensions.get_TypeLayout(layout).WrappedInstance).Kind);
        Assert.True(ITypeParameterSymbolShimExtensions.get_AllowsRefLikeType(Declared<ITypeParameterSymbol>("T")));
        Assert.Equal("string", IFunctionPointerTypeSymbolWrapper.From(functionPointer).Signature.ReturnType.ToDisplayString());
        Assert.Equal(ObteLin.ShimLayer.NullableAnnotation.Annotated, INamedTypeSymbolShimExtensions.get_NullableAnnotation((INamedTypeSymbol)Compiled.Compilation.ObjectType.WithNullableAnnotation(Microsoft.CodeAnalysis.NullableAnnotation.Annotated)));
        var gen = Declared<INamedTypeSymbol>("Gen");
        var constructed = INamedTypeSymbolShimExtensions.Construct(gen, [Compiled.Compilation.ObjectType], [ObteLin.ShimLayer.NullableAnnotation.Annotated]);
        Assert.Equal("Gen<object?>", constructed.ToDisplayString());
        var error = Assert.Throws<InvalidCastException>(() => IFunctionPointerTypeSymbolWrapper.From(union));
        Assert.Contains("'Microsoft.CodeAnalysis.IFunctionPointerTypeSymbol'", error.Message);
        Assert.Throws<InvalidCastException>(() => ClosedDerivedTypeInfoWrapper.From("x"));
    }

    [Fact]
    public void MemberAndLocalSymbolFacts()
    {
        var methods = Symbols.OfType<IMethodSymbol>().ToArray();
        var discard = Compiled.Model.GetSymbolInfo(Compiled.Root.Node<IdentifierNameSyntax>(n => n.Identifier.Text == "_")).Symbol;

        Assert.True(IPropertySymbolShimExtensions.get_IsRequired(Declared<IPropertySymbol>("Q")));
        Assert.True(IMethodSymbolShimExtensions.get_IsPartialDefinition(methods.First(m => m.Name == "M" && m.ContainingType.Name == "P" && m.PartialImplementationPart is not null)));
        Assert.True(IParameterSymbolShimExtensions.get_IsParamsCollection(Declared<IParameterSymbol>("xs")));
        Assert.True(IMethodSymbolShimExtensions.get_IsIterator(Declared<IMethodSymbol>("It")));
        Assert.True(IMethodSymbolShimExtensions.get_IsInitOnly(Declared<IPropertySymbol>("I").SetMethod));
        Assert.True(ILocalSymbolShimExtensions.get_IsUsing(Declared<ILocalSymbol>("u")));
        Assert.Equal(ScopedKind.ScopedValue, ILocalSymbolShimExtensions.get_ScopedKind(Declared<ILocalSymbol>("rs")));
        Assert.Equal("int", IDiscardSymbolWrapper.From(discard).Type.ToDisplayString());
        Assert.Throws<InvalidCastException>(() => IDiscardSymbolWrapper.From(Declared<ILocalSymbol>("u")));
    }

    /// <summary>
    /// Every get_P of every symbol shim class equals Roslyn's own property P on every symbol of its
    /// receiver type; shim enums are compared by value.
    /// </summary>
    [Fact]
    public void EveryGetterEqualsRoslynProperty()
    {
        var getters = typeof(ISymbolShimExtensions).Assembly.GetExportedTypes()
            .Where(type => type.Name.EndsWith("SymbolShimExtensions", StringComparison.Ordinal))
            .SelectMany(type => type.GetMethods(BindingFlags.Public | BindingFlags.Static))
            .Where(method => method.Name.StartsWith("get_", StringComparison.Ordinal) && method.GetParameters().Length == 1)
            .ToArray();
        var compared = 0;
        foreach (var getter in getters)
        {
            var receiver = getter.GetParameters()[0].ParameterType;
            var property = receiver.GetInterfaces().Prepend(receiver).Select(type => type.GetProperty(getter.Name[4..])).First(p => p is not null);
            foreach (var symbol in Symbols.Where(receiver.IsInstanceOfType))
            {
                var expected = Outcome(() => property.GetValue(symbol));
                var actual = Outcome(() => getter.Invoke(null, [symbol]));
                Assert.True(Same(expected, actual), $"{getter.DeclaringType.Name}.{getter.Name}({symbol}): {expected} vs {actual}");
                compared++;
            }
        }

        Assert.True(getters.Length > 150 && compared > 5000, $"{getters.Length} getters, {compared} comparisons");
    }

    private static object Outcome(Func<object> read)
    {
        try
        {
            return read();
        }
        catch (TargetInvocationException e)
        {
            return e.InnerException.GetType();
        }
    }

    private static bool Same(object expected, object actual)
    {
        actual = actual is IWrapper wrapper ? wrapper.WrappedInstance : actual;
        return expected switch
        {
            Enum => actual is Enum && Convert.ToInt64(expected) == Convert.ToInt64(actual),
            IEnumerable when expected.GetType().GetProperty("IsDefault")?.GetValue(expected) is true => actual.GetType().GetProperty("IsDefault").GetValue(actual) is true,
            IEnumerable sequence and not string => actual is IEnumerable other && sequence.Cast<object>().Count() == other.Cast<object>().Count()
                && sequence.Cast<object>().Zip(other.Cast<object>()).All(pair => Same(pair.First, pair.Second)),
            _ => Equals(expected, actual),
        };
    }

    [Fact]
    public void ContainerSymbolsAndDisplayFormats()
    {
        var generic = Declared<INamedTypeSymbol>("Gen");
        var objectType = Compiled.Compilation.ObjectType;

        Assert.Equal(0, ISymbolShimExtensions.get_MetadataToken(generic));
        Assert.NotEqual(0, ISymbolShimExtensions.get_MetadataToken(objectType));
        Assert.Equal(objectType.MetadataToken, ISymbolShimExtensions.get_MetadataToken(objectType));
        Assert.Equal("Gen", generic.ToDisplayString(SymbolDisplayFormatShimExtensions.RemoveGenericsOptions(SymbolDisplayFormat.MinimallyQualifiedFormat, SymbolDisplayGenericsOptions.IncludeTypeParameters)));
        Assert.Equal(Compiled.Compilation.SourceModule.MemorySafetyRulesVersion, IModuleSymbolShimExtensions.get_MemorySafetyRulesVersion(Compiled.Compilation.SourceModule));
        Assert.Empty(ISourceAssemblySymbolShimExtensions.GetForwardedTypes((ISourceAssemblySymbol)Compiled.Compilation.Assembly));
    }
}
