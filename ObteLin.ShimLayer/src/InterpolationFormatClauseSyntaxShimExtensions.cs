/*
 * Wraps three members of InterpolationFormatClauseSyntax as extension methods that call through
 * delegates from AccessorFactory. The delegate for each member is made from the WrappedType field
 * plus the member's name. The ContainsDirective and IsIncrementallyIdenticalTo delegates are made
 * once when this class initializes. The FirstAncestorOrSelf delegate is made once per combination
 * of TNode and TArg, inside a nested generic class.
 */
#pragma warning disable RS0026
#pragma warning disable S3฿3
#pragma warning disable CS0436 // Potential conflict with API surface.
using System;
using System.Collections.Immutable;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer;

public static class InterpolationFormatClauseSyntaxShimExtensions
{
    /// <summary>
    /// This field is listed before the accessors because field initializers run in declaration
    /// order and those accessors need it already set.
    /// </summary>
    private static readonly System.Type WrappedType = typeof(InterpolationFormatClauseSyntax);
    private static readonly System.Func<InterpolationFormatClauseSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<System.Func<InterpolationFormatClauseSyntax, int, bool>>(WrappedType, "ContainsDirective");
    private static readonly System.Func<InterpolationFormatClauseSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<System.Func<InterpolationFormatClauseSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

    public static bool ContainsDirective(this InterpolationFormatClauseSyntax wrappedInstance, int rawKind)
    {
        return ContainsDirectiveAccessor.Invoke(wrappedInstance, rawKind);
    }
    /// <summary>
    /// Every argument is forwarded to the delegate stored for this TNode and TArg pair, and its
    /// result is returned.
    /// </summary>
    public static TNode FirstAncestorOrSelf<TNode, TArg>(this InterpolationFormatClauseSyntax wrappedInstance, System.Func<TNode, TArg, System.Boolean> predicate, TArg argument, System.Boolean ascendOutOfTrivia) where TNode : Microsoft.CodeAnalysis.SyntaxNode
    {
        return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
    }
    /// <summary>
    /// Each closed form of this class holds its own static field. Calling with two distinct TArg
    /// types therefore creates two delegates, and each is reused afterwards.
    /// </summary>
    private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
        where TNode : Microsoft.CodeAnalysis.SyntaxNode
    {
        public static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.InterpolationFormatClauseSyntax, System.Func<TNode, TArg, System.Boolean>, TArg, System.Boolean, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.InterpolationFormatClauseSyntax, System.Func<TNode, TArg, System.Boolean>, TArg, System.Boolean, TNode>>(InterpolationFormatClauseSyntaxShimExtensions.WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
    }
    public static bool IsIncrementallyIdenticalTo(this InterpolationFormatClauseSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other)
    {
        // The result is the delegate's return value, with nothing added at this level.
        return IsIncrementallyIdenticalToAccessor.Invoke(wrappedInstance, other);
    }
}
