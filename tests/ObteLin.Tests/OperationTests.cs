/*
 * OperationSample compiles OperationSource once, gathers every distinct operation reachable from
 * its syntax nodes and from the flow graphs of its method bodies, and lists every operation
 * wrapper struct with the Roslyn interface read from its private static WrappedType field. The
 * classification tests use those lists through reflection: every As and To extension must agree
 * with Roslyn's interface test, and every wrapper property and Accept must match the Roslyn
 * operation it wraps. The reference, value and statement tests pick single operations from the
 * sample by exact source text and read them through specific wrappers. The query tests compile
 * their own small method and compare the OperationExtensionsEx helpers with Roslyn's answers.
 */
using System.Collections;
using System.Reflection;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using Microsoft.CodeAnalysis.Operations;
using ObteLin.ShimLayer;
using Shim = ObteLin.ShimLayer;
using FlowGraph = Microsoft.CodeAnalysis.FlowAnalysis.ControlFlowGraph;

namespace ObteLin.Tests;

/// <summary>
/// OperationSource compiled once, with every operation reachable from its syntax and from the flow graphs of its
/// method bodies.
/// </summary>
internal static class OperationSample
{
    /// <summary>
    /// The appended class Y adds a collection expression targeting ImmutableArray&lt;int&gt;, a
    /// construct not in OperationSource.
    /// </summary>
    public static readonly (CSharpCompilation Compilation, SemanticModel Model, SyntaxNode Root) Compiled =
        TestCompilation.Compile(Corpora.OperationSource + "\nclass Y { void N() { System.Collections.Immutable.ImmutableArray<int> ia = [1, 2]; } }");

    /// <summary>
    /// Each node's operation is kept when not null; a method body also contributes its flow graph's
    /// block operations and branch values, with the body itself first. Every result is expanded to
    /// its descendants, and Distinct drops the duplicates this makes, such as p * 2, reached both
    /// from its own syntax node and under its declaration.
    /// </summary>
    public static readonly IOperation[] Operations = Compiled.Root.DescendantNodes()
        .Select(node => Compiled.Model.GetOperation(node))
        .Where(operation => operation is not null)
        .SelectMany(operation => operation is IMethodBodyOperation body
            ? FlowGraph.Create(body).Blocks.SelectMany(block => block.Operations.Append(block.BranchValue)).Where(o => o is not null).Prepend(operation)
            : [operation])
        .SelectMany(OperationExtensions.DescendantsAndSelf)
        .Distinct()
        .ToArray();

    /// <summary>
    /// Matches node.ToString() against text exactly, so the text must repeat the source's spacing.
    /// </summary>
    public static IOperation Op<T>(string text)
        where T : SyntaxNode =>
        Compiled.Operation<T>(node => node.ToString() == text);

    /// <summary>
    /// Every operation wrapper of the library with the Roslyn type it stands for.
    /// </summary>
    public static readonly (Type Wrapper, Type Wrapped)[] Wrappers = typeof(IOperationWrapper).Assembly.GetTypes()
        .Where(type => type.IsValueType && typeof(IOperationWrapper).IsAssignableFrom(type))
        .Select(type => (type, (Type)type.GetField("WrappedType", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)))
        .ToArray();
}

