/*
 * Adds extension methods to InterpolationAlignmentClauseSyntax that forward ContainsDirective,
 * FirstAncestorOrSelf and IsIncrementallyIdenticalTo to delegates made by AccessorFactory. The
 * delegates are built from the WrappedType field and a member name, and each is kept for later
 * calls. The non-generic delegates sit in this class's static fields. The generic delegate is
 * created per TNode and TArg pair, inside a private nested class.
 */
#pragma warning disable RS0026
#pragma warning disable S3฿3
#pragma warning disable CS0436 // Potential conflict with API surface.
using System;
using System.Collections.Immutable;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer;

public static class InterpolationAlignmentClauseSyntaxShimExtensions
{
    /// <summary>
    /// Every accessor initializer below reads this field, which is why it is declared before them.
    /// That includes the one in the nested generic class.
    /// </summary>
    private static readonly System.Type WrappedType = typeof(InterpolationAlignmentClauseSyntax);
    private static readonly System.Func<InterpolationAlignmentClauseSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<System.Func<InterpolationAlignmentClauseSyntax, int, bool>>(WrappedType, "ContainsDirective");
    private static readonly System.Func<InterpolationAlignmentClauseSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<System.Func<InterpolationAlignmentClauseSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

    public static bool ContainsDirective(this InterpolationAlignmentClauseSyntax wrappedInstance, int rawKind)
    {
        // No checking happens here. The delegate gets the node and the raw kind value exactly as
        // supplied.
        return ContainsDirectiveAccessor.Invoke(wrappedInstance, rawKind);
    }
    public static TNode FirstAncestorOrSelf<TNode, TArg>(this InterpolationAlignmentClauseSyntax wrappedInstance, System.Func<TNode, TArg, System.Boolean> predicate, TArg argument, System.Boolean ascendOutOfTrivia) where TNode : Microsoft.CodeAnalysis.SyntaxNode
    {
        return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
    }
    /// <summary>
    /// Static fields in a generic class are separate for each set of type arguments. So a call with
    /// SyntaxNode and bool builds a different delegate from one with BlockSyntax and bool, and each
    /// is built once.
    /// </summary>
    private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
        where TNode : Microsoft.CodeAnalysis.SyntaxNode
    {
        /// <summary>
        /// The type arguments are handed to CreateMethod as Type objects, after the name of the
        /// generic member.
        /// </summary>
        public static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.InterpolationAlignmentClauseSyntax, System.Func<TNode, TArg, System.Boolean>, TArg, System.Boolean, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.InterpolationAlignmentClauseSyntax, System.Func<TNode, TArg, System.Boolean>, TArg, System.Boolean, TNode>>(InterpolationAlignmentClauseSyntaxShimExtensions.WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
    }
    public static bool IsIncrementallyIdenticalTo(this InterpolationAlignmentClauseSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other)
    {
        // The other node may be any SyntaxNode subtype, because the parameter uses the base type.
        return IsIncrementallyIdenticalToAccessor.Invoke(wrappedInstance, other);
    }
}
