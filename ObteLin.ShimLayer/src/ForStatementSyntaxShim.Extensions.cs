/*
 * Exposes members of ForStatementSyntax as static and extension methods, each of which calls a
 * delegate obtained from ShimLayer.Common.AccessorFactory by the wrapped type and a member name.
 * The non-generic delegates are built once, when the class's static fields are initialized. Every
 * public method forwards its arguments unchanged and returns the delegate's result. The generic
 * FirstAncestorOrSelf accessor lives in a nested generic class instead, so it is built per pair of
 * type arguments.
 */
using System;

using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;

namespace ObteLin.ShimLayer
{
    public static class ForStatementSyntaxShimExtensions
    {
        /// <summary>
        /// Must stay ahead of the accessor fields, because static field initializers run in textual
        /// order; placed after them, the initializers below would read null.
        /// </summary>
        private static readonly Type WrappedType = typeof(ForStatementSyntax);
        /// <summary>
        /// Properties are named by string literal. The methods use nameof on the shim methods,
        /// which yields the same simple name, so renaming a shim method changes the name sent to
        /// the factory.
        /// </summary>
        private static readonly Func<ForStatementSyntax, SyntaxList<AttributeListSyntax>> AttributeListsAccessor = ShimLayer.Common.AccessorFactory.CreateProperty<Func<ForStatementSyntax, SyntaxList<AttributeListSyntax>>>(WrappedType, "AttributeLists");
        private static readonly Func<ForStatementSyntax, AttributeListSyntax[], ForStatementSyntax> AddAttributeListsAccessor = ShimLayer.Common.AccessorFactory.CreateMethod<Func<ForStatementSyntax, AttributeListSyntax[], ForStatementSyntax>>(WrappedType, nameof(AddAttributeLists));
        private static readonly Func<ForStatementSyntax, int, bool> ContainsDirectiveAccessor = ShimLayer.Common.AccessorFactory.CreateMethod<Func<ForStatementSyntax, int, bool>>(WrappedType, nameof(ContainsDirective));
        private static readonly Func<ForStatementSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = ShimLayer.Common.AccessorFactory.CreateMethod<Func<ForStatementSyntax, SyntaxNode, bool>>(WrappedType, nameof(IsIncrementallyIdenticalTo));
        /// <summary>
        /// The Func type arguments list the instance, then eleven parameters in the order Update
        /// passes them, then the result. A change to either list has to be mirrored in the other.
        /// </summary>
        private static readonly Func<ForStatementSyntax, SyntaxList<AttributeListSyntax>, SyntaxToken, SyntaxToken, VariableDeclarationSyntax, SeparatedSyntaxList<ExpressionSyntax>, SyntaxToken, ExpressionSyntax, SyntaxToken, SeparatedSyntaxList<ExpressionSyntax>, SyntaxToken, StatementSyntax, ForStatementSyntax> UpdateAccessor = ShimLayer.Common.AccessorFactory.CreateMethod<Func<ForStatementSyntax, SyntaxList<AttributeListSyntax>, SyntaxToken, SyntaxToken, VariableDeclarationSyntax, SeparatedSyntaxList<ExpressionSyntax>, SyntaxToken, ExpressionSyntax, SyntaxToken, SeparatedSyntaxList<ExpressionSyntax>, SyntaxToken, StatementSyntax, ForStatementSyntax>>(WrappedType, nameof(Update));
        private static readonly Func<ForStatementSyntax, SyntaxList<AttributeListSyntax>, ForStatementSyntax> WithAttributeListsAccessor = ShimLayer.Common.AccessorFactory.CreateMethod<Func<ForStatementSyntax, SyntaxList<AttributeListSyntax>, ForStatementSyntax>>(WrappedType, nameof(WithAttributeLists));
        /// <summary>
        /// Each closed generic type has its own static field, so (BlockSyntax, int) and
        /// (BlockSyntax, string) each get a delegate built on first use and reused afterwards.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
        {
            public static readonly Func<ForStatementSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = ShimLayer.Common.AccessorFactory.CreateMethod<Func<ForStatementSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(ForStatementSyntaxShimExtensions.WrappedType, nameof(FirstAncestorOrSelf), new[] { typeof(TNode), typeof(TArg) });
        }

        public static SyntaxList<AttributeListSyntax> get_AttributeLists(ForStatementSyntax wrappedInstance) =>
            AttributeListsAccessor(wrappedInstance);

        public static ForStatementSyntax AddAttributeLists(this ForStatementSyntax wrappedInstance, params AttributeListSyntax[] items) =>
            AddAttributeListsAccessor(wrappedInstance, items);

        public static bool ContainsDirective(this ForStatementSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);

        /// <summary>
        /// A Func delegate has no optional parameters, so the true default exists only on this
        /// signature and is always passed explicitly.
        /// </summary>
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this ForStatementSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia = true) where TNode : SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        /// <summary>
        /// A null other is forwarded to the accessor with no check.
        /// </summary>
        public static bool IsIncrementallyIdenticalTo(this ForStatementSyntax wrappedInstance, SyntaxNode? other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);

        public static ForStatementSyntax Update(this ForStatementSyntax wrappedInstance, SyntaxList<AttributeListSyntax> attributeLists, SyntaxToken forKeyword, SyntaxToken openParenToken, VariableDeclarationSyntax? declaration, SeparatedSyntaxList<ExpressionSyntax> initializers, SyntaxToken firstSemicolonToken, ExpressionSyntax? condition, SyntaxToken secondSemicolonToken, SeparatedSyntaxList<ExpressionSyntax> incrementors, SyntaxToken closeParenToken, StatementSyntax statement) =>
            UpdateAccessor(wrappedInstance, attributeLists, forKeyword, openParenToken, declaration, initializers, firstSemicolonToken, condition, secondSemicolonToken, incrementors, closeParenToken, statement);

        public static ForStatementSyntax WithAttributeLists(this ForStatementSyntax wrappedInstance, SyntaxList<AttributeListSyntax> attributeLists) =>
            WithAttributeListsAccessor(wrappedInstance, attributeLists);
    }
}