/// <summary>
/// Checks the As and To members that classify an operation, the shared IOperation properties and
/// Accept, by hand and by reflection.
/// </summary>
public class OperationClassificationTests
{
    [Fact]
    public void AsAndToClassifyAnOperationAndSharedPropertiesForward()
    {
        var compiled = TestCompilation.Compile("class C { void M(object o) { N(1); if (o is int i) { } } void N(int x) { } }");
        var invocation = compiled.Operation<InvocationExpressionSyntax>();
        var isPattern = compiled.Operation<IsPatternExpressionSyntax>();

        // An As member returns a nullable wrapper that is null when the kind differs, while a To
        // member throws InvalidCastException instead.
        Assert.Equal("N", invocation.AsInvocation.Value.TargetMethod.Name);
        Assert.Null(invocation.AsBinary);
        Assert.NotNull(isPattern.AsIsPattern);
        Assert.Null(isPattern.AsInvocation);
        Assert.Throws<InvalidCastException>(() => isPattern.ToThrow());
        Assert.Throws<InvalidCastException>(() => invocation.ToBinary());
        // The get_ extensions of shared properties return Roslyn's values unchanged.
        Assert.Same(invocation.Parent, IOperationShimExtensions.get_Parent(invocation));
        Assert.False(IOperationShimExtensions.get_IsImplicit(invocation));
        Assert.Equal("C#", IOperationShimExtensions.get_Language(invocation));
        Assert.Same(compiled.Model, IOperationShimExtensions.get_SemanticModel(invocation));
        Assert.Equal(invocation.Children, IOperationShimExtensions.get_Children(invocation));
    }

    [Fact]
    public void EveryAsAndToAgreesWithRoslynsInterfaceOverOperationSource()
    {
        // Each public static get_As or To method of IOperationShimExtensions is tried against
        // every sample operation.
        foreach (var method in typeof(IOperationShimExtensions).GetMethods(BindingFlags.Public | BindingFlags.Static).Where(m => m.Name.StartsWith("get_As") || m.Name.StartsWith("To")))
        {
            // As methods return a nullable wrapper, so its underlying struct is taken; To methods
            // return the struct itself.
            var wrapper = Nullable.GetUnderlyingType(method.ReturnType) ?? method.ReturnType;
            // The kind is the name after the prefix: ToBinary and get_AsBinary both give Binary,
            // which must name IBinaryOperationWrapper.
            var kind = method.Name.StartsWith("To") ? method.Name[2..] : method.Name[6..];
            Assert.Equal($"I{kind}OperationWrapper", wrapper.Name);
            // Single also requires each wrapper type to appear only once in Wrappers.
            var roslyn = OperationSample.Wrappers.Single(w => w.Wrapper == wrapper).Wrapped;
            foreach (var operation in OperationSample.Operations)
            {
                var expected = roslyn.IsInstanceOfType(operation);
                // To on a non-matching operation must throw; reflection wraps that in
                // TargetInvocationException, so its inner exception is checked.
                if (method.Name.StartsWith("To") && !expected)
                {
                    Assert.IsType<InvalidCastException>(Assert.Throws<TargetInvocationException>(() => method.Invoke(null, [operation])).InnerException);
                }
                else
                {
                    var result = method.Invoke(null, [operation]);
                    // Otherwise the result is non-null exactly when Roslyn's interface matches,
                    // and it must wrap the very same operation instance.
                    Assert.True(expected == (result is not null), $"{method.Name} on {operation.Kind}");
                    Assert.Same(expected ? operation : null, ((IWrapper)result)?.WrappedInstance);
                }
            }
        }
    }

    /// <summary>
    /// Overrides only DefaultVisit, which every unoverridden Visit method of OperationVisitor falls
    /// back to, so Last records whatever operation was visited.
    /// </summary>
    private sealed class Recorder : OperationVisitor
    {
        public IOperation Last;

        public override void DefaultVisit(IOperation operation) => Last = operation;
    }

    [Fact]
    public void AcceptHandsTheOperationToTheVisitor()
    {
        var recorder = new Recorder();
        var invocation = TestCompilation.Compile("class C { void M() { M(); } }").Operation<InvocationExpressionSyntax>();

        // The visitor wrapper lets the operation's Accept dispatch into the real Recorder.
        invocation.Accept(OperationVisitorWrapper.From(recorder));

        Assert.Same(invocation, recorder.Last);
    }

