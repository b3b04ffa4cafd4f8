/*
 * Checks the shim extension classes, which are the exported static classes whose names end in
 * ShimExtensions, against the Roslyn members they mirror. Spot tests read newer properties and
 * rebuild nodes from the parsed corpus. Bulk tests use reflection to pair each get_ method with
 * the real property, each With, Add and Update with the real method, and ContainsDirective,
 * IsIncrementallyIdenticalTo and FirstAncestorOrSelf with SyntaxNode's own. Both sides run on
 * every node of the receiver type in Nodes. Outcome turns a thrown exception into its type name,
 * so a shim counts as equal only if it throws the same type of exception.
 */
using System.Reflection;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer;

namespace ObteLin.Tests;

public class SyntaxShimTests
{
    /// <summary>
    /// The root of the shared corpus, parsed once for the class.
    /// </summary>
    private static readonly SyntaxNode SyntaxRoot = TestCompilation.Parse(Corpora.SyntaxSource).GetRoot();

    /// <summary>
    /// The node kinds whose shimmed getters and builders SyntaxSource lacks; the bulk tests run over SyntaxSource and this.
    /// </summary>
    private const string Extra = """
        System.Console.WriteLine();
        namespace N
        {
            interface I(int a) { }
            struct S(int a) { int f; }
            enum E { A }
            /// <see cref="operator checked +(C, C)"/> <see cref="explicit operator checked int(C)"/> <see cref="M(ref readonly int)"/> <tag a="x"/>
            class C
            {
                C() => M();
                ~C() => M();
                int P { get => 1; }
                event System.Action Ev { add { } remove { } }
                public static explicit operator checked int(C c) => 0;
                async void M()
                {
                    do { } while (false);
                    ;
                    fixed (int* p = &x) { }
                    for (;;) { }
                    goto L; L: ;
                    lock (this) { }
                    unsafe { }
                    checked { }
                    try { } catch { } finally { }
                    await using (null) { }
                    throw null;
                    yield return 1;
                    return;
                    f = x => x; f = static int (int x) => x; f = async x => { return x; }; f = delegate (int x) { return x; };
                    global::System.Int32 g;
                }
            }
        }
        """;

    /// <summary>
    /// Nodes from both sources are merged into one array, descending into structured trivia, so
    /// that nodes such as directives are reached as well.
    /// </summary>
    private static readonly SyntaxNode[] Nodes = SyntaxRoot.DescendantNodesAndSelf(descendIntoTrivia: true)
        .Concat(TestCompilation.Parse(Extra).GetRoot().DescendantNodesAndSelf(descendIntoTrivia: true)).ToArray();

    /// <summary>
    /// Static classes appear to reflection as abstract and sealed. Only non-generic public static
    /// methods whose first parameter is a syntax node type qualify, and the caller's predicate
    /// chooses among them.
    /// </summary>
    private static IEnumerable<MethodInfo> ShimMethods(Func<MethodInfo, bool> predicate) =>
        typeof(SyntaxFactoryEx).Assembly.GetExportedTypes()
            .Where(type => type.IsAbstract && type.IsSealed && type.Name.EndsWith("ShimExtensions", StringComparison.Ordinal))
            .SelectMany(type => type.GetMethods(BindingFlags.Public | BindingFlags.Static))
            .Where(method => !method.IsGenericMethodDefinition && method.GetParameters().Length > 0
                && typeof(SyntaxNode).IsAssignableFrom(method.GetParameters()[0].ParameterType) && predicate(method));

    /// <summary>
    /// Equal values, where tokens count as equal by parent, span and kind: Roslyn builds some
    /// tokens (a shebang's Content) anew, unequal, on each read.
    /// </summary>
    private static bool Same(object expected, object actual) =>
        Equals(expected, actual) || expected is SyntaxToken token && actual is SyntaxToken other
            && token.Parent == other.Parent && token.FullSpan == other.FullSpan && token.IsEquivalentTo(other);

