/*
 * Routes three calls on CatchDeclarationSyntax through delegates that AccessorFactory builds from
 * the wrapped type and a member name. The two non-generic delegates are built in this class's
 * static initializer, and the generic one is built lazily per type-argument pair in a nested
 * class. If building a delegate throws, the first use of the class that needs it surfaces a
 * TypeInitializationException.
 */
using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    public static class CatchDeclarationSyntaxShimExtensions
    {
        /// <summary>
        /// This must be declared before the accessor fields, because their initializers read it and
        /// static initializers run top to bottom.
        /// </summary>
        private static readonly Type WrappedType = typeof(CatchDeclarationSyntax);
        private static readonly Func<CatchDeclarationSyntax, int, bool> ContainsDirectiveAccessor =
            AccessorFactory.CreateMethod<Func<CatchDeclarationSyntax, int, bool>>(WrappedType, "ContainsDirective");
        /// <summary>
        /// rawKind is the int form of a kind value, as in SyntaxNode.RawKind, and is passed on
        /// unchanged.
        /// </summary>
        public static bool ContainsDirective(this CatchDeclarationSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);

        /// <summary>
        /// Holds one delegate per closed TNode and TArg pair, built the first time that pair is
        /// used and shared by every later call.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : SyntaxNode
        {
            public static readonly Func<CatchDeclarationSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor =
                AccessorFactory.CreateMethod<Func<CatchDeclarationSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this CatchDeclarationSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia = true)
            where TNode : SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        private static readonly Func<CatchDeclarationSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor =
            AccessorFactory.CreateMethod<Func<CatchDeclarationSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");
        public static bool IsIncrementallyIdenticalTo(this CatchDeclarationSyntax wrappedInstance, SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
    }
}