    [Fact]
    public void EveryWrapperPropertyAndAcceptMatchRoslynOverOperationSourceAndItsFlowGraphs()
    {
        // Counts property comparisons; the final check above 5000 guards against reflection
        // matching nothing and passing vacuously.
        var compared = 0;
        var recorder = new Recorder();
        foreach (var (wrapper, roslyn) in OperationSample.Wrappers)
        {
            // A wrapper may lack Accept, and then the visitor check is skipped for it.
            var from = wrapper.GetMethod("From", [typeof(IOperation)]);
            var accept = wrapper.GetMethod("Accept");
            var properties = wrapper.GetProperties().Where(p => p.Name != "WrappedInstance").ToArray();
            // Only sample operations that implement the wrapped Roslyn interface are passed to
            // From.
            foreach (var operation in OperationSample.Operations.Where(roslyn.IsInstanceOfType))
            {
                var wrapped = from.Invoke(null, [operation]);
                if (accept is not null)
                {
                    accept.Invoke(wrapped, [OperationVisitorWrapper.From(recorder)]);
                    Assert.Same(operation, recorder.Last);
                }

                foreach (var property in properties)
                {
                    // The property is looked up on the Roslyn interface first and then on the
                    // interfaces it extends, because GetProperty on an interface type does not
                    // find inherited members; the first one that declares it is read from the
                    // operation.
                    var real = roslyn.GetInterfaces().Prepend(roslyn).Select(i => i.GetProperty(property.Name)).First(p => p is not null).GetValue(operation);
                    var shim = property.GetValue(wrapped);
                    // Comparable turns sequences into comma-joined hash codes of their items, so
                    // two arrays of the same operations compare equal.
                    Assert.True(Equals(Comparable(real), Comparable(shim)), $"{wrapper.Name}.{property.Name} on {operation.Syntax}");
                    compared++;
                    // Each property of a conversion wrapper is compared with the same-named
                    // property of Roslyn's CommonConversion.
                    if (shim is CommonConversionWrapper conversion)
                    {
                        foreach (var member in typeof(CommonConversionWrapper).GetProperties().Where(p => p.Name != "WrappedInstance"))
                        {
                            Assert.Equal(typeof(CommonConversion).GetProperty(member.Name).GetValue(real), member.GetValue(conversion));
                        }
                    }
                }
            }
        }

        Assert.True(compared > 5000);
    }

    /// <summary>
    /// A wrapper compares as what it wraps, an enum as its value, and a sequence element by
    /// element (a default immutable array only with another).
    /// </summary>
    private static object Comparable(object value) => value switch
    {
        IWrapper wrapper => Comparable(wrapper.WrappedInstance),
        Enum kind => Convert.ToInt64(kind),
        IStructuralEquatable when value.GetType().GetProperty("IsDefault")?.GetValue(value) is true => "default",
        IEnumerable items and not string => string.Join(",", items.Cast<object>().Select(item => Comparable(item)?.GetHashCode())),
        _ => value,
    };

    [Fact]
    public void ShimEnumsMirrorRoslynsNamesAndValues()
    {
        // For five shim enums, the underlying type and the sorted set of name and value pairs must
        // equal Roslyn's; Convert.ToInt64 puts every value on one scale.
        foreach (var (shim, roslyn) in new[] { (typeof(Shim.BinaryOperatorKind), typeof(Microsoft.CodeAnalysis.Operations.BinaryOperatorKind)), (typeof(Shim.UnaryOperatorKind), typeof(Microsoft.CodeAnalysis.Operations.UnaryOperatorKind)), (typeof(Shim.CaseKind), typeof(Microsoft.CodeAnalysis.Operations.CaseKind)), (typeof(Shim.LoopKind), typeof(Microsoft.CodeAnalysis.Operations.LoopKind)), (typeof(Shim.InterpolatedStringArgumentPlaceholderKind), typeof(Microsoft.CodeAnalysis.Operations.InterpolatedStringArgumentPlaceholderKind)) })
        {
            Assert.Equal(Enum.GetUnderlyingType(roslyn), Enum.GetUnderlyingType(shim));
            Assert.Equal(Enum.GetNames(roslyn).Select(n => (n, Convert.ToInt64(Enum.Parse(roslyn, n)))).Order(), Enum.GetNames(shim).Select(n => (n, Convert.ToInt64(Enum.Parse(shim, n)))).Order());
        }
    }
}

