/*
 * Exposes selected members of DoStatementSyntax, both methods and the AttributeLists property, as
 * static and extension methods that forward to delegates cached in static fields. AccessorFactory
 * builds each delegate once from WrappedType and a member name, with CreateProperty for the
 * property and CreateMethod for the rest. Each wrapper passes the node first and then its own
 * arguments in declared order, and returns the delegate's result unchanged. FirstAncestorOrSelf
 * draws its delegate from a nested generic class, so each type-argument pair has its own cache.
 */
namespace ObteLin.ShimLayer
{
    public static class DoStatementSyntaxShimExtensions
    {
        /// <summary>
        /// Static initializers run in textual order, so this field must stay above every accessor
        /// field that reads it; otherwise those fields would receive null.
        /// </summary>
        private static readonly System.Type WrappedType = typeof(global::Microsoft.CodeAnalysis.CSharp.Syntax.DoStatementSyntax);
        private static readonly System.Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.DoStatementSyntax, global::Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[], global::Microsoft.CodeAnalysis.CSharp.Syntax.DoStatementSyntax> AddAttributeListsAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.DoStatementSyntax, global::Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[], global::Microsoft.CodeAnalysis.CSharp.Syntax.DoStatementSyntax>>(    WrappedType, "AddAttributeLists");
        private static readonly System.Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.DoStatementSyntax, int, bool> ContainsDirectiveAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.DoStatementSyntax, int, bool>>(    WrappedType, "ContainsDirective");
        /// <summary>
        /// Built with CreateProperty, so this delegate reads the property and takes only the node,
        /// unlike the method accessors around it.
        /// </summary>
        private static readonly System.Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.DoStatementSyntax, global::Microsoft.CodeAnalysis.SyntaxList<global::Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>> AttributeListsAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.DoStatementSyntax, global::Microsoft.CodeAnalysis.SyntaxList<global::Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>>>(WrappedType, "AttributeLists");
        private static readonly System.Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.DoStatementSyntax, global::Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.DoStatementSyntax, global::Microsoft.CodeAnalysis.SyntaxNode, bool>>(    WrappedType, "IsIncrementallyIdenticalTo");
        /// <summary>
        /// Update's delegate lists eight values after the node; the order of these type arguments
        /// must match the order in which the Update wrapper passes them, because the call is
        /// positional.
        /// </summary>
        private static readonly System.Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.DoStatementSyntax, global::Microsoft.CodeAnalysis.SyntaxList<global::Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, global::Microsoft.CodeAnalysis.SyntaxToken, global::Microsoft.CodeAnalysis.CSharp.Syntax.StatementSyntax, global::Microsoft.CodeAnalysis.SyntaxToken, global::Microsoft.CodeAnalysis.SyntaxToken, global::Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, global::Microsoft.CodeAnalysis.SyntaxToken, global::Microsoft.CodeAnalysis.SyntaxToken, global::Microsoft.CodeAnalysis.CSharp.Syntax.DoStatementSyntax> UpdateAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.DoStatementSyntax, global::Microsoft.CodeAnalysis.SyntaxList<global::Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, global::Microsoft.CodeAnalysis.SyntaxToken, global::Microsoft.CodeAnalysis.CSharp.Syntax.StatementSyntax, global::Microsoft.CodeAnalysis.SyntaxToken, global::Microsoft.CodeAnalysis.SyntaxToken, global::Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, global::Microsoft.CodeAnalysis.SyntaxToken, global::Microsoft.CodeAnalysis.SyntaxToken, global::Microsoft.CodeAnalysis.CSharp.Syntax.DoStatementSyntax>>(WrappedType, "Update");
        private static readonly System.Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.DoStatementSyntax, global::Microsoft.CodeAnalysis.SyntaxList<global::Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, global::Microsoft.CodeAnalysis.CSharp.Syntax.DoStatementSyntax> WithAttributeListsAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.DoStatementSyntax, global::Microsoft.CodeAnalysis.SyntaxList<global::Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, global::Microsoft.CodeAnalysis.CSharp.Syntax.DoStatementSyntax>>(WrappedType, "WithAttributeLists");
        /// <summary>
        /// The params array reaches the accessor as a single array argument; a call with no items
        /// passes an empty array.
        /// </summary>
        public static global::Microsoft.CodeAnalysis.CSharp.Syntax.DoStatementSyntax AddAttributeLists(this global::Microsoft.CodeAnalysis.CSharp.Syntax.DoStatementSyntax wrappedInstance, params global::Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[] items)
        {
            return AddAttributeListsAccessor(
                wrappedInstance,
                items);
        }

