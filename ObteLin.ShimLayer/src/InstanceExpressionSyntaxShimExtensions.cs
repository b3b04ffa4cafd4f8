/*
 * Wraps InstanceExpressionSyntax with three extension methods that forward to cached delegates.
 * ShimLayer.Common.AccessorFactory.CreateMethod supplies each delegate from the wrapped type and a
 * method name string. The plain delegates are fields of the outer class. FirstAncestorOrSelf's
 * delegate lives in a nested generic class so that every TNode and TArg pair has its own.
 */
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using System;
using System.Collections.Immutable;

namespace ObteLin.ShimLayer
{
    public static class InstanceExpressionSyntaxShimExtensions
    {
        /// <summary>
        /// Every accessor below reads this field, including the nested holder, which reaches it
        /// through the outer class name.
        /// </summary>
        private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.InstanceExpressionSyntax);

        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.InstanceExpressionSyntax, int, bool> ContainsDirectiveAccessor =
            ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.InstanceExpressionSyntax, int, bool>>(WrappedType, "ContainsDirective");

        public static bool ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.InstanceExpressionSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);

        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            /// <summary>
            /// Initialized when this pair is first used; a CreateMethod failure then breaks only
            /// this pair, which throws TypeInitializationException on each later call.
            /// </summary>
            public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.InstanceExpressionSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>
                FirstAncestorOrSelfAccessor = ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.InstanceExpressionSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(
                    InstanceExpressionSyntaxShimExtensions.WrappedType,
                    "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }

        public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.InstanceExpressionSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
            where TNode : SyntaxNode =>
                FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.InstanceExpressionSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor =
            ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.InstanceExpressionSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

        /// <summary>
        /// Accepts any SyntaxNode as other and forwards both nodes, in order, to the bound
        /// delegate.
        /// </summary>
        public static bool IsIncrementallyIdenticalTo(this Microsoft.CodeAnalysis.CSharp.Syntax.InstanceExpressionSyntax wrappedInstance, SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
    }
}
