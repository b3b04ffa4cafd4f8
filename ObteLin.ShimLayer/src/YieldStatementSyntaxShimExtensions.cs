/*
 * Forwards YieldStatementSyntax members through static delegates, built the same way as the
 * while-statement shims. AccessorFactory creates each delegate once from WrappedType and a member
 * name. The public methods then pass the node first and the caller's arguments after it in their
 * original order.
 */
using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using static System.Array;
using static ObteLin.ShimLayer.Common.AccessorFactory;

namespace ObteLin.ShimLayer
{
    public static class YieldStatementSyntaxShimExtensions
    {
        /// <summary>
        /// This is kept above the accessor fields because their static initializers run in
        /// declaration order and read it.
        /// </summary>
        private static readonly Type WrappedType = typeof(YieldStatementSyntax);

        private static readonly Func<YieldStatementSyntax, SyntaxList<AttributeListSyntax>> AttributeListsAccessor =
            CreateProperty<Func<YieldStatementSyntax, SyntaxList<AttributeListSyntax>>>(WrappedType, "AttributeLists");
        /// <summary>
        /// This is a plain static method, called through the class name and not as an extension.
        /// </summary>
        public static SyntaxList<AttributeListSyntax> get_AttributeLists(YieldStatementSyntax wrappedInstance) =>
            AttributeListsAccessor(wrappedInstance);

        private static readonly Func<YieldStatementSyntax, AttributeListSyntax[], YieldStatementSyntax> AddAttributeListsAccessor =
            CreateMethod<Func<YieldStatementSyntax, AttributeListSyntax[], YieldStatementSyntax>>(WrappedType, "AddAttributeLists");

        /// <summary>
        /// The items are forwarded as one array, which is empty when the call lists none. The
        /// caller receives the node the delegate returns.
        /// </summary>
        public static YieldStatementSyntax AddAttributeLists(this YieldStatementSyntax wrappedInstance, params AttributeListSyntax[] items) =>
            AddAttributeListsAccessor(wrappedInstance, items);

        private static readonly Func<YieldStatementSyntax, int, bool> ContainsDirectiveAccessor =
            CreateMethod<Func<YieldStatementSyntax, int, bool>>(WrappedType, "ContainsDirective");

        /// <summary>
        /// rawKind is an int, so a syntax kind value must be converted before it is passed.
        /// </summary>
        public static bool ContainsDirective(this YieldStatementSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);

        /// <summary>
        /// Because each closed TNode, TArg pair is its own type, each pair gets a separate
        /// delegate, built with both type arguments passed to the factory.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : SyntaxNode
        {
            public static readonly Func<YieldStatementSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor =
                CreateMethod<Func<YieldStatementSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf",
                    typeof(TNode), typeof(TArg));
        }

        /// <summary>
        /// The constraint on TNode matches the holder's, which lets these type arguments be used to
        /// select the holder's field.
        /// </summary>
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this YieldStatementSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
            where TNode : SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        private static readonly Func<YieldStatementSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor =
            CreateMethod<Func<YieldStatementSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

        /// <summary>
        /// other accepts any SyntaxNode, not only a yield statement.
        /// </summary>
        public static bool IsIncrementallyIdenticalTo(this YieldStatementSyntax wrappedInstance, SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);

        /// <summary>
        /// After the node come the attribute lists, the yield keyword, the token slot named
        /// returnOrBreakKeyword, the expression and the semicolon, in the order Update passes them.
        /// </summary>
        private static readonly Func<YieldStatementSyntax, SyntaxList<AttributeListSyntax>, SyntaxToken, SyntaxToken, ExpressionSyntax, SyntaxToken, YieldStatementSyntax> UpdateAccessor =
            CreateMethod<Func<YieldStatementSyntax, SyntaxList<AttributeListSyntax>, SyntaxToken, SyntaxToken, ExpressionSyntax, SyntaxToken, YieldStatementSyntax>>(WrappedType, "Update");

        /// <summary>
        /// Every argument goes to the delegate unchanged and in order, with no checks made here.
        /// </summary>
        public static YieldStatementSyntax Update(this YieldStatementSyntax wrappedInstance, SyntaxList<AttributeListSyntax> attributeLists, SyntaxToken yieldKeyword, SyntaxToken returnOrBreakKeyword, ExpressionSyntax expression, SyntaxToken semicolonToken) =>
            UpdateAccessor(wrappedInstance, attributeLists, yieldKeyword, returnOrBreakKeyword, expression, semicolonToken);

        private static readonly Func<YieldStatementSyntax, SyntaxList<AttributeListSyntax>, YieldStatementSyntax> WithAttributeListsAccessor =
            CreateMethod<Func<YieldStatementSyntax, SyntaxList<AttributeListSyntax>, YieldStatementSyntax>>(WrappedType, "WithAttributeLists");

        /// <summary>
        /// This replaces the list as a whole by passing the full SyntaxList, in contrast to
        /// AddAttributeLists, which passes only new items.
        /// </summary>
        public static YieldStatementSyntax WithAttributeLists(this YieldStatementSyntax wrappedInstance, SyntaxList<AttributeListSyntax> attributeLists) =>
            WithAttributeListsAccessor(wrappedInstance, attributeLists);
    }
}
