/*
 * Wraps three members of TypeParameterConstraintSyntax as extension methods, each backed by a
 * delegate obtained from AccessorFactory.CreateMethod by member name. Fixed-signature delegates
 * live in static readonly fields. The generic FirstAncestorOrSelf delegate is created lazily per
 * type-argument pair inside a nested static class. Callers use ordinary extension syntax and never
 * reach the delegates directly.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;

namespace ObteLin.ShimLayer
{
    public static class TypeParameterConstraintSyntaxShimExtensions
    {
        private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.TypeParameterConstraintSyntax);
        /// <summary>
        /// A failure in CreateMethod while initializing this field makes every member of the class
        /// unusable. Each later access then throws TypeInitializationException.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.TypeParameterConstraintSyntax,int,bool> ContainsDirectiveAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.TypeParameterConstraintSyntax,int,bool>>(WrappedType, "ContainsDirective");
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.TypeParameterConstraintSyntax,Microsoft.CodeAnalysis.SyntaxNode,bool> IsIncrementallyIdenticalToAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.TypeParameterConstraintSyntax,Microsoft.CodeAnalysis.SyntaxNode,bool>>(WrappedType, "IsIncrementallyIdenticalTo");

        /// <summary>
        /// The result is whatever the cached delegate returns for this node and rawKind.
        /// </summary>
        public static bool ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.TypeParameterConstraintSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.TypeParameterConstraintSyntax wrappedInstance, Func<TNode,TArg,bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        public static bool IsIncrementallyIdenticalTo(this Microsoft.CodeAnalysis.CSharp.Syntax.TypeParameterConstraintSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);


        /// <summary>
        /// The outer WrappedType is read here, so the outer class is initialized before this
        /// holder's field is set.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
        {
            /// <summary>
            /// The two type arguments tell CreateMethod which instantiation of the generic method
            /// to bind. For example, &lt;IdentifierNameSyntax, int&gt; yields a delegate distinct
            /// from any other pair's.
            /// </summary>
            public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.TypeParameterConstraintSyntax,Func<TNode,TArg,bool>,TArg,bool,TNode> FirstAncestorOrSelfAccessor =
                ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.TypeParameterConstraintSyntax,Func<TNode,TArg,bool>,TArg,bool,TNode>>(WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }
    }
}
