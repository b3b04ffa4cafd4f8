/*
 * Adds three extension methods to InterpolatedStringContentSyntax nodes, each of which forwards to
 * a delegate that AccessorFactory builds from the wrapped type and a member name. The two
 * non-generic delegates are created once, in static field initializers. The generic
 * FirstAncestorOrSelf delegate is created separately for each pair of type arguments, inside a
 * nested static class. After that first creation, every call is just a delegate invocation.
 */
#pragma warning disable RS0026
#pragma warning disable S3฿3
#pragma warning disable CS0436 // Potential conflict with API surface.
using System;
using System.Collections.Immutable;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer;

public static class InterpolatedStringContentSyntaxShimExtensions
{
    /// <summary>
    /// Declared first because static field initializers run in text order. The accessor fields
    /// below read this value and would see null if it came after them.
    /// </summary>
    private static readonly System.Type WrappedType = typeof(InterpolatedStringContentSyntax);
    private static readonly System.Func<InterpolatedStringContentSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<System.Func<InterpolatedStringContentSyntax, int, bool>>(WrappedType, "ContainsDirective");
    private static readonly System.Func<InterpolatedStringContentSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<System.Func<InterpolatedStringContentSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

    public static bool ContainsDirective(this InterpolatedStringContentSyntax wrappedInstance, int rawKind)
    {
        // The node and kind pass through unchanged, with no null check at this level.
        return ContainsDirectiveAccessor.Invoke(wrappedInstance, rawKind);
    }
    public static TNode FirstAncestorOrSelf<TNode, TArg>(this InterpolatedStringContentSyntax wrappedInstance, System.Func<TNode, TArg, System.Boolean> predicate, TArg argument, System.Boolean ascendOutOfTrivia) where TNode : Microsoft.CodeAnalysis.SyntaxNode
    {
        return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
    }
    /// <summary>
    /// A generic class keeps a separate copy of its static fields for each closed type. So each
    /// TNode and TArg pair gets its own delegate, created no later than that pair's first use. For
    /// example, BlockSyntax with int and BlockSyntax with string yield two delegates.
    /// </summary>
    private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
        where TNode : Microsoft.CodeAnalysis.SyntaxNode
    {
        public static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.InterpolatedStringContentSyntax, System.Func<TNode, TArg, System.Boolean>, TArg, System.Boolean, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.InterpolatedStringContentSyntax, System.Func<TNode, TArg, System.Boolean>, TArg, System.Boolean, TNode>>(InterpolatedStringContentSyntaxShimExtensions.WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
    }
    public static bool IsIncrementallyIdenticalTo(this InterpolatedStringContentSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other)
    {
        // Because other is typed as the base SyntaxNode, any node can be compared. The result
        // comes straight from the delegate.
        return IsIncrementallyIdenticalToAccessor.Invoke(wrappedInstance, other);
    }
}
