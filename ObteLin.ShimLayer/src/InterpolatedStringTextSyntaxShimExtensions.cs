/*
 * Gives InterpolatedStringTextSyntax nodes ContainsDirective, FirstAncestorOrSelf and
 * IsIncrementallyIdenticalTo as extension methods, each a one-line call through a cached delegate
 * from AccessorFactory. Delegates for the non-generic members live in static readonly fields that
 * are filled when the class initializes. The generic member keeps one delegate per type-argument
 * pair, stored in a nested static class, so differently typed calls never share a delegate.
 */
#pragma warning disable RS0026
#pragma warning disable S3฿3
#pragma warning disable CS0436 // Potential conflict with API surface.
using System;
using System.Collections.Immutable;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer;

public static class InterpolatedStringTextSyntaxShimExtensions
{
    /// <summary>
    /// This field must stay above the accessor fields. Static initializers run top to bottom, so
    /// moving it lower would hand a null type to CreateMethod.
    /// </summary>
    private static readonly System.Type WrappedType = typeof(InterpolatedStringTextSyntax);
    private static readonly System.Func<InterpolatedStringTextSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<System.Func<InterpolatedStringTextSyntax, int, bool>>(WrappedType, "ContainsDirective");
    private static readonly System.Func<InterpolatedStringTextSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<System.Func<InterpolatedStringTextSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

    public static bool ContainsDirective(this InterpolatedStringTextSyntax wrappedInstance, int rawKind)
    {
        return ContainsDirectiveAccessor.Invoke(wrappedInstance, rawKind);
    }
    /// <summary>
    /// The call reaches the delegate in the nested store class below. That store's fields are set
    /// up independently of this class's other accessors.
    /// </summary>
    public static TNode FirstAncestorOrSelf<TNode, TArg>(this InterpolatedStringTextSyntax wrappedInstance, System.Func<TNode, TArg, System.Boolean> predicate, TArg argument, System.Boolean ascendOutOfTrivia) where TNode : Microsoft.CodeAnalysis.SyntaxNode
    {
        return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
    }
    /// <summary>
    /// Along with the member name, typeof(TNode) and typeof(TArg) are passed to CreateMethod. The
    /// runtime runs each closed type's initializer once, so repeated calls with the same pair reuse
    /// one delegate.
    /// </summary>
    private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
        where TNode : Microsoft.CodeAnalysis.SyntaxNode
    {
        public static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.InterpolatedStringTextSyntax, System.Func<TNode, TArg, System.Boolean>, TArg, System.Boolean, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.InterpolatedStringTextSyntax, System.Func<TNode, TArg, System.Boolean>, TArg, System.Boolean, TNode>>(InterpolatedStringTextSyntaxShimExtensions.WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
    }
    public static bool IsIncrementallyIdenticalTo(this InterpolatedStringTextSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other)
    {
        // Both arguments reach the delegate as given, and its boolean result is returned
        // unchanged.
        return IsIncrementallyIdenticalToAccessor.Invoke(wrappedInstance, other);
    }
}