    /// <summary>
    /// Lets a wrapper result compare with the Roslyn value it holds.
    /// </summary>
    private static object Unwrapped(object value) => value is IWrapper wrapper ? wrapper.WrappedInstance : value;

    [Fact]
    public void PropertyShimsReadNewerMembers()
    {
        // The spot checks need the corpus to hold a break with a name and one without, and two
        // using directives in order, the first global and the second naming int*.
        var breaks = SyntaxRoot.DescendantNodes().OfType<BreakStatementSyntax>().ToArray();
        var usings = SyntaxRoot.DescendantNodes().OfType<UsingDirectiveSyntax>().ToArray();

        Assert.Equal("L", BreakStatementSyntaxShimExtensions.get_Name(breaks.Single(b => b.ToString() == "break L;")).ToString());
        // A break without a name reads as null, not as an empty node.
        Assert.Null(BreakStatementSyntaxShimExtensions.get_Name(breaks.Single(b => b.ToString() == "break;")));
        Assert.Single(ClassDeclarationSyntaxShimExtensions.get_ParameterList(SyntaxRoot.Node<ClassDeclarationSyntax>()).Parameters);
        Assert.True(IdentifierNameSyntaxShimExtensions.get_IsNint(SyntaxRoot.Node<IdentifierNameSyntax>(n => n.ToString() == "nint")));
        Assert.Equal(SyntaxKind.GlobalKeyword, UsingDirectiveSyntaxShimExtensions.get_GlobalKeyword(usings[0]).Kind());
        Assert.Equal("int*", UsingDirectiveSyntaxShimExtensions.get_NamespaceOrType(usings[1]).ToString());
        Assert.Equal(SyntaxKind.AwaitKeyword, ForEachStatementSyntaxShimExtensions.get_AwaitKeyword(SyntaxRoot.Node<ForEachStatementSyntax>()).Kind());
        Assert.Single(LocalDeclarationStatementSyntaxShimExtensions.get_AttributeLists(SyntaxRoot.Node<LocalDeclarationStatementSyntax>(d => d.ToString().Contains("attributed"))));
        Assert.Equal("{ 1 }", StackAllocArrayCreationExpressionSyntaxShimExtensions.get_Initializer(SyntaxRoot.Node<StackAllocArrayCreationExpressionSyntax>()).ToString());
        Assert.Equal(SyntaxKind.CheckedKeyword, OperatorDeclarationSyntaxShimExtensions.get_CheckedKeyword(SyntaxRoot.Node<OperatorDeclarationSyntax>()).Kind());
        Assert.Equal(SyntaxKind.QuestionToken, ClassOrStructConstraintSyntaxShimExtensions.get_QuestionToken(SyntaxRoot.Node<ClassOrStructConstraintSyntax>()).Kind());
    }

    /// <summary>
    /// Bulk: every get_P of every syntax shim class against the real property P, on every node of
    /// its receiver type.
    /// </summary>
    [Fact]
    public void EveryGetterEqualsTheRealProperty()
    {
        var failures = new List<string>();
        // Only get_ methods with a single parameter qualify. The property name is the getter name
        // without its get_ prefix, looked up on the receiver type, which may inherit it.
        foreach (var getter in ShimMethods(method => method.Name.StartsWith("get_", StringComparison.Ordinal) && method.GetParameters().Length == 1))
        {
            var receiver = getter.GetParameters()[0].ParameterType;
            var property = receiver.GetProperty(getter.Name.Substring(4), BindingFlags.Public | BindingFlags.Instance);
            var nodes = Nodes.Where(receiver.IsInstanceOfType).ToArray();
            // A getter with no corpus node of its type is recorded as a failure, because it would
            // otherwise go untested.
            if (nodes.Length == 0)
            {
                failures.Add($"no node for {getter.DeclaringType.Name}.{getter.Name}");
            }

            foreach (var node in nodes)
            {
                var expected = property.GetValue(node);
                // A wrapper result is compared by the Roslyn value inside it; a thrown exception
                // becomes its type name, which then differs from the real value.
                var actual = Unwrapped(Outcome(() => getter.Invoke(null, [node])));
                if (!Same(expected, actual))
                {
                    failures.Add($"{getter.DeclaringType.Name}.{getter.Name} on {node.Kind()}: {expected} != {actual}");
                }
            }
        }

        // Distinct collapses repeated messages, since one getter can fail the same way on many
        // nodes of one kind.
        Assert.True(failures.Count == 0, string.Join("\n", failures.Distinct()));
    }

