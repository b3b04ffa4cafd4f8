/*
 * Makes ContainsDirective, FirstAncestorOrSelf and IsIncrementallyIdenticalTo callable on
 * InterpolationSyntax through delegates that AccessorFactory builds from the wrapped type and a
 * member name. Two of the delegates are static fields, set when this class initializes. The
 * generic one lives in a nested class that keeps a separate delegate for each type-argument pair.
 * The public methods only forward their arguments and return what the delegate returns.
 */
#pragma warning disable RS0026
#pragma warning disable S3฿3
#pragma warning disable CS0436 // Potential conflict with API surface.
using System;
using System.Collections.Immutable;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer;

public static class InterpolationSyntaxShimExtensions
{
    /// <summary>
    /// The field order matters here: static initializers run in sequence, and the accessors that
    /// follow read this value.
    /// </summary>
    private static readonly System.Type WrappedType = typeof(InterpolationSyntax);
    private static readonly System.Func<InterpolationSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<System.Func<InterpolationSyntax, int, bool>>(WrappedType, "ContainsDirective");
    private static readonly System.Func<InterpolationSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<System.Func<InterpolationSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

    public static bool ContainsDirective(this InterpolationSyntax wrappedInstance, int rawKind)
    {
        return ContainsDirectiveAccessor.Invoke(wrappedInstance, rawKind);
    }
    public static TNode FirstAncestorOrSelf<TNode, TArg>(this InterpolationSyntax wrappedInstance, System.Func<TNode, TArg, System.Boolean> predicate, TArg argument, System.Boolean ascendOutOfTrivia) where TNode : Microsoft.CodeAnalysis.SyntaxNode
    {
        // Reaching the nested class is what causes the delegate for this TNode and TArg pair to be
        // built, if that has not already happened.
        return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
    }
    /// <summary>
    /// A nested generic class holds the delegate because static fields are kept per closed type. As
    /// a result, SyntaxNode with int and SyntaxNode with string each get their own delegate.
    /// </summary>
    private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
        where TNode : Microsoft.CodeAnalysis.SyntaxNode
    {
        public static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.InterpolationSyntax, System.Func<TNode, TArg, System.Boolean>, TArg, System.Boolean, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.InterpolationSyntax, System.Func<TNode, TArg, System.Boolean>, TArg, System.Boolean, TNode>>(InterpolationSyntaxShimExtensions.WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
    }
    public static bool IsIncrementallyIdenticalTo(this InterpolationSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other)
    {
        // There is no extra logic around this call; the delegate's boolean result is returned as
        // is.
        return IsIncrementallyIdenticalToAccessor.Invoke(wrappedInstance, other);
    }
}
