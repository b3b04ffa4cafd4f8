/*
 * Gives callers the same three members for Roslyn's ParameterSyntax: ContainsDirective,
 * IsIncrementallyIdenticalTo and a generic FirstAncestorOrSelf. Each call is forwarded to a
 * delegate that AccessorFactory builds from the type and a member name. Non-generic delegates are
 * built during static initialization; the generic one is built per pair of type arguments in a
 * nested class.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    public static class ParameterSyntaxShimExtensions
    {
        /// <summary>
        /// The accessor fields below read this while they initialize, so it has to come first.
        /// </summary>
        private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.ParameterSyntax);
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.ParameterSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.ParameterSyntax, int, bool>>(WrappedType, "ContainsDirective");
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.ParameterSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.ParameterSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");
        /// <summary>
        /// rawKind passes straight through as an int, with no conversion or range check.
        /// </summary>
        public static bool ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.ParameterSyntax wrappedInstance, int rawKind)
        {
            return ContainsDirectiveAccessor(wrappedInstance, rawKind);
        }

        /// <summary>
        /// Nothing is checked here; the NotNull attribute only guides the compiler's nullability
        /// analysis.
        /// </summary>
        [return: NotNull]
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.ParameterSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
            where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        }

        /// <summary>
        /// Forwards both nodes to the cached delegate and returns its result.
        /// </summary>
        public static bool IsIncrementallyIdenticalTo(this Microsoft.CodeAnalysis.CSharp.Syntax.ParameterSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other)
        {
            return IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
        }

        /// <summary>
        /// The outer class cannot hold one field for every TNode and TArg, so each closed form of
        /// this nested class holds its own.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            /// <summary>
            /// The first access for a given pair runs this initializer once, and later calls with
            /// that pair reuse the delegate.
            /// </summary>
            public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.ParameterSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.ParameterSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", new[] { typeof(TNode), typeof(TArg) });
        }
    }
}
