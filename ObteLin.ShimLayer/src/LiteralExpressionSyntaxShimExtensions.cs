/*
 * Makes three members of LiteralExpressionSyntax callable as extension methods by forwarding each
 * call to a delegate from ShimLayer.Common.AccessorFactory.CreateMethod, which is given the
 * wrapped type and a method name. Each delegate is created once and then shared across all calls.
 * The non-generic members get one per class, and FirstAncestorOrSelf gets one per type-argument
 * pair.
 */
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using System;
using System.Collections.Immutable;

namespace ObteLin.ShimLayer
{
    public static class LiteralExpressionSyntaxShimExtensions
    {
        private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.LiteralExpressionSyntax);

        /// <summary>
        /// The method name is a plain string, so the compiler does not check it against the wrapped
        /// type.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.LiteralExpressionSyntax, int, bool> ContainsDirectiveAccessor =
            ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.LiteralExpressionSyntax, int, bool>>(WrappedType, "ContainsDirective");

        public static bool ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.LiteralExpressionSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);

        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.LiteralExpressionSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>
                FirstAncestorOrSelfAccessor = ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.LiteralExpressionSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(
                    LiteralExpressionSyntaxShimExtensions.WrappedType,
                    "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }

        /// <summary>
        /// Each call reads the holder's field for its own TNode and TArg, so after the first call a
        /// repeat call only reads a static field.
        /// </summary>
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.LiteralExpressionSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
            where TNode : SyntaxNode =>
                FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.LiteralExpressionSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor =
            ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.LiteralExpressionSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

        /// <summary>
        /// The result is exactly what the bound delegate returns for the two nodes.
        /// </summary>
        public static bool IsIncrementallyIdenticalTo(this Microsoft.CodeAnalysis.CSharp.Syntax.LiteralExpressionSyntax wrappedInstance, SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
    }
}