public class OperationReferenceTests
{
    [Fact]
    public void CallsReferencesAndCreationsReadFromOperationSource()
    {
        // The recursive call in M passes all eleven parameters, the first bound to p.
        var call = IInvocationOperationWrapper.From(OperationSample.Op<InvocationExpressionSyntax>("M(p, 0, arr, r, o, n, buf, fp, str, disp, xs)"));
        var collection = ICollectionExpressionOperationWrapper.From(OperationSample.Op<CollectionExpressionSyntax>("[1, .. ar2]"));

        Assert.Equal(11, call.Arguments.Length);
        Assert.Equal("p", call.Arguments[0].Parameter.Name);
        Assert.Equal("f", IFieldReferenceOperationWrapper.From(OperationSample.Op<MemberAccessExpressionSyntax>("this.f")).Field.Name);
        Assert.Single(IFunctionPointerInvocationOperationWrapper.From(OperationSample.Op<InvocationExpressionSyntax>("fp(1)")).Arguments);
        Assert.Equal(2, collection.Elements.Length);
        // The second element comes from .. ar2 and is a spread.
        Assert.True(ISpreadOperationWrapper.IsInstance(collection.Elements[1]));
        Assert.NotNull(IWithOperationWrapper.From(OperationSample.Op<WithExpressionSyntax>("r with { X = 2 }")).CloneMethod);
        Assert.Contains(OperationSample.Operations, ICollectionExpressionElementsPlaceholderOperationWrapper.IsInstance);
        // OperationSource and its flow graphs must yield none of these three kinds.
        Assert.DoesNotContain(OperationSample.Operations, o => ICollectionElementInitializerOperationWrapper.IsInstance(o) || IOmittedArgumentOperationWrapper.IsInstance(o) || IRaiseEventOperationWrapper.IsInstance(o));
    }

    [Fact]
    public void FieldReferenceFromPropertyReferenceThrows() =>
        Assert.Throws<InvalidCastException>(() => IFieldReferenceOperationWrapper.From(OperationSample.Op<IdentifierNameSyntax>("P")));
}

public class OperationValueTests
{
    [Fact]
    public void OperatorsConversionsAndStringsReadFromOperationSource()
    {
        var multiply = IBinaryOperationWrapper.From(OperationSample.Op<BinaryExpressionSyntax>("p * 2"));
        var conversion = IConversionOperationWrapper.From(OperationSample.Op<CastExpressionSyntax>("(long)p"));
        var interpolation = IInterpolationOperationWrapper.From(OperationSample.Op<InterpolationSyntax>("{p,5:X}"));
        var placeholders = OperationSample.Operations.Where(IInterpolatedStringHandlerArgumentPlaceholderOperationWrapper.IsInstance).Select(IInterpolatedStringHandlerArgumentPlaceholderOperationWrapper.From);
        var subpattern = IPropertySubpatternOperationWrapper.From(OperationSample.Op<SubpatternSyntax>("X: > 1"));

        Assert.True(IParameterReferenceOperationWrapper.IsInstance(multiply.LeftOperand));
        Assert.Equal(Shim.BinaryOperatorKind.Multiply, multiply.OperatorKind);
        Assert.Equal(Shim.UnaryOperatorKind.Minus, IUnaryOperationWrapper.From(OperationSample.Op<PrefixUnaryExpressionSyntax>("-p")).OperatorKind);
        Assert.Equal(Shim.BinaryOperatorKind.Add, ICompoundAssignmentOperationWrapper.From(OperationSample.Op<AssignmentExpressionSyntax>("local += 1")).OperatorKind);
        Assert.Equal(0, ICoalesceOperationWrapper.From(OperationSample.Op<BinaryExpressionSyntax>("n ?? 0")).WhenNull.ConstantValue.Value);
        // For (long)p the conversion itself is an implicit numeric int to long conversion, yet the
        // operation is explicit because it is written as a cast.
        Assert.True(conversion.Conversion.IsImplicit && conversion.Conversion.IsNumeric);
        Assert.False(conversion.IsImplicit);
        // From {p,5:X}, the alignment is the constant 5 and the format string is X.
        Assert.Equal(5, interpolation.Alignment.ConstantValue.Value);
        Assert.Equal("X", interpolation.FormatString.ConstantValue.Value);
        // Two interpolated strings joined with + into a handler type form one interpolated string
        // addition.
        Assert.True(IInterpolatedStringAdditionOperationWrapper.IsInstance(OperationSample.Op<BinaryExpressionSyntax>("$\"a{p}\" + $\"b{p}\"")));
        // Across all sample operations, at least one handler argument placeholder must stand for a
        // call-site argument.
        Assert.Contains(Shim.InterpolatedStringArgumentPlaceholderKind.CallsiteArgument, placeholders.Select(placeholder => placeholder.PlaceholderKind));
        Assert.Equal("s", IUtf8StringOperationWrapper.From(OperationSample.Op<LiteralExpressionSyntax>("\"s\"u8")).Value);
        Assert.True(IRelationalPatternOperationWrapper.IsInstance(subpattern.Pattern.WrappedInstance));
        // Undefined does not bind, so its call is an invalid operation.
        Assert.True(IInvalidOperationWrapper.IsInstance(OperationSample.Op<InvocationExpressionSyntax>("Undefined()")));
    }

