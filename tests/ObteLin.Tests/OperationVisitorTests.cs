/*
 * Checks that the shim layer's visitor and walker wrappers forward calls into a real Roslyn
 * visitor. One test shows that a walker subclass's own override runs both through a whole-block
 * Visit and through a typed VisitInvocation. Another shows that From rejects objects that are not
 * walkers. The last drives every Visit method of both wrappers by reflection and counts what
 * DefaultVisit records.
 */
using System.Reflection;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using Microsoft.CodeAnalysis.Operations;
using ObteLin.ShimLayer;

namespace ObteLin.Tests;

public class OperationVisitorTests
{
    private sealed class Counter : OperationWalker
    {
        /// <summary>
        /// Incremented per invocation; the base call keeps walking into child operations, so nested
        /// calls would be counted too.
        /// </summary>
        public int Invocations;

        public override void VisitInvocation(IInvocationOperation operation)
        {
            Invocations++;
            base.VisitInvocation(operation);
        }
    }

    private sealed class Recorder : OperationVisitor
    {
        public readonly List<IOperation> Seen = [];

        /// <summary>
        /// Catches every operation that has no more specific override, which here is all of them.
        /// </summary>
        public override void DefaultVisit(IOperation operation) => Seen.Add(operation);
    }

    private sealed class WalkRecorder : OperationWalker
    {
        public readonly List<IOperation> Seen = [];

        public override void DefaultVisit(IOperation operation) => Seen.Add(operation);
    }

    [Fact]
    public void WalkerWrapperDispatchesToTheWalkersOwnOverride()
    {
        var compiled = TestCompilation.Compile("class C { void M() { F(); } void F() { } }");
        var counter = new Counter();
        var walker = OperationWalkerWrapper.From(counter);

        // The body of M holds exactly one call, F(), so walking it raises the count from 0 to 1.
        walker.Visit(compiled.Operation<BlockSyntax>());
        Assert.Equal(1, counter.Invocations);

        // Visiting that same invocation directly goes through the typed method and lands in the
        // override again, giving 2.
        walker.VisitInvocation(IInvocationOperationWrapper.From(compiled.Operation<InvocationExpressionSyntax>()));
        Assert.Equal(2, counter.Invocations);
    }

    [Fact]
    public void WalkerWrapperRejectsWhatIsNoWalker()
    {
        Assert.Throws<InvalidCastException>(() => OperationWalkerWrapper.From(new object()));
        // Recorder is a plain visitor and not a walker, so converting its visitor wrapper to a
        // walker wrapper must fail.
        Assert.Throws<InvalidCastException>(() => (OperationWalkerWrapper)OperationVisitorWrapper.From(new Recorder()));
    }

    /// <summary>
    /// Each Visit method of both wrappers reaches a member of the real visitor: with a default
    /// operation wrapper it lands in DefaultVisit(null) once instead of throwing.
    /// </summary>
    [Fact]
    public void EveryVisitMethodReachesTheRealVisitor()
    {
        foreach (var (wrapperType, visitor) in new (Type, object)[] { (typeof(OperationVisitorWrapper), new Recorder()), (typeof(OperationWalkerWrapper), new WalkRecorder()) })
        {
            // From is static, so it is invoked with a null target.
            var wrapper = wrapperType.GetMethod("From").Invoke(null, [visitor]);
            var seen = (List<IOperation>)visitor.GetType().GetField("Seen").GetValue(visitor);
            var methods = wrapperType.GetMethods(BindingFlags.Public | BindingFlags.Instance).Where(m => m.Name.StartsWith("Visit") && m.Name != "Visit").ToArray();
            foreach (var method in methods)
            {
                // Passes a default-constructed instance of each method's wrapper parameter type.
                method.Invoke(wrapper, [Activator.CreateInstance(method.GetParameters()[0].ParameterType)]);
            }

            // Pins the wrapper surface at 128 Visit methods, so adding or dropping one shows up
            // here.
            Assert.Equal(128, methods.Length);
            // One recorded entry per method means each call reached DefaultVisit exactly once.
            Assert.Equal(methods.Length, seen.Count);
        }
    }
}
