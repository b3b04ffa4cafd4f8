/*
 * Gives BinaryExpressionSyntax three extension methods whose bodies only call delegates bound by
 * name through ShimLayer.Common.AccessorFactory.CreateMethod against the wrapped type. Each
 * delegate is built before its first use and reused for every later call. The generic
 * FirstAncestorOrSelf is bound separately for each TNode and TArg combination.
 */
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using System;
using System.Collections.Immutable;

namespace ObteLin.ShimLayer
{
    public static class BinaryExpressionSyntaxShimExtensions
    {
        private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.BinaryExpressionSyntax);

        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.BinaryExpressionSyntax, int, bool> ContainsDirectiveAccessor =
            ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.BinaryExpressionSyntax, int, bool>>(WrappedType, "ContainsDirective");

        public static bool ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.BinaryExpressionSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);

        /// <summary>
        /// As a nested static generic class, it gives each closed pair its own initializer, so
        /// asking for a new pair never rebuilds delegates already made for other pairs.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.BinaryExpressionSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>
                FirstAncestorOrSelfAccessor = ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.BinaryExpressionSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(
                    BinaryExpressionSyntaxShimExtensions.WrappedType,
                    "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }

        public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.BinaryExpressionSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
            where TNode : SyntaxNode =>
                FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        /// <summary>
        /// Only needs WrappedType to be initialized first; its position after the nested holder has
        /// no effect, since the holder initializes separately.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.BinaryExpressionSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor =
            ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.BinaryExpressionSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

        /// <summary>
        /// other is a plain SyntaxNode, so nodes of any kind can be passed; the result comes
        /// straight from the bound delegate.
        /// </summary>
        public static bool IsIncrementallyIdenticalTo(this Microsoft.CodeAnalysis.CSharp.Syntax.BinaryExpressionSyntax wrappedInstance, SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
    }
}
