/*
 * Checks, by reflection over every exported struct implementing IWrapper, that the shim wrappers
 * match the Roslyn types whose names they carry. SourceOperations compiles the operation corpus
 * once and collects its distinct operations. ContractFaults runs one wrapper's From, IsInstance
 * and FromOrDefault over those items, and ConversionFaults runs every wrapper conversion operator
 * over operations, syntax nodes and two other objects. Both gather fault strings instead of
 * failing at once, so a single Assert.Empty reports every mismatch together.
 */
using System.Reflection;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using Microsoft.CodeAnalysis.Operations;
using ObteLin.ShimLayer;

namespace ObteLin.Tests;

/// <summary>
/// Every operation wrapper against the Roslyn interface of its name over OperationSource,
/// the conversions between wrappers, and the checks of From.
/// </summary>
public class WrapperContractTests
{
    internal static readonly Type[] Wrappers = typeof(IWrapper).Assembly.GetExportedTypes()
        .Where(type => type.IsValueType && typeof(IWrapper).IsAssignableFrom(type)).ToArray();

    /// <summary>
    /// Lazy, so both tests share one compiled corpus. DescendantsAndSelf adds child operations to
    /// those mapped from nodes, and Distinct drops operations reached both from their own node and
    /// from an ancestor.
    /// </summary>
    private static readonly Lazy<List<IOperation>> SourceOperations = new(() =>
    {
        var (_, model, root) = TestCompilation.Compile(Corpora.OperationSource);
        return root.DescendantNodesAndSelf().Select(node => model.GetOperation(node)).Where(operation => operation is not null)
            .SelectMany(operation => OperationExtensions.DescendantsAndSelf(operation)).Distinct().ToList();
    });

    /// <summary>
    /// For each wrapper and item: IsInstance agrees with the Roslyn type; From wraps the same reference,
    /// equals it one way only, hashes alike and == a second wrap, or throws naming both types;
    /// FromOrDefault gives the same or null. Null gives default, and default hashes to 0.
    /// </summary>
    internal static List<string> ContractFaults(Type wrapper, Type roslyn, IEnumerable<object> items)
    {
        var faults = new List<string>();
        var from = wrapper.GetMethod("From", BindingFlags.Public | BindingFlags.Static);
        var isInstance = wrapper.GetMethod("IsInstance", BindingFlags.Public | BindingFlags.Static);
        var fromOrDefault = wrapper.GetMethod("FromOrDefault", BindingFlags.Public | BindingFlags.Static);
        // All null and default checks share one fault message, so a failure here does not say
        // which check broke; FromOrDefault is optional and skipped when a wrapper lacks it.
        if (((IWrapper)from.Invoke(null, [null])).WrappedInstance is not null || (bool)isInstance.Invoke(null, [null])
            || fromOrDefault?.Invoke(null, [null]) is not null || Activator.CreateInstance(wrapper).GetHashCode() != 0)
            faults.Add($"{wrapper.Name}: null or default");
        foreach (var item in items)
        {
            var expected = roslyn.IsInstanceOfType(item);
            if ((bool)isInstance.Invoke(null, [item]) != expected)
                faults.Add($"{wrapper.Name}.IsInstance({item.GetType().Name}) != {expected}");
            else if (expected)
            {
                var wrapped = from.Invoke(null, [item]);
                var equality = wrapper.GetMethod("op_Equality");
                // The item's own Equals knows nothing of wrappers, so it must not equal the
                // wrapper. op_Equality must be true for two wraps of the same item and false
                // against a default wrapper.
                if (!ReferenceEquals(((IWrapper)wrapped).WrappedInstance, item) || !wrapped.Equals(item) || item.Equals(wrapped) || wrapped.GetHashCode() != item.GetHashCode()
                    || !(bool)equality.Invoke(null, [wrapped, from.Invoke(null, [item])]) || (bool)equality.Invoke(null, [wrapped, Activator.CreateInstance(wrapper)]))
                    faults.Add($"{wrapper.Name}.From({item.GetType().Name}): identity, equality or hash");
                if (fromOrDefault is not null && !ReferenceEquals(((IWrapper)fromOrDefault.Invoke(null, [item])).WrappedInstance, item))
                    faults.Add($"{wrapper.Name}.FromOrDefault({item.GetType().Name})");
            }
            else
            {
                // Reflection wraps what From throws in a TargetInvocationException, so the real
                // error is the inner one; null means From returned without throwing.
                var error = Record.Exception(() => from.Invoke(null, [item]))?.InnerException;
                if (error is not InvalidCastException || error.Message != $"Cannot cast '{item.GetType().FullName}' to '{roslyn.FullName}'")
                    faults.Add($"{wrapper.Name}.From({item.GetType().Name}): {error?.Message ?? "no throw"}");
                if (fromOrDefault is not null && fromOrDefault.Invoke(null, [item]) is not null)
                    faults.Add($"{wrapper.Name}.FromOrDefault({item.GetType().Name}) is not null");
            }
        }

        return faults;
    }

