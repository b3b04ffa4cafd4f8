/*
 * Forwards three members of BaseExpressionSyntax to delegates obtained from
 * ShimLayer.Common.AccessorFactory.CreateMethod by type and method name. The delegates are cached
 * in static readonly fields, or per type-argument pair in a nested generic class. As a result
 * CreateMethod runs once per field rather than once per call.
 */
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using System;
using System.Collections.Immutable;

namespace ObteLin.ShimLayer
{
    public static class BaseExpressionSyntaxShimExtensions
    {
        private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.BaseExpressionSyntax);

        /// <summary>
        /// A throw from CreateMethod here aborts initialization of the whole class, and every
        /// extension below then fails with TypeInitializationException.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseExpressionSyntax, int, bool> ContainsDirectiveAccessor =
            ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseExpressionSyntax, int, bool>>(WrappedType, "ContainsDirective");

        /// <summary>
        /// rawKind is an int, not a SyntaxKind, so a caller holding a SyntaxKind casts it; the
        /// value goes through untouched.
        /// </summary>
        public static bool ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.BaseExpressionSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);

        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseExpressionSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>
                FirstAncestorOrSelfAccessor = ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseExpressionSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(
                    BaseExpressionSyntaxShimExtensions.WrappedType,
                    "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }

        /// <summary>
        /// Passes predicate, argument and ascendOutOfTrivia straight through, in that order, after
        /// the instance.
        /// </summary>
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.BaseExpressionSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
            where TNode : SyntaxNode =>
                FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseExpressionSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor =
            ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseExpressionSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

        public static bool IsIncrementallyIdenticalTo(this Microsoft.CodeAnalysis.CSharp.Syntax.BaseExpressionSyntax wrappedInstance, SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
    }
}