        /// <summary>
        /// rawKind is forwarded unchanged as an int; no conversion from a kind enum happens here.
        /// </summary>
        public static bool ContainsDirective(this global::Microsoft.CodeAnalysis.CSharp.Syntax.DoStatementSyntax wrappedInstance, int rawKind)
        {
            return ContainsDirectiveAccessor(
                wrappedInstance,
                rawKind);
        }

        /// <summary>
        /// The default for ascendOutOfTrivia is compiled into each caller; the value is always
        /// forwarded explicitly to the accessor.
        /// </summary>
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this global::Microsoft.CodeAnalysis.CSharp.Syntax.DoStatementSyntax wrappedInstance, global::System.Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia = true)
            where TNode : global::Microsoft.CodeAnalysis.SyntaxNode
        {
            return DoStatementSyntaxShimExtensions.FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(
                wrappedInstance,
                predicate,
                argument,
                ascendOutOfTrivia);
        }

        /// <summary>
        /// Declared without this, so it is not an extension method and must be called as a static
        /// method, for example DoStatementSyntaxShimExtensions.get_AttributeLists(node).
        /// </summary>
        public static global::Microsoft.CodeAnalysis.SyntaxList<global::Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax> get_AttributeLists(global::Microsoft.CodeAnalysis.CSharp.Syntax.DoStatementSyntax wrappedInstance)
        {
            return AttributeListsAccessor(
                wrappedInstance);
        }

        public static bool IsIncrementallyIdenticalTo(this global::Microsoft.CodeAnalysis.CSharp.Syntax.DoStatementSyntax wrappedInstance, global::Microsoft.CodeAnalysis.SyntaxNode other)
        {
            return IsIncrementallyIdenticalToAccessor(
                wrappedInstance,
                other);
        }

        /// <summary>
        /// doKeyword, whileKeyword, openParenToken, closeParenToken and semicolonToken are all
        /// SyntaxToken, so a swapped pair still compiles; the order here must match the type list
        /// of UpdateAccessor.
        /// </summary>
        public static global::Microsoft.CodeAnalysis.CSharp.Syntax.DoStatementSyntax Update(this global::Microsoft.CodeAnalysis.CSharp.Syntax.DoStatementSyntax wrappedInstance, global::Microsoft.CodeAnalysis.SyntaxList<global::Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax> attributeLists, global::Microsoft.CodeAnalysis.SyntaxToken doKeyword, global::Microsoft.CodeAnalysis.CSharp.Syntax.StatementSyntax statement, global::Microsoft.CodeAnalysis.SyntaxToken whileKeyword, global::Microsoft.CodeAnalysis.SyntaxToken openParenToken, global::Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax condition, global::Microsoft.CodeAnalysis.SyntaxToken closeParenToken, global::Microsoft.CodeAnalysis.SyntaxToken semicolonToken)
        {
            return UpdateAccessor(
                wrappedInstance,
                attributeLists,
                doKeyword,
                statement,
                whileKeyword,
                openParenToken,
                condition,
                closeParenToken,
                semicolonToken);
        }

        /// <summary>
        /// Unlike AddAttributeLists, which takes an array of items, this takes a whole SyntaxList
        /// and forwards it to the accessor as given.
        /// </summary>
        public static global::Microsoft.CodeAnalysis.CSharp.Syntax.DoStatementSyntax WithAttributeLists(this global::Microsoft.CodeAnalysis.CSharp.Syntax.DoStatementSyntax wrappedInstance, global::Microsoft.CodeAnalysis.SyntaxList<global::Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax> attributeLists)
        {
            return WithAttributeListsAccessor(
                wrappedInstance,
                attributeLists);
        }

        /// <summary>
        /// A static field of a non-generic class cannot depend on TNode and TArg, so this class
        /// caches one delegate for each closed pair, built the first time that pair is used; for
        /// example &lt;StatementSyntax, int&gt; and &lt;StatementSyntax, string&gt; each get their
        /// own.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : global::Microsoft.CodeAnalysis.SyntaxNode
        {
            /// <summary>
            /// The type array gives the factory TNode and TArg, so the lookup by name can address
            /// the generic method for this pair.
            /// </summary>
            public static readonly System.Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.DoStatementSyntax, global::System.Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.DoStatementSyntax, global::System.Func<TNode, TArg, bool>, TArg, bool, TNode>>(DoStatementSyntaxShimExtensions.WrappedType, "FirstAncestorOrSelf", new System.Type[] { typeof(TNode), typeof(TArg) });
        }
    }
}
