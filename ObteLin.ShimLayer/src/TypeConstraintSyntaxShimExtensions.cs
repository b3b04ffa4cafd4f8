/*
 * Gives TypeConstraintSyntax the same three extension methods, each a thin call through a delegate
 * that AccessorFactory.CreateMethod produces from WrappedType and a member name. The two
 * non-generic delegates are stored in static readonly fields. FirstAncestorOrSelf gets its
 * delegate from a nested generic holder, keyed by its type arguments.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;

namespace ObteLin.ShimLayer
{
    public static class TypeConstraintSyntaxShimExtensions
    {
        private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.TypeConstraintSyntax);
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.TypeConstraintSyntax,int,bool> ContainsDirectiveAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.TypeConstraintSyntax,int,bool>>(WrappedType, "ContainsDirective");
        /// <summary>
        /// The SyntaxNode argument is the node compared against. Passing the target as the
        /// delegate's first parameter lets one cached delegate work for any instance.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.TypeConstraintSyntax,Microsoft.CodeAnalysis.SyntaxNode,bool> IsIncrementallyIdenticalToAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.TypeConstraintSyntax,Microsoft.CodeAnalysis.SyntaxNode,bool>>(WrappedType, "IsIncrementallyIdenticalTo");

        /// <summary>
        /// Passes the node and rawKind through unchanged, with no checks of its own.
        /// </summary>
        public static bool ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.TypeConstraintSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);
        /// <summary>
        /// Only the first call for a given TNode and TArg pays for building the delegate. Later
        /// calls with the same pair read the cached field.
        /// </summary>
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.TypeConstraintSyntax wrappedInstance, Func<TNode,TArg,bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        public static bool IsIncrementallyIdenticalTo(this Microsoft.CodeAnalysis.CSharp.Syntax.TypeConstraintSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);


        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
        {
            /// <summary>
            /// Passing typeof(TNode) and typeof(TArg) lets CreateMethod target the generic method
            /// instantiated for exactly this pair.
            /// </summary>
            public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.TypeConstraintSyntax,Func<TNode,TArg,bool>,TArg,bool,TNode> FirstAncestorOrSelfAccessor =
                ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.TypeConstraintSyntax,Func<TNode,TArg,bool>,TArg,bool,TNode>>(WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }
    }
}