    [Fact]
    public void SimpleAssignmentFromCompoundAssignmentThrows() =>
        Assert.Throws<InvalidCastException>(() => ISimpleAssignmentOperationWrapper.From(OperationSample.Op<AssignmentExpressionSyntax>("local += 1")));
}

public class OperationStatementTests
{
    [Fact]
    public void StatementsAndDeclarationsReadFromOperationSource()
    {
        var tryOp = ITryOperationWrapper.From(OperationSample.Op<TryStatementSyntax>("try { throw new Exception(); } catch (Exception e) when (e != null) { } finally { }"));
        // The switch statement in M has three sections: case 1, a pattern case with a when guard,
        // and a default.
        var cases = ISwitchOperationWrapper.From(OperationSample.Compiled.Operation<SwitchStatementSyntax>()).Cases;
        // The explicit cast from the case clause wrapper checks the clause kind, as the throwing
        // cast on the first clause shows.
        var patternClause = (IPatternCaseClauseOperationWrapper)cases[1].Clauses[0];
        var whileLoop = IWhileLoopOperationWrapper.From(OperationSample.Op<WhileStatementSyntax>("while (p > 100) { p--; }"));
        var labeled = ILabeledOperationWrapper.From(OperationSample.Op<LabeledStatementSyntax>("lbl: ;"));

        Assert.NotNull(Assert.Single(tryOp.Catches).Filter);
        Assert.NotNull(tryOp.Finally.WrappedInstance);
        Assert.Equal(3, cases.Length);
        Assert.NotNull(patternClause.Guard);
        Assert.Equal(Shim.CaseKind.Pattern, cases[1].Clauses[0].CaseKind);
        Assert.Equal(Shim.CaseKind.Default, ((IDefaultCaseClauseOperationWrapper)cases[2].Clauses[0]).CaseKind);
        Assert.Throws<InvalidCastException>(() => (IDefaultCaseClauseOperationWrapper)cases[0].Clauses[0]);
        // A while loop tests its condition at the top; the do loop, read through the same wrapper,
        // tests at the bottom.
        Assert.True(whileLoop.ConditionIsTop);
        Assert.Equal(Shim.LoopKind.While, whileLoop.LoopKind);
        Assert.False(IWhileLoopOperationWrapper.From(OperationSample.Compiled.Operation<DoStatementSyntax>()).ConditionIsTop);
        Assert.Equal(Shim.LoopKind.ForEach, ILoopOperationWrapper.From(OperationSample.Compiled.Operation<ForEachStatementSyntax>()).LoopKind);
        Assert.True(IUsingDeclarationOperationWrapper.IsInstance(OperationSample.Op<LocalDeclarationStatementSyntax>("using var u2 = disp;")));
        Assert.Equal("P", IPropertyInitializerOperationWrapper.From(OperationSample.Op<EqualsValueClauseSyntax>("= 1")).InitializedProperties[0].Name);
        // The label lbl marks an empty statement, so the labeled operation holds an empty
        // operation.
        Assert.True(IEmptyOperationWrapper.IsInstance(labeled.Operation));
    }

