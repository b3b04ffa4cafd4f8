/*
 * Adds ContainsDirective, FirstAncestorOrSelf and IsIncrementallyIdenticalTo as extension methods
 * on ConstructorConstraintSyntax. Each one forwards to a delegate that
 * AccessorFactory.CreateMethod builds for the member of the same name on that type. The
 * non-generic delegates are created once, when this class is initialized. The generic one is kept
 * in a nested class, so each TNode/TArg pair caches its own delegate.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;

namespace ObteLin.ShimLayer
{
    public static class ConstructorConstraintSyntaxShimExtensions
    {
        /// <summary>
        /// This field must stay above the accessor fields. Static initializers run in textual
        /// order, so if it moved below them, CreateMethod would receive a null type.
        /// </summary>
        private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.ConstructorConstraintSyntax);
        /// <summary>
        /// The node is the delegate's first argument, so one delegate serves every instance. An
        /// exception thrown by CreateMethod here reaches callers as a TypeInitializationException
        /// on first use of this class.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.ConstructorConstraintSyntax,int,bool> ContainsDirectiveAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.ConstructorConstraintSyntax,int,bool>>(WrappedType, "ContainsDirective");
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.ConstructorConstraintSyntax,Microsoft.CodeAnalysis.SyntaxNode,bool> IsIncrementallyIdenticalToAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.ConstructorConstraintSyntax,Microsoft.CodeAnalysis.SyntaxNode,bool>>(WrappedType, "IsIncrementallyIdenticalTo");

        public static bool ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.ConstructorConstraintSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.ConstructorConstraintSyntax wrappedInstance, Func<TNode,TArg,bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        public static bool IsIncrementallyIdenticalTo(this Microsoft.CodeAnalysis.CSharp.Syntax.ConstructorConstraintSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);


        /// <summary>
        /// Each closed form, such as &lt;ClassDeclarationSyntax, string&gt;, is a separate type
        /// with its own static field. A later call with &lt;ClassDeclarationSyntax, int&gt;
        /// therefore builds a second delegate rather than reusing the first.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
        {
            public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.ConstructorConstraintSyntax,Func<TNode,TArg,bool>,TArg,bool,TNode> FirstAncestorOrSelfAccessor =
                ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.ConstructorConstraintSyntax,Func<TNode,TArg,bool>,TArg,bool,TNode>>(WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }
    }
}
