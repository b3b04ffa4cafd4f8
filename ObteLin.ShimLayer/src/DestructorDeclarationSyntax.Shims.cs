/*
 * Exposes selected members of DestructorDeclarationSyntax, both methods and one property, as
 * static and extension methods that forward to delegates cached in static fields. AccessorFactory
 * builds each delegate once from WrappedType and a member name, with CreateMethod for methods and
 * CreateProperty for the property. Every wrapper passes the node first and then its own arguments
 * in declared order, and returns the delegate's result unchanged. FirstAncestorOrSelf resolves its
 * delegate through a nested generic class so that each type-argument pair is cached separately.
 */
namespace ObteLin.ShimLayer
{
    public static class DestructorDeclarationSyntaxShimExtensions
    {
        /// <summary>
        /// Static initializers run in textual order, so this field must stay above every accessor
        /// field that reads it; otherwise those fields would receive null.
        /// </summary>
        private static readonly System.Type WrappedType = typeof(global::Microsoft.CodeAnalysis.CSharp.Syntax.DestructorDeclarationSyntax);
        /// <summary>
        /// Method accessors take the node as the first delegate parameter, followed by the member's
        /// own parameters in their declared order.
        /// </summary>
        private static readonly System.Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.DestructorDeclarationSyntax, global::Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[], global::Microsoft.CodeAnalysis.CSharp.Syntax.DestructorDeclarationSyntax> AddBodyAttributeListsAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.DestructorDeclarationSyntax, global::Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[], global::Microsoft.CodeAnalysis.CSharp.Syntax.DestructorDeclarationSyntax>>(    WrappedType, "AddBodyAttributeLists");
        private static readonly System.Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.DestructorDeclarationSyntax, int, bool> ContainsDirectiveAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.DestructorDeclarationSyntax, int, bool>>(    WrappedType, "ContainsDirective");
        /// <summary>
        /// Built with CreateProperty rather than CreateMethod, so this delegate reads a property
        /// and takes only the node.
        /// </summary>
        private static readonly System.Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.DestructorDeclarationSyntax, global::Microsoft.CodeAnalysis.CSharp.Syntax.ArrowExpressionClauseSyntax> ExpressionBodyAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.DestructorDeclarationSyntax, global::Microsoft.CodeAnalysis.CSharp.Syntax.ArrowExpressionClauseSyntax>>(WrappedType, "ExpressionBody");
        private static readonly System.Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.DestructorDeclarationSyntax, global::Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.DestructorDeclarationSyntax, global::Microsoft.CodeAnalysis.SyntaxNode, bool>>(    WrappedType, "IsIncrementallyIdenticalTo");
        /// <summary>
        /// Update's delegate lists eight values after the node; the order of these type arguments
        /// must match the order in which the Update wrapper passes its arguments, because the call
        /// is positional.
        /// </summary>
        private static readonly System.Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.DestructorDeclarationSyntax, global::Microsoft.CodeAnalysis.SyntaxList<global::Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, global::Microsoft.CodeAnalysis.SyntaxTokenList, global::Microsoft.CodeAnalysis.SyntaxToken, global::Microsoft.CodeAnalysis.SyntaxToken, global::Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax, global::Microsoft.CodeAnalysis.CSharp.Syntax.BlockSyntax, global::Microsoft.CodeAnalysis.CSharp.Syntax.ArrowExpressionClauseSyntax, global::Microsoft.CodeAnalysis.SyntaxToken, global::Microsoft.CodeAnalysis.CSharp.Syntax.DestructorDeclarationSyntax> UpdateAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.DestructorDeclarationSyntax, global::Microsoft.CodeAnalysis.SyntaxList<global::Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, global::Microsoft.CodeAnalysis.SyntaxTokenList, global::Microsoft.CodeAnalysis.SyntaxToken, global::Microsoft.CodeAnalysis.SyntaxToken, global::Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax, global::Microsoft.CodeAnalysis.CSharp.Syntax.BlockSyntax, global::Microsoft.CodeAnalysis.CSharp.Syntax.ArrowExpressionClauseSyntax, global::Microsoft.CodeAnalysis.SyntaxToken, global::Microsoft.CodeAnalysis.CSharp.Syntax.DestructorDeclarationSyntax>>(WrappedType, "Update");
        private static readonly System.Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.DestructorDeclarationSyntax, global::Microsoft.CodeAnalysis.CSharp.Syntax.ArrowExpressionClauseSyntax, global::Microsoft.CodeAnalysis.CSharp.Syntax.DestructorDeclarationSyntax> WithExpressionBodyAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.DestructorDeclarationSyntax, global::Microsoft.CodeAnalysis.CSharp.Syntax.ArrowExpressionClauseSyntax, global::Microsoft.CodeAnalysis.CSharp.Syntax.DestructorDeclarationSyntax>>(    WrappedType, "WithExpressionBody");
        /// <summary>
        /// The params array reaches the accessor as a single array argument; a call with no items
        /// passes an empty array.
        /// </summary>
        public static global::Microsoft.CodeAnalysis.CSharp.Syntax.DestructorDeclarationSyntax AddBodyAttributeLists(this global::Microsoft.CodeAnalysis.CSharp.Syntax.DestructorDeclarationSyntax wrappedInstance, params global::Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[] items)
        {
            return AddBodyAttributeListsAccessor(
                wrappedInstance,
                items);
        }

