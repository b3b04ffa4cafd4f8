/*
 * Gives FinallyClauseSyntax extension methods that each call a delegate instead of binding to the
 * syntax type directly. AccessorFactory builds every delegate from the wrapped type and a member
 * name. The three non-generic delegates are created in the class's static initializer, and
 * FirstAncestorOrSelf's delegate is created per TNode and TArg pair in a nested generic class. The
 * public methods add no logic beyond passing their arguments through.
 */
using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    public static class FinallyClauseSyntaxShimExtensions
    {
        /// <summary>
        /// The accessor initializers below read this, and static initializers run top to bottom, so
        /// it has to come first.
        /// </summary>
        private static readonly Type WrappedType = typeof(FinallyClauseSyntax);
        private static readonly Func<FinallyClauseSyntax, AttributeListSyntax[], FinallyClauseSyntax> AddBlockAttributeListsAccessor =
            AccessorFactory.CreateMethod<Func<FinallyClauseSyntax, AttributeListSyntax[], FinallyClauseSyntax>>(WrappedType, "AddBlockAttributeLists");
        /// <summary>
        /// Returns a new clause rather than changing this one, because Roslyn nodes are immutable;
        /// calling with no items passes an empty array.
        /// </summary>
        public static FinallyClauseSyntax AddBlockAttributeLists(this FinallyClauseSyntax wrappedInstance, params AttributeListSyntax[] items) =>
            AddBlockAttributeListsAccessor(wrappedInstance, items);

        private static readonly Func<FinallyClauseSyntax, int, bool> ContainsDirectiveAccessor =
            AccessorFactory.CreateMethod<Func<FinallyClauseSyntax, int, bool>>(WrappedType, "ContainsDirective");
        public static bool ContainsDirective(this FinallyClauseSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);

        /// <summary>
        /// Every closed form of this nested class has its own static field, so each TNode and TArg
        /// pair gets a single delegate, built on first use.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : SyntaxNode
        {
            public static readonly Func<FinallyClauseSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor =
                AccessorFactory.CreateMethod<Func<FinallyClauseSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }
        /// <summary>
        /// The default of true for ascendOutOfTrivia is applied at the call site and passed on
        /// unchanged.
        /// </summary>
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this FinallyClauseSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia = true)
            where TNode : SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        private static readonly Func<FinallyClauseSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor =
            AccessorFactory.CreateMethod<Func<FinallyClauseSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");
        public static bool IsIncrementallyIdenticalTo(this FinallyClauseSyntax wrappedInstance, SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
    }
}
