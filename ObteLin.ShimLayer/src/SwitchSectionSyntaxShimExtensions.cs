/*
 * Adds three extension methods to SwitchSectionSyntax, each forwarding to a delegate that
 * AccessorFactory.CreateMethod builds from the wrapped type and a method name. The two non-generic
 * delegates are built once, when this class initializes. The generic one is built per TNode and
 * TArg pair in a nested class on that pair's first use.
 */
using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    public static class SwitchSectionSyntaxShimExtensions
    {
        /// <summary>
        /// Static initializers run in textual order, so this field is declared first; the accessor
        /// fields below read it.
        /// </summary>
        private static readonly Type WrappedType = typeof(SwitchSectionSyntax);

        private static readonly Func<SwitchSectionSyntax, int, bool> ContainsDirectiveAccessor =
            AccessorFactory.CreateMethod<Func<SwitchSectionSyntax, int, bool>>(
            WrappedType,
            "ContainsDirective");

        private static readonly Func<SwitchSectionSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor =
            AccessorFactory.CreateMethod<Func<SwitchSectionSyntax, SyntaxNode, bool>>(
            WrappedType,
            "IsIncrementallyIdenticalTo");

        public static bool ContainsDirective(this SwitchSectionSyntax wrappedInstance, int rawKind)
        {
            return ContainsDirectiveAccessor(wrappedInstance, rawKind);
        }

        public static TNode FirstAncestorOrSelf
            <TNode, TArg>(this SwitchSectionSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : SyntaxNode
        {
            return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        }

        public static bool IsIncrementallyIdenticalTo(this SwitchSectionSyntax wrappedInstance, SyntaxNode other)
        {
            return IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
        }

        /// <summary>
        /// Every closed TNode, TArg combination gets its own copy of this field, so the factory
        /// runs once per pair. The type array supplies the factory with the generic arguments to
        /// use for the named method.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
        {
            public static readonly Func<SwitchSectionSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor =
                AccessorFactory.CreateMethod<Func<SwitchSectionSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(
                WrappedType,
                "FirstAncestorOrSelf",
                new[] { typeof(TNode), typeof(TArg) });
        }
    }
}