    /// <summary>
    /// Every conversion that has a wrapper on one side keeps the instance, except that an explicit one
    /// to a wrapper of another kind throws InvalidCastException (downcasts and casts from a node go
    /// through From).
    /// </summary>
    internal static List<string> ConversionFaults(IEnumerable<object> items)
    {
        var faults = new List<string>();
        var conversions = Wrappers.SelectMany(type => type.GetMethods(BindingFlags.Public | BindingFlags.Static))
            .Where(method => method.Name is "op_Implicit" or "op_Explicit");
        foreach (var conversion in conversions)
        {
            var source = conversion.GetParameters()[0].ParameterType;
            var target = conversion.ReturnType;
            // Only items the conversion can accept are tried: for a wrapper source, those its
            // IsInstance accepts; otherwise those assignable to the parameter type.
            foreach (var item in items.Where(item => Wrappers.Contains(source) ? IsInstance(source, item) : source.IsInstanceOfType(item)))
            {
                var argument = Wrappers.Contains(source) ? source.GetMethod("From", BindingFlags.Public | BindingFlags.Static).Invoke(null, [item]) : item;
                object result = null;
                var error = Record.Exception(() => result = conversion.Invoke(null, [argument]))?.InnerException;
                // If the target is not a wrapper, or the item fits the target wrapper, the call
                // must not throw and must yield the same instance. Otherwise it must be an
                // explicit conversion that throws InvalidCastException. For example, a simple
                // assignment cast to the compound-assignment wrapper takes this second branch.
                if (!Wrappers.Contains(target) || IsInstance(target, item)
                    ? error is not null || !ReferenceEquals(result is IWrapper wrapper ? wrapper.WrappedInstance : result, item)
                    : error is not InvalidCastException || conversion.Name == "op_Implicit")
                    faults.Add($"{conversion.Name} {source.Name} -> {target.Name} on {item.GetType().Name}: {error?.Message ?? "no throw"}");
            }
        }

        return faults;
    }

    private static bool IsInstance(Type wrapper, object item)
    {
        var isInstance = wrapper.GetMethod("IsInstance", BindingFlags.Public | BindingFlags.Static);
        // The parameter type is tested first because invoking IsInstance with an argument that
        // does not fit its parameter makes reflection throw ArgumentException rather than return
        // false.
        return isInstance.GetParameters()[0].ParameterType.IsInstanceOfType(item) && (bool)isInstance.Invoke(null, [item]);
    }

    [Fact]
    public void EveryOperationWrapperMatchesItsInterfaceOverOperationSource()
    {
        var operationWrappers = Wrappers.Where(type => type.Name.EndsWith("OperationWrapper", StringComparison.Ordinal)).ToArray();
        var roslynTypes = typeof(IOperation).Assembly.GetExportedTypes();
        var faults = new List<string>();
        // Only wrappers that declare their own Equals are checked; the name minus its Wrapper
        // suffix must match exactly one exported Roslyn type, or Single throws.
        foreach (var wrapper in operationWrappers.Where(type => type.GetMethod("Equals", [typeof(object)]).DeclaringType == type))
            faults.AddRange(ContractFaults(wrapper, roslynTypes.Single(type => type.Name == wrapper.Name[..^"Wrapper".Length]), SourceOperations.Value));

        // Pins how many wrappers are checked, so adding or dropping one means changing this count.
        Assert.Equal(114, operationWrappers.Count(type => type.GetMethod("Equals", [typeof(object)]).DeclaringType == type));
        Assert.Empty(faults);
    }

    [Fact]
    public void ConversionsBetweenWrappersKeepTheInstanceOrThrow()
    {
        var driver = CSharpGeneratorDriver.Create(Array.Empty<ISourceGenerator>());
        var walker = new Walker();
        var nodes = TestCompilation.Parse(Corpora.SyntaxSource).GetRoot().DescendantNodesAndSelf(descendIntoTrivia: true);

        // The driver and walker add items of two further types, so conversions from those types
        // also get inputs; the nodes include those found in trivia.
        Assert.Empty(ConversionFaults([.. SourceOperations.Value, .. nodes, driver, walker]));
    }

    /// <summary>
    /// OperationWalker is abstract, so this empty subclass supplies an instance.
    /// </summary>
    private sealed class Walker : OperationWalker;

    [Fact]
    public void FromChecksTheKind()
    {
        var compiled = TestCompilation.Compile("class C { void M(int a) { N(); a = 1; } void N() { } }");
        var invocation = compiled.Operation<InvocationExpressionSyntax>();
        var simpleAssignment = compiled.Operation<AssignmentExpressionSyntax>();

        var error = Assert.Throws<InvalidCastException>(() => IBinaryOperationWrapper.From(invocation));
        Assert.Equal($"Cannot cast '{invocation.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.IBinaryOperation'", error.Message);
        Assert.Equal(default, IBinaryOperationWrapper.From(null));
        Assert.Null(IBinaryOperationWrapper.FromOrDefault(invocation));
        Assert.True(IInvocationOperationWrapper.IsInstance(invocation));
        Assert.Same(invocation, IInvocationOperationWrapper.From(invocation).WrappedInstance);
        // The implicit conversion to the base assignment wrapper keeps the same instance.
        IAssignmentOperationWrapper assignment = ISimpleAssignmentOperationWrapper.From(simpleAssignment);
        Assert.Same(simpleAssignment, assignment.WrappedInstance);
        // The instance is a simple assignment, not a compound one, so this explicit cast to
        // another wrapper kind must throw.
        Assert.Throws<InvalidCastException>(() => (ICompoundAssignmentOperationWrapper)assignment);
    }
}