    [Fact]
    public void ForLoopFromWhileLoopThrowsAlsoThroughTheLoopDowncast()
    {
        var whileLoop = OperationSample.Op<WhileStatementSyntax>("while (p > 100) { p--; }");

        Assert.Throws<InvalidCastException>(() => IForLoopOperationWrapper.From(whileLoop));
        // The explicit cast from the general loop wrapper checks the loop kind just as From does.
        Assert.Throws<InvalidCastException>(() => (IForLoopOperationWrapper)ILoopOperationWrapper.From(whileLoop));
    }
}

public class OperationQueryTests
{
    [Fact]
    public void QueriesAnswerLikeRoslyn()
    {
        // A for loop with continue, a two-variable declaration, a dynamic call with a named
        // argument, a dynamic indexer with a ref argument and a function pointer call.
        var compiled = TestCompilation.Compile("class C { unsafe void M(dynamic d, delegate*<int, int> fp) { for (int i = 0; i < 1; i++) { continue; } int a = 1, b = 2; d.Foo(x: 1); var q = d[ref a]; fp(1); } }");
        var loop = compiled.Operation<ForStatementSyntax>();
        var group = IVariableDeclarationGroupOperationWrapper.From(compiled.Operation<LocalDeclarationStatementSyntax>(s => s.ToString() == "int a = 1, b = 2;"));
        var call = (IDynamicInvocationOperation)compiled.Operation<InvocationExpressionSyntax>(s => s.ToString() == "d.Foo(x: 1)");
        var indexer = (IDynamicIndexerAccessOperation)compiled.Operation<ElementAccessExpressionSyntax>();
        var body = compiled.Operation<MethodDeclarationSyntax>();

        // continue corresponds to the for loop it belongs to.
        Assert.Same(loop, OperationExtensionsEx.GetCorrespondingOperation(IBranchOperationWrapper.From(compiled.Operation<ContinueStatementSyntax>())));
        Assert.Equal(new[] { "a", "b" }, OperationExtensionsEx.GetDeclaredVariables(group).Select(v => v.Name));
        // The group holds one declaration with both declarators, so the group and its first
        // declaration both give a and b.
        Assert.Equal(new[] { "a", "b" }, OperationExtensionsEx.GetDeclaredVariables(group.Declarations[0]).Select(v => v.Name));
        // The first declarator is a, initialized with the constant 1.
        Assert.Equal(1, OperationExtensionsEx.GetVariableInitializer(group.Declarations[0].Declarators[0]).Value.ConstantValue.Value);
        Assert.Equal("x", OperationExtensionsEx.GetArgumentName(IDynamicInvocationOperationWrapper.From(call), 0));
        Assert.Equal(call.GetArgumentRefKind(0), OperationExtensionsEx.GetArgumentRefKind(IDynamicInvocationOperationWrapper.From(call), 0));
        // d[ref a] passes its argument by ref.
        Assert.Equal(RefKind.Ref, OperationExtensionsEx.GetArgumentRefKind(IDynamicIndexerAccessOperationWrapper.From(indexer), 0));
        // delegate*<int, int> takes one int and returns int, so its signature has a single
        // parameter.
        Assert.Single(OperationExtensionsEx.GetFunctionPointerSignature(IFunctionPointerInvocationOperationWrapper.From(compiled.Operation<InvocationExpressionSyntax>(s => s.ToString() == "fp(1)"))).Parameters);
        Assert.Equal(OperationExtensions.Descendants(body), OperationExtensionsEx.Descendants(body));
        Assert.Equal(OperationExtensions.DescendantsAndSelf(body), OperationExtensionsEx.DescendantsAndSelf(body));
    }
}
