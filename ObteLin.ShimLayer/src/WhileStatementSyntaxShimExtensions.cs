/*
 * Gives WhileStatementSyntax the same kind of forwarding shims as the using-statement class. Each
 * member has one static delegate, created by the statically imported CreateProperty or
 * CreateMethod from WrappedType and a member name, and one public method that hands the node and
 * the caller's arguments to it. Unlike that class, it has no await-keyword members and a single
 * Update.
 */
using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using static System.Array;
using static ObteLin.ShimLayer.Common.AccessorFactory;

namespace ObteLin.ShimLayer
{
    public static class WhileStatementSyntaxShimExtensions
    {
        /// <summary>
        /// This must stay above the accessor fields, because their initializers read it in
        /// declaration order.
        /// </summary>
        private static readonly Type WrappedType = typeof(WhileStatementSyntax);

        private static readonly Func<WhileStatementSyntax, SyntaxList<AttributeListSyntax>> AttributeListsAccessor =
            CreateProperty<Func<WhileStatementSyntax, SyntaxList<AttributeListSyntax>>>(WrappedType, "AttributeLists");
        /// <summary>
        /// This has no this modifier, so it is called through the class name rather than on the
        /// node.
        /// </summary>
        public static SyntaxList<AttributeListSyntax> get_AttributeLists(WhileStatementSyntax wrappedInstance) =>
            AttributeListsAccessor(wrappedInstance);

        private static readonly Func<WhileStatementSyntax, AttributeListSyntax[], WhileStatementSyntax> AddAttributeListsAccessor =
            CreateMethod<Func<WhileStatementSyntax, AttributeListSyntax[], WhileStatementSyntax>>(WrappedType, "AddAttributeLists");
        /// <summary>
        /// The params array reaches the delegate as one array, and it is empty when no items are
        /// given.
        /// </summary>
        public static WhileStatementSyntax AddAttributeLists(this WhileStatementSyntax wrappedInstance, params AttributeListSyntax[] items) =>
            AddAttributeListsAccessor(wrappedInstance, items);

        private static readonly Func<WhileStatementSyntax, int, bool> ContainsDirectiveAccessor =
            CreateMethod<Func<WhileStatementSyntax, int, bool>>(WrappedType, "ContainsDirective");
        /// <summary>
        /// The kind is taken as a raw int and forwarded unchanged.
        /// </summary>
        public static bool ContainsDirective(this WhileStatementSyntax wrappedInstance, int rawKind)=>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);

        /// <summary>
        /// This generic holder gives each TNode, TArg pair its own static delegate field. Each
        /// field is built with that pair's types passed to the factory alongside the name.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : SyntaxNode
        {
            public static readonly Func<WhileStatementSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor =
                CreateMethod<Func<WhileStatementSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf",
                    typeof(TNode), typeof(TArg));
        }

        /// <summary>
        /// A repeated call with the same type arguments reuses that pair's field instead of
        /// creating a new delegate.
        /// </summary>
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this WhileStatementSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
            where TNode : SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        private static readonly Func<WhileStatementSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor =
            CreateMethod<Func<WhileStatementSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");
        public static bool IsIncrementallyIdenticalTo(this WhileStatementSyntax wrappedInstance, SyntaxNode other)=>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);

        /// <summary>
        /// Six parameters follow the node, in the order Update takes them: attribute lists, while
        /// keyword, open paren, condition, close paren and body. The delegate type passed with the
        /// name picks this signature.
        /// </summary>
        private static readonly Func<WhileStatementSyntax, SyntaxList<AttributeListSyntax>, SyntaxToken, SyntaxToken, ExpressionSyntax, SyntaxToken, StatementSyntax, WhileStatementSyntax> UpdateAccessor =
            CreateMethod<Func<WhileStatementSyntax, SyntaxList<AttributeListSyntax>, SyntaxToken, SyntaxToken, ExpressionSyntax, SyntaxToken, StatementSyntax, WhileStatementSyntax>>(WrappedType, "Update");
        /// <summary>
        /// No argument is checked here. Each one goes to the delegate unchanged, and the result is
        /// the node the delegate returns.
        /// </summary>
        public static WhileStatementSyntax Update(this WhileStatementSyntax wrappedInstance, SyntaxList<AttributeListSyntax> attributeLists, SyntaxToken whileKeyword, SyntaxToken openParenToken, ExpressionSyntax condition, SyntaxToken closeParenToken, StatementSyntax statement) =>
            UpdateAccessor(wrappedInstance, attributeLists, whileKeyword, openParenToken, condition, closeParenToken, statement);

        private static readonly Func<WhileStatementSyntax, SyntaxList<AttributeListSyntax>, WhileStatementSyntax> WithAttributeListsAccessor =
            CreateMethod<Func<WhileStatementSyntax, SyntaxList<AttributeListSyntax>, WhileStatementSyntax>>(WrappedType, "WithAttributeLists");
        /// <summary>
        /// This takes the whole SyntaxList, whereas AddAttributeLists takes only the items to add.
        /// </summary>
        public static WhileStatementSyntax WithAttributeLists(this WhileStatementSyntax wrappedInstance, SyntaxList<AttributeListSyntax> attributeLists) =>
            WithAttributeListsAccessor(wrappedInstance, attributeLists);
    }
}
