/*
 * Builds one control flow graph from a method with a try/catch, null-coalescing and
 * conditional-access expressions, a lambda and a conditional, and reads it through the block,
 * branch, region and flow-operation wrappers. Graph is built once and shared by every test, and
 * FlowOperations flattens its blocks into all the operations they hold. The tests check operation
 * counts and kinds, compare each block's wrapper with Roslyn's, and reject a branch passed as a
 * block.
 */
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using Microsoft.CodeAnalysis.FlowAnalysis;
using Microsoft.CodeAnalysis.Operations;
using ObteLin.ShimLayer;
using FlowGraph = Microsoft.CodeAnalysis.FlowAnalysis.ControlFlowGraph;

namespace ObteLin.Tests;

public class ControlFlowTests
{
    /// <summary>
    /// A static readonly field, so the compilation and graph are created once for all tests in the
    /// class.
    /// </summary>
    private static readonly FlowGraph Graph = Build();

    private static FlowGraph Build()
    {
        var compiled = TestCompilation.Compile("class C { int M(string s, bool b) { try { return (s ?? \"x\").Length + (s?.Length ?? 0); } catch (System.Exception e) { System.Func<int> f = () => 1; return b ? 0 : f(); } } }");
        // Create needs the method body operation, so the method declaration's operation is cast to
        // it.
        return FlowGraph.Create((IMethodBodyOperation)compiled.Operation<MethodDeclarationSyntax>());
    }

    /// <summary>
    /// Recomputed on each access: each block's operations plus its branch value, which is null for
    /// blocks without one and dropped, each then expanded into itself and all descendants so nested
    /// operations count too.
    /// </summary>
    private static IOperation[] FlowOperations => Graph.Blocks
        .SelectMany(block => block.Operations.Append(block.BranchValue))
        .Where(operation => operation is not null)
        .SelectMany(OperationExtensions.DescendantsAndSelf)
        .ToArray();

    [Fact]
    public void FlowGraphOfTryCoalesceAndLambdaReadsThroughWrappers()
    {
        var entry = BasicBlockWrapper.From(Graph.Blocks[0]);
        var operations = FlowOperations;
        // Takes the first flow capture in block order and the reference that reads the same
        // capture Id, so both describe one captured value.
        var capture = IFlowCaptureOperationWrapper.From(operations.First(IFlowCaptureOperationWrapper.IsInstance));
        var reference = operations.Where(IFlowCaptureReferenceOperationWrapper.IsInstance).Select(IFlowCaptureReferenceOperationWrapper.From).First(r => r.Id.Equals(capture.Id));

        // These counts hold for this exact method; editing the source in Build changes them. The
        // three null tests come from s ?? "x", s?.Length and the trailing ?? 0.
        Assert.Equal(19, Graph.Blocks.Length);
        Assert.Equal(BasicBlockKind.Entry, entry.Kind);
        Assert.Equal(1, entry.FallThroughSuccessor.Destination.Ordinal);
        Assert.Equal(3, operations.Count(IIsNullOperationWrapper.IsInstance));
        Assert.Single(operations, ICaughtExceptionOperationWrapper.IsInstance);
        Assert.Single(operations, IFlowAnonymousFunctionOperationWrapper.IsInstance);
        Assert.DoesNotContain(operations, IStaticLocalInitializationSemaphoreOperationWrapper.IsInstance);
        // The wrapper's Id compares with ==, and its WrappedInstance is the Roslyn CaptureId of
        // the capture.
        Assert.True(capture.Id == reference.Id);
        Assert.Equal(((IFlowCaptureOperation)capture.WrappedInstance).Id, reference.Id.WrappedInstance);
    }

    [Fact]
    public void BlockAndBranchWrappersEqualRoslynsForEveryBlock()
    {
        foreach (var block in Graph.Blocks)
        {
            var wrapper = BasicBlockWrapper.From(block);
            Assert.Same(block.BranchValue, wrapper.BranchValue);
            Assert.Equal(block.ConditionKind, wrapper.ConditionKind);
            Assert.Same(block.EnclosingRegion, wrapper.EnclosingRegion.WrappedInstance);
            Assert.Equal(block.IsReachable, wrapper.IsReachable);
            Assert.Equal(block.Operations, wrapper.Operations);
            Assert.Equal(block.Ordinal, wrapper.Ordinal);
            Assert.Equal(block.Predecessors, wrapper.Predecessors.Select(p => (ControlFlowBranch)p.WrappedInstance));
            // Both successors are checked; a block without one yields a wrapper around null, so
            // the member reads are guarded.
            foreach (var (branch, branchWrapper) in new[] { (block.FallThroughSuccessor, wrapper.FallThroughSuccessor), (block.ConditionalSuccessor, wrapper.ConditionalSuccessor) })
            {
                Assert.Same(branch, branchWrapper.WrappedInstance);
                if (branch is not null)
                {
                    Assert.Same(branch.Source, branchWrapper.Source.WrappedInstance);
                    Assert.Same(branch.Destination, branchWrapper.Destination.WrappedInstance);
                    Assert.Equal(branch.Semantics, branchWrapper.Semantics);
                    Assert.Equal(branch.IsConditionalSuccessor, branchWrapper.IsConditionalSuccessor);
                    Assert.Equal(branch.EnteringRegions, branchWrapper.EnteringRegions.Select(r => (ControlFlowRegion)r.WrappedInstance));
                    Assert.Equal(branch.LeavingRegions, branchWrapper.LeavingRegions.Select(r => (ControlFlowRegion)r.WrappedInstance));
                    Assert.Equal(branch.FinallyRegions, branchWrapper.FinallyRegions.Select(r => (ControlFlowRegion)r.WrappedInstance));
                }
            }
        }
    }

    [Fact]
    public void BasicBlockFromBranchThrows() =>
        Assert.Throws<InvalidCastException>(() => BasicBlockWrapper.From(Graph.Blocks[0].FallThroughSuccessor));
}