    [Fact]
    public void BuildersRebuildNodes()
    {
        // cont is kept to show that builders return a new node and leave the original unchanged.
        var cont = (ContinueStatementSyntax)SyntaxFactory.ParseStatement("continue;");
        var argument = SyntaxFactory.Argument(SyntaxFactory.IdentifierName("x"));

        // The name carries no trivia, so it sits right after the keyword in the full text, as
        // continueL;.
        Assert.Equal("continueL;", ContinueStatementSyntaxShimExtensions.WithName(cont, SyntaxFactory.IdentifierName("L")).ToFullString());
        Assert.Equal("continue;", cont.ToFullString());
        // A plus token is not accepted where a ref-kind keyword goes, so the builder throws
        // ArgumentException.
        Assert.Throws<ArgumentException>(() => ArgumentSyntaxShimExtensions.WithRefKindKeyword(argument, SyntaxFactory.Token(SyntaxKind.PlusToken)));
    }

    /// <summary>
    /// Bulk: every With*, Add* and Update of every syntax shim class against the real member of
    /// that name and shape, on every node of its receiver type, with arguments that change the node.
    /// </summary>
    [Fact]
    public void EveryBuilderEqualsTheRealMember()
    {
        var failures = new List<string>();
        // Builders are chosen by name alone; their receiver is the first parameter.
        foreach (var builder in ShimMethods(method => method.Name.StartsWith("With", StringComparison.Ordinal) || method.Name.StartsWith("Add", StringComparison.Ordinal) || method.Name == "Update"))
        {
            var parameters = builder.GetParameters();
            // The real method is looked up on the receiver type by the same name, with the
            // remaining parameters mapped from wrapper to Roslyn types; GetMethod also finds
            // public members declared on base types.
            var real = parameters[0].ParameterType.GetMethod(builder.Name, parameters.Skip(1).Select(parameter => RealType(parameter.ParameterType)).ToArray());
            var nodes = Nodes.Where(parameters[0].ParameterType.IsInstanceOfType).ToArray();
            if (real is null || nodes.Length == 0)
            {
                failures.Add($"no real member or no node for {builder.DeclaringType.Name}.{builder}");
                continue;
            }

            foreach (var node in nodes)
            {
                // The same arguments serve both calls: Roslyn's call gets them unwrapped, and the
                // shim gets the wrappers themselves.
                var arguments = parameters.Skip(1).Select(parameter => Argument(node, parameter)).ToArray();
                // Both results pass through Outcome and Text, so a match means equal full text or
                // the same exception type.
                var expected = Text(Outcome(() => real.Invoke(node, arguments.Select(Unwrapped).ToArray())));
                var actual = Text(Outcome(() => builder.Invoke(null, [node, .. arguments])));
                if (expected != actual)
                {
                    failures.Add($"{builder.DeclaringType.Name}.{builder} on {node.Kind()}: {expected} != {actual}");
                }
            }
        }

        Assert.True(failures.Count == 0, string.Join("\n", failures.Distinct()));
    }

