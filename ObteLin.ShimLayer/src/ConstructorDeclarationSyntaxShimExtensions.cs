/*
 * Exposes members of ConstructorDeclarationSyntax through delegates that AccessorFactory builds
 * once, from WrappedType and a member name, during type initialization. Each delegate sits in a
 * static readonly field, and each public method passes its arguments to one delegate and returns
 * that result. The generic FirstAncestorOrSelf is the exception: its delegates live in a nested
 * generic class, one per pair of type arguments. Like the other wrapper classes here, this one
 * adds no validation or state.
 */
using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    public static class ConstructorDeclarationSyntaxShimExtensions
    {
        /// <summary>
        /// The accessor fields read this value, and static initializers run in text order, so it
        /// must stay first; declared later, it would still be null when they run.
        /// </summary>
        private static readonly System.Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.ConstructorDeclarationSyntax);
        /// <summary>
        /// Property delegate that reads ExpressionBody from the node; the getter below returns
        /// whatever it yields.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ConstructorDeclarationSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ArrowExpressionClauseSyntax> ExpressionBodyAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ConstructorDeclarationSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ArrowExpressionClauseSyntax>>(WrappedType, "ExpressionBody");
        /// <summary>
        /// Takes the node and an array of AttributeListSyntax and returns a
        /// ConstructorDeclarationSyntax, matching the params wrapper below.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ConstructorDeclarationSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[], Microsoft.CodeAnalysis.CSharp.Syntax.ConstructorDeclarationSyntax> AddBodyAttributeListsAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ConstructorDeclarationSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[], Microsoft.CodeAnalysis.CSharp.Syntax.ConstructorDeclarationSyntax>>(WrappedType, "AddBodyAttributeLists", System.Array.Empty<System.Type>());
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ConstructorDeclarationSyntax, int, bool> ContainsDirectiveAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ConstructorDeclarationSyntax, int, bool>>(WrappedType, "ContainsDirective", System.Array.Empty<System.Type>());
        /// <summary>
        /// A nested generic class is used so each TNode and TArg pair gets its own delegate field,
        /// created on the first call with that pair.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            public static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ConstructorDeclarationSyntax, System.Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ConstructorDeclarationSyntax, System.Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", new[] { typeof(TNode), typeof(TArg)});
        }
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ConstructorDeclarationSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ConstructorDeclarationSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo", System.Array.Empty<System.Type>());
        /// <summary>
        /// The Update delegate takes the node plus eight values in this fixed order: attribute
        /// lists, modifiers, identifier, parameter list, initializer, body, expression body and
        /// semicolon token.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ConstructorDeclarationSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, Microsoft.CodeAnalysis.SyntaxTokenList, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ConstructorInitializerSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.BlockSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ArrowExpressionClauseSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.ConstructorDeclarationSyntax> UpdateAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ConstructorDeclarationSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, Microsoft.CodeAnalysis.SyntaxTokenList, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ConstructorInitializerSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.BlockSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ArrowExpressionClauseSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.ConstructorDeclarationSyntax>>(WrappedType, "Update", System.Array.Empty<System.Type>());
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ConstructorDeclarationSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ArrowExpressionClauseSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ConstructorDeclarationSyntax> WithExpressionBodyAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ConstructorDeclarationSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ArrowExpressionClauseSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ConstructorDeclarationSyntax>>(WrappedType, "WithExpressionBody", System.Array.Empty<System.Type>());
        /// <summary>
        /// It is not an extension method, so callers write
        /// ConstructorDeclarationSyntaxShimExtensions.get_ExpressionBody(node).
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.ArrowExpressionClauseSyntax get_ExpressionBody(Microsoft.CodeAnalysis.CSharp.Syntax.ConstructorDeclarationSyntax wrappedInstance)
        {
            return ExpressionBodyAccessor(wrappedInstance);
        }
        /// <summary>
        /// With params, a call with no items passes an empty array to the delegate rather than
        /// skipping the call.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.ConstructorDeclarationSyntax AddBodyAttributeLists(this Microsoft.CodeAnalysis.CSharp.Syntax.ConstructorDeclarationSyntax wrappedInstance, params Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[] items)
        {
            return AddBodyAttributeListsAccessor(wrappedInstance, items);
        }
        public static bool ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.ConstructorDeclarationSyntax wrappedInstance, int rawKind)
        {
            return ContainsDirectiveAccessor(wrappedInstance, rawKind);
        }
        /// <summary>
        /// The pair of type arguments chosen at the call site selects which stored delegate runs;
        /// each pair's delegate is built only once.
        /// </summary>
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.ConstructorDeclarationSyntax wrappedInstance, System.Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        }
        public static bool IsIncrementallyIdenticalTo(this Microsoft.CodeAnalysis.CSharp.Syntax.ConstructorDeclarationSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other)
        {
            return IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
        }
        /// <summary>
        /// Arguments are forwarded by position. identifier and semicolonToken are both SyntaxToken,
        /// so swapping them would compile, and initializer must stay between parameterList and body
        /// to line up with the delegate.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.ConstructorDeclarationSyntax Update(this Microsoft.CodeAnalysis.CSharp.Syntax.ConstructorDeclarationSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax> attributeLists, Microsoft.CodeAnalysis.SyntaxTokenList modifiers, Microsoft.CodeAnalysis.SyntaxToken identifier, Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax parameterList, Microsoft.CodeAnalysis.CSharp.Syntax.ConstructorInitializerSyntax initializer, Microsoft.CodeAnalysis.CSharp.Syntax.BlockSyntax body, Microsoft.CodeAnalysis.CSharp.Syntax.ArrowExpressionClauseSyntax expressionBody, Microsoft.CodeAnalysis.SyntaxToken semicolonToken)
        {
            return UpdateAccessor(wrappedInstance, attributeLists, modifiers, identifier, parameterList, initializer, body, expressionBody, semicolonToken);
        }
        /// <summary>
        /// Passes the clause to the delegate and returns the node it yields; nothing is checked or
        /// changed in this wrapper.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.ConstructorDeclarationSyntax WithExpressionBody(this Microsoft.CodeAnalysis.CSharp.Syntax.ConstructorDeclarationSyntax wrappedInstance, Microsoft.CodeAnalysis.CSharp.Syntax.ArrowExpressionClauseSyntax expressionBody)
        {
            return WithExpressionBodyAccessor(wrappedInstance, expressionBody);
        }
    }
}
