/*
 * Exposes ContainsDirective, FirstAncestorOrSelf and IsIncrementallyIdenticalTo on
 * VariableDeclarationSyntax through delegates produced by AccessorFactory. Each delegate is made
 * from the wrapped type and a member name, then stored. The non-generic delegates are static
 * fields of this class. The generic delegate is stored in a nested class, once per closed
 * combination of TNode and TArg.
 */
#pragma warning disable RS0026
#pragma warning disable S3฿3
#pragma warning disable CS0436 // Potential conflict with API surface.
using System;
using System.Collections.Immutable;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer;

public static class VariableDeclarationSyntaxShimExtensions
{
    /// <summary>
    /// Declared ahead of the accessors, because static field initializers run in order and every
    /// accessor reads this value.
    /// </summary>
    private static readonly System.Type WrappedType = typeof(VariableDeclarationSyntax);
    private static readonly System.Func<VariableDeclarationSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<System.Func<VariableDeclarationSyntax, int, bool>>(WrappedType, "ContainsDirective");
    private static readonly System.Func<VariableDeclarationSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<System.Func<VariableDeclarationSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

    public static bool ContainsDirective(this VariableDeclarationSyntax wrappedInstance, int rawKind)
    {
        // The node and kind go to the delegate without any check, and the delegate's answer is
        // returned.
        return ContainsDirectiveAccessor.Invoke(wrappedInstance, rawKind);
    }
    public static TNode FirstAncestorOrSelf<TNode, TArg>(this VariableDeclarationSyntax wrappedInstance, System.Func<TNode, TArg, System.Boolean> predicate, TArg argument, System.Boolean ascendOutOfTrivia) where TNode : Microsoft.CodeAnalysis.SyntaxNode
    {
        return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
    }
    /// <summary>
    /// A separate delegate exists for each TNode and TArg pair, because every closed form of a
    /// generic class has its own static fields. Using the same pair twice reuses the first
    /// delegate.
    /// </summary>
    private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
        where TNode : Microsoft.CodeAnalysis.SyntaxNode
    {
        /// <summary>
        /// CreateMethod is given the member name followed by the two type arguments as Type values.
        /// </summary>
        public static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.VariableDeclarationSyntax, System.Func<TNode, TArg, System.Boolean>, TArg, System.Boolean, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.VariableDeclarationSyntax, System.Func<TNode, TArg, System.Boolean>, TArg, System.Boolean, TNode>>(VariableDeclarationSyntaxShimExtensions.WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
    }
    public static bool IsIncrementallyIdenticalTo(this VariableDeclarationSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other)
    {
        // The call passes straight through and returns the delegate's boolean.
        return IsIncrementallyIdenticalToAccessor.Invoke(wrappedInstance, other);
    }
}