    [Fact]
    public void NodeUtilitiesWork()
    {
        var methods = SyntaxRoot.DescendantNodes().OfType<MethodDeclarationSyntax>().ToArray();
        var literal = methods[0].DescendantNodes().OfType<LiteralExpressionSyntax>().First();

        Assert.True(MethodDeclarationSyntaxShimExtensions.ContainsDirective(methods[0], (int)SyntaxKind.IfDirectiveTrivia));
        Assert.False(PropertyDeclarationSyntaxShimExtensions.ContainsDirective(SyntaxRoot.Node<PropertyDeclarationSyntax>(), (int)SyntaxKind.IfDirectiveTrivia));
        Assert.Same(methods[0], LiteralExpressionSyntaxShimExtensions.FirstAncestorOrSelf<MethodDeclarationSyntax, string>(literal, (m, name) => m.Identifier.Text == name, "M", false));
        Assert.Null(LiteralExpressionSyntaxShimExtensions.FirstAncestorOrSelf<MethodDeclarationSyntax, string>(literal, (m, name) => m.Identifier.Text == name, "M2", false));
        Assert.True(MethodDeclarationSyntaxShimExtensions.IsIncrementallyIdenticalTo(methods[0], methods[0]));
        Assert.False(MethodDeclarationSyntaxShimExtensions.IsIncrementallyIdenticalTo(methods[0], methods[1]));
    }

    /// <summary>
    /// The three utilities of every shim class against SyntaxNode's own, on every node of the
    /// receiver type; an annotated copy is equivalent to the node but not incrementally identical.
    /// </summary>
    [Fact]
    public void EveryNodeUtilityEqualsRoslyns()
    {
        var failures = new List<string>();
        // Matches a node with exactly the given number of ancestors. With 2, FirstAncestorOrSelf
        // returns the ancestor-or-self two levels below the root, or null for a node with fewer
        // than two ancestors.
        Func<SyntaxNode, int, bool> atDepth = (node, depth) => node.Ancestors().Count() == depth;
        // Packs five answers into one string: whether an #if directive is contained; incremental
        // identity against the node itself, its parent, and an annotated copy; and the kind of the
        // depth-2 ancestor.
        string Answers(SyntaxNode node, Func<int, bool> contains, Func<SyntaxNode, bool> identical, Func<SyntaxNode> ancestor) =>
            $"{contains((int)SyntaxKind.IfDirectiveTrivia)} {identical(node)} {identical(node.Parent)} {identical(node.WithAdditionalAnnotations(new SyntaxAnnotation()))} {ancestor()?.Kind()}";
        foreach (var contains in ShimMethods(method => method.Name == "ContainsDirective"))
        {
            var identical = contains.DeclaringType.GetMethod("IsIncrementallyIdenticalTo");
            // FirstAncestorOrSelf is generic, so it is closed over SyntaxNode and int to match the
            // depth predicate.
            var ancestor = contains.DeclaringType.GetMethod("FirstAncestorOrSelf").MakeGenericMethod(typeof(SyntaxNode), typeof(int));
            foreach (var node in Nodes.Where(contains.GetParameters()[0].ParameterType.IsInstanceOfType))
            {
                var expected = Answers(node, node.ContainsDirective, node.IsIncrementallyIdenticalTo, () => node.FirstAncestorOrSelf(atDepth, 2));
                // Both sides are fed the same node and lambdas, so only the three utilities differ
                // between them.
                var actual = Answers(node, kind => (bool)contains.Invoke(null, [node, kind]), other => (bool)identical.Invoke(null, [node, other]), () => (SyntaxNode)ancestor.Invoke(null, [node, atDepth, 2, true]));
                if (expected != actual)
                {
                    failures.Add($"{contains.DeclaringType.Name} on {node.Kind()}: {expected} != {actual}");
                }
            }
        }

        Assert.True(failures.Count == 0, string.Join("\n", failures.Distinct()));
    }

    /// <summary>
    /// The value, or the type of the exception the call threw.
    /// </summary>
    private static object Outcome(Func<object> call)
    {
        try
        {
            return call();
        }
        catch (TargetInvocationException e)
        {
            // Only TargetInvocationException is caught, meaning an exception thrown by the invoked
            // member itself. Its inner type name becomes the result, so two calls that throw the
            // same type compare equal.
            return e.InnerException.GetType().Name;
        }
    }

    /// <summary>
    /// Nodes compare by full text including trivia, so the comment marks that Argument adds must
    /// land in the same place on both sides; other values compare by ToString.
    /// </summary>
    private static string Text(object value) => Unwrapped(value) is SyntaxNode node ? node.ToFullString() : value?.ToString();

