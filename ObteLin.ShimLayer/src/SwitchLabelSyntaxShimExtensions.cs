/*
 * Adds five extension methods to SwitchLabelSyntax, and each one forwards its arguments to a
 * delegate that AccessorFactory.CreateMethod builds from the wrapped type and a method name. Four
 * delegates are static fields created once, when this class initializes. The generic
 * FirstAncestorOrSelf delegate is created per type-argument pair inside a nested class. The class
 * holds no other state, and calls can come in any order.
 */
using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    public static class SwitchLabelSyntaxShimExtensions
    {
        /// <summary>
        /// This field must stay above the accessor fields, because static initializers run in
        /// textual order and they read it.
        /// </summary>
        private static readonly Type WrappedType = typeof(SwitchLabelSyntax);

        private static readonly Func<SwitchLabelSyntax, int, bool> ContainsDirectiveAccessor =
            AccessorFactory.CreateMethod<Func<SwitchLabelSyntax, int, bool>>(
            WrappedType,
            "ContainsDirective");

        private static readonly Func<SwitchLabelSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor =
            AccessorFactory.CreateMethod<Func<SwitchLabelSyntax, SyntaxNode, bool>>(
            WrappedType,
            "IsIncrementallyIdenticalTo");

        /// <summary>
        /// The delegate's return type is SwitchLabelSyntax, so the label it produces comes back as
        /// the base type and not as a concrete label kind.
        /// </summary>
        private static readonly Func<SwitchLabelSyntax, SyntaxToken, SwitchLabelSyntax> WithColonTokenAccessor =
            AccessorFactory.CreateMethod<Func<SwitchLabelSyntax, SyntaxToken, SwitchLabelSyntax>>(
            WrappedType,
            "WithColonToken");

        private static readonly Func<SwitchLabelSyntax, SyntaxToken, SwitchLabelSyntax> WithKeywordAccessor =
            AccessorFactory.CreateMethod<Func<SwitchLabelSyntax, SyntaxToken, SwitchLabelSyntax>>(
            WrappedType,
            "WithKeyword");

        public static bool ContainsDirective(this SwitchLabelSyntax wrappedInstance, int rawKind)
        {
            return ContainsDirectiveAccessor(wrappedInstance,
               rawKind);
        }

        /// <summary>
        /// Each distinct type-argument pair builds its own delegate on first use. For example,
        /// TNode = SwitchStatementSyntax with TArg = int creates one store, and a later call with
        /// TArg = string creates a second one.
        /// </summary>
        public static TNode FirstAncestorOrSelf
            <TNode, TArg>(this SwitchLabelSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : SyntaxNode
        {
            return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance,
               predicate,
               argument,
               ascendOutOfTrivia);
        }

        public static bool IsIncrementallyIdenticalTo(this SwitchLabelSyntax wrappedInstance, SyntaxNode other)
        {
            return IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
        }

        /// <summary>
        /// Roslyn syntax nodes are immutable, so callers must use the returned label;
        /// wrappedInstance itself stays as it was.
        /// </summary>
        public static SwitchLabelSyntax WithColonToken(this SwitchLabelSyntax wrappedInstance, SyntaxToken colonToken)
        {
            return WithColonTokenAccessor(wrappedInstance, colonToken);
        }

        public static SwitchLabelSyntax WithKeyword(this SwitchLabelSyntax wrappedInstance, SyntaxToken keyword)
        {
            return WithKeywordAccessor(wrappedInstance, keyword);
        }

        /// <summary>
        /// A static field in a generic class exists once per closed type, which caches one delegate
        /// per TNode, TArg pair without any dictionary or locking code.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
        {
            public static readonly Func<SwitchLabelSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor =
                AccessorFactory.CreateMethod<Func<SwitchLabelSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(
                WrappedType,
                "FirstAncestorOrSelf",
                new[] { typeof(TNode), typeof(TArg) });
        }
    }
}
