/*
 * Gives CatchClauseSyntax extension methods whose calls go through stored delegates instead of
 * binding directly to the syntax type's members. Each delegate is built once, when the class is
 * first used, by AccessorFactory from the wrapped type and a member name, and is held in a static
 * readonly field. Each public method only forwards its arguments to its delegate and returns the
 * result. The generic method keeps its delegate in a nested generic class, so each TNode and TArg
 * pair gets a delegate of its own.
 */
using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    public static class CatchClauseSyntaxShimExtensions
    {
        /// <summary>
        /// Static field initializers run in text order, so this field must stay above every
        /// accessor that reads it; if it were moved below them, they would be built with a null
        /// type.
        /// </summary>
        private static readonly Type WrappedType = typeof(CatchClauseSyntax);
        private static readonly Func<CatchClauseSyntax, AttributeListSyntax[], CatchClauseSyntax> AddBlockAttributeListsAccessor =
            AccessorFactory.CreateMethod<Func<CatchClauseSyntax, AttributeListSyntax[], CatchClauseSyntax>>(WrappedType, "AddBlockAttributeLists");
        /// <summary>
        /// Roslyn nodes are immutable, so the caller has to keep the returned clause; a call with
        /// no items passes an empty array.
        /// </summary>
        public static CatchClauseSyntax AddBlockAttributeLists(this CatchClauseSyntax wrappedInstance, params AttributeListSyntax[] items) =>
            AddBlockAttributeListsAccessor(wrappedInstance, items);

        private static readonly Func<CatchClauseSyntax, int, bool> ContainsDirectiveAccessor =
            AccessorFactory.CreateMethod<Func<CatchClauseSyntax, int, bool>>(WrappedType, "ContainsDirective");
        public static bool ContainsDirective(this CatchClauseSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);

        /// <summary>
        /// A generic class has separate static fields for each closed form, so the first call for a
        /// given TNode and TArg builds that pair's delegate and later calls reuse it.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : SyntaxNode
        {
            public static readonly Func<CatchClauseSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor =
                AccessorFactory.CreateMethod<Func<CatchClauseSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }
        /// <summary>
        /// The default for ascendOutOfTrivia is filled in at the caller's call site and then passed
        /// through unchanged.
        /// </summary>
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this CatchClauseSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia = true)
            where TNode : SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        private static readonly Func<CatchClauseSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor =
            AccessorFactory.CreateMethod<Func<CatchClauseSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");
        public static bool IsIncrementallyIdenticalTo(this CatchClauseSyntax wrappedInstance, SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
    }
}