    /// <summary>
    /// Only plain wrappers are mapped, through their non-public WrappedType field; list wrapper
    /// types are left as they are.
    /// </summary>
    private static Type RealType(Type type) =>
        typeof(IWrapper).IsAssignableFrom(type) ? (Type)type.GetField("WrappedType", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null) : type;

    /// <summary>
    /// A value that changes the node: its own child of the parameter's name (else the first corpus
    /// node of that type) marked with a comment naming the parameter; for lists, one corpus node
    /// or a static keyword.
    /// </summary>
    private static object Argument(SyntaxNode node, ParameterInfo parameter)
    {
        var type = parameter.ParameterType;
        var mark = SyntaxFactory.Comment($"/*{parameter.Name}*/");
        // The node's current value for the property named like the parameter in Pascal case, or
        // null when the node type has no such property.
        var current = node.GetType().GetProperty(char.ToUpperInvariant(parameter.Name[0]) + parameter.Name.Substring(1))?.GetValue(node);
        if (type == typeof(SyntaxToken))
        {
            // A present token gets the mark as trailing trivia; a token of kind None, or a missing
            // property, gives a default token.
            return current is SyntaxToken token && token.RawKind != 0 ? token.WithTrailingTrivia(mark) : default(SyntaxToken);
        }

        if (type == typeof(SyntaxTokenList) || type == typeof(SyntaxToken[]))
        {
            // Token lists and token arrays get one static keyword, in whichever form the parameter
            // takes.
            var tokens = new[] { SyntaxFactory.Token(SyntaxKind.StaticKeyword) };
            return type.IsArray ? tokens : SyntaxFactory.TokenList(tokens);
        }

        // The element type is an array's element, a generic type's first type argument, or
        // otherwise the type itself.
        var element = type.IsArray ? type.GetElementType() : type.IsGenericType ? type.GetGenericArguments()[0] : type;
        // A donor exists only when the element is a node or node-wrapper type that occurs in the
        // corpus.
        var donor = typeof(SyntaxNode).IsAssignableFrom(RealType(element)) ? Nodes.FirstOrDefault(RealType(element).IsInstanceOfType) : null;
        if (donor is null)
        {
            // Without a donor, the node's current value is passed back, or else the type's default
            // or null, so that argument leaves its part unchanged.
            return current ?? (type.IsValueType ? Activator.CreateInstance(type) : null);
        }

        if (type.IsArray || type.IsGenericType)
        {
            var items = Array.CreateInstance(element, 1);
            items.SetValue(donor, 0);
            // Chooses SyntaxFactory.List for SyntaxList and SeparatedList for any other generic
            // type, in the overload taking a single IEnumerable of the method's own type
            // parameter; Single throws unless exactly one such overload exists.
            var factory = type.IsArray ? null : typeof(SyntaxFactory).GetMethods().Single(method => method.Name == (type.GetGenericTypeDefinition() == typeof(SyntaxList<>) ? "List" : "SeparatedList")
                && method.GetParameters() is [{ ParameterType: var list }] && list.IsGenericType && list.GetGenericTypeDefinition() == typeof(IEnumerable<>) && list.GetGenericArguments()[0].IsGenericParameter);
            // An array parameter gets the one-element array as it is; a list is built from the
            // array by the generic factory closed over the element type.
            return factory is null ? items : factory.MakeGenericMethod(element).Invoke(null, [items]);
        }

        // The node's own child is preferred, so that the only change is the mark; the donor is
        // used when the node has no such child.
        var value = (current as SyntaxNode ?? donor).WithTrailingTrivia(mark);
        // A wrapper parameter gets the marked node through its From overload that takes a
        // SyntaxNode.
        return typeof(IWrapper).IsAssignableFrom(type) ? type.GetMethod("From", [typeof(SyntaxNode)]).Invoke(null, [value]) : value;
    }
}