        /// <summary>
        /// rawKind is passed through unchanged as an int; no conversion from a kind enum happens
        /// here.
        /// </summary>
        public static bool ContainsDirective(this global::Microsoft.CodeAnalysis.CSharp.Syntax.DestructorDeclarationSyntax wrappedInstance, int rawKind)
        {
            return ContainsDirectiveAccessor(
                wrappedInstance,
                rawKind);
        }

        /// <summary>
        /// The default for ascendOutOfTrivia is compiled into each caller; the value is always
        /// forwarded explicitly to the accessor.
        /// </summary>
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this global::Microsoft.CodeAnalysis.CSharp.Syntax.DestructorDeclarationSyntax wrappedInstance, global::System.Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia = true)
            where TNode : global::Microsoft.CodeAnalysis.SyntaxNode
        {
            return DestructorDeclarationSyntaxShimExtensions.FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(
                wrappedInstance,
                predicate,
                argument,
                ascendOutOfTrivia);
        }

        /// <summary>
        /// Declared without this, so it is not an extension method and must be called as a static
        /// method with the node as its argument, for example
        /// DestructorDeclarationSyntaxShimExtensions.get_ExpressionBody(node).
        /// </summary>
        public static global::Microsoft.CodeAnalysis.CSharp.Syntax.ArrowExpressionClauseSyntax get_ExpressionBody(global::Microsoft.CodeAnalysis.CSharp.Syntax.DestructorDeclarationSyntax wrappedInstance)
        {
            return ExpressionBodyAccessor(
                wrappedInstance);
        }

        public static bool IsIncrementallyIdenticalTo(this global::Microsoft.CodeAnalysis.CSharp.Syntax.DestructorDeclarationSyntax wrappedInstance, global::Microsoft.CodeAnalysis.SyntaxNode other)
        {
            return IsIncrementallyIdenticalToAccessor(
                wrappedInstance,
                other);
        }

        /// <summary>
        /// tildeToken, identifier and semicolonToken are all SyntaxToken, so swapped arguments
        /// still compile; the order here must match the type list of UpdateAccessor and what
        /// callers expect.
        /// </summary>
        public static global::Microsoft.CodeAnalysis.CSharp.Syntax.DestructorDeclarationSyntax Update(this global::Microsoft.CodeAnalysis.CSharp.Syntax.DestructorDeclarationSyntax wrappedInstance, global::Microsoft.CodeAnalysis.SyntaxList<global::Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax> attributeLists, global::Microsoft.CodeAnalysis.SyntaxTokenList modifiers, global::Microsoft.CodeAnalysis.SyntaxToken tildeToken, global::Microsoft.CodeAnalysis.SyntaxToken identifier, global::Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax parameterList, global::Microsoft.CodeAnalysis.CSharp.Syntax.BlockSyntax body, global::Microsoft.CodeAnalysis.CSharp.Syntax.ArrowExpressionClauseSyntax expressionBody, global::Microsoft.CodeAnalysis.SyntaxToken semicolonToken)
        {
            return UpdateAccessor(
                wrappedInstance,
                attributeLists,
                modifiers,
                tildeToken,
                identifier,
                parameterList,
                body,
                expressionBody,
                semicolonToken);
        }

        /// <summary>
        /// expressionBody is handed to the accessor as given, with no checking in this method, and
        /// the accessor's result is returned as is.
        /// </summary>
        public static global::Microsoft.CodeAnalysis.CSharp.Syntax.DestructorDeclarationSyntax WithExpressionBody(this global::Microsoft.CodeAnalysis.CSharp.Syntax.DestructorDeclarationSyntax wrappedInstance, global::Microsoft.CodeAnalysis.CSharp.Syntax.ArrowExpressionClauseSyntax expressionBody)
        {
            return WithExpressionBodyAccessor(
                wrappedInstance,
                expressionBody);
        }

        /// <summary>
        /// A static field of a non-generic class cannot depend on TNode and TArg, so this class
        /// caches one delegate for each closed pair, built the first time that pair is used.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : global::Microsoft.CodeAnalysis.SyntaxNode
        {
            /// <summary>
            /// The type array gives the factory TNode and TArg, so the lookup by name can address
            /// the generic method for this pair.
            /// </summary>
            public static readonly System.Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.DestructorDeclarationSyntax, global::System.Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.DestructorDeclarationSyntax, global::System.Func<TNode, TArg, bool>, TArg, bool, TNode>>(DestructorDeclarationSyntaxShimExtensions.WrappedType, "FirstAncestorOrSelf", new System.Type[] { typeof(TNode), typeof(TArg) });
        }
    }
}
