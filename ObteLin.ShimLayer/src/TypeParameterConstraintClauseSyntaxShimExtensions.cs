/*
 * Exposes ContainsDirective, FirstAncestorOrSelf and IsIncrementallyIdenticalTo for
 * TypeParameterConstraintClauseSyntax through delegates created by AccessorFactory.CreateMethod.
 * Every public method only passes its arguments to the matching delegate and returns its result.
 * Delegate creation happens during type initialization, or, for the generic method, when the
 * nested holder for that type pair is first touched.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;

namespace ObteLin.ShimLayer
{
    public static class TypeParameterConstraintClauseSyntaxShimExtensions
    {
        /// <summary>
        /// This is the shared target type for every CreateMethod call below, including those in the
        /// nested holder. It must be declared before the fields that read it, because field
        /// initializers run in order.
        /// </summary>
        private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.TypeParameterConstraintClauseSyntax);
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.TypeParameterConstraintClauseSyntax,int,bool> ContainsDirectiveAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.TypeParameterConstraintClauseSyntax,int,bool>>(WrappedType, "ContainsDirective");
        /// <summary>
        /// The delegate is built once and reused by every call to IsIncrementallyIdenticalTo on any
        /// clause node.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.TypeParameterConstraintClauseSyntax,Microsoft.CodeAnalysis.SyntaxNode,bool> IsIncrementallyIdenticalToAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.TypeParameterConstraintClauseSyntax,Microsoft.CodeAnalysis.SyntaxNode,bool>>(WrappedType, "IsIncrementallyIdenticalTo");

        public static bool ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.TypeParameterConstraintClauseSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);
        /// <summary>
        /// The predicate, argument and ascendOutOfTrivia are handed over as given. The cached
        /// delegate for this TNode/TArg pair produces the result.
        /// </summary>
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.TypeParameterConstraintClauseSyntax wrappedInstance, Func<TNode,TArg,bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        public static bool IsIncrementallyIdenticalTo(this Microsoft.CodeAnalysis.CSharp.Syntax.TypeParameterConstraintClauseSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);


        /// <summary>
        /// The runtime gives each TNode/TArg combination its own copy of this class. That makes the
        /// static field a per-pair cache with no dictionary or locking in this code.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
        {
            public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.TypeParameterConstraintClauseSyntax,Func<TNode,TArg,bool>,TArg,bool,TNode> FirstAncestorOrSelfAccessor =
                ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.TypeParameterConstraintClauseSyntax,Func<TNode,TArg,bool>,TArg,bool,TNode>>(WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }
    }
}
