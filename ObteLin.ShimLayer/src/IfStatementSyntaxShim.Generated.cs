/*
 * Reaches members of IfStatementSyntax through delegates that AccessorFactory builds once from the
 * type and each member's name. Each delegate sits in a static readonly field, and a matching
 * public static wrapper forwards its arguments to it and returns the result. The AttributeLists
 * getter is a plain static method, while the other wrappers are extension methods on
 * IfStatementSyntax. FirstAncestorOrSelf stores its delegate in a nested generic class, so each
 * TNode/TArg pair is built once on first use.
 */
namespace ObteLin.ShimLayer
{
    using System;
    using Microsoft.CodeAnalysis;
    using Microsoft.CodeAnalysis.CSharp;
    using Microsoft.CodeAnalysis.CSharp.Syntax;

    using ObteLin.ShimLayer.Common;

    public static class IfStatementSyntaxShimExtensions
    {
        /// <summary>
        /// Static initializers run top to bottom, so this must precede every accessor field that
        /// passes it to AccessorFactory.
        /// </summary>
        private static readonly Type WrappedType = typeof(IfStatementSyntax);

        #region Properties

        /// <summary>
        /// Uses a string literal, not nameof, because the wrapper is named get_AttributeLists
        /// rather than AttributeLists.
        /// </summary>
        private static readonly Func<IfStatementSyntax, SyntaxList<AttributeListSyntax>> AttributeListsAccessor =
            AccessorFactory.CreateProperty<Func<IfStatementSyntax, SyntaxList<AttributeListSyntax>>>(WrappedType, "AttributeLists");

        /// <summary>
        /// Called as a static method with the node as its argument, not with extension syntax.
        /// </summary>
        public static SyntaxList<AttributeListSyntax> get_AttributeLists(IfStatementSyntax wrappedInstance)
        {
            return AttributeListsAccessor(wrappedInstance);
        }

        #endregion

        #region Methods

        /// <summary>
        /// nameof refers to the wrapper below, so that wrapper's name must match the member being
        /// looked up; the empty array requests no generic type arguments.
        /// </summary>
        private static readonly Func<IfStatementSyntax, AttributeListSyntax[], IfStatementSyntax> AddAttributeListsAccessor =
            AccessorFactory.CreateMethod<Func<IfStatementSyntax, AttributeListSyntax[], IfStatementSyntax>>(WrappedType, nameof(AddAttributeLists), Array.Empty<Type>());

        /// <summary>
        /// Omitting the list arguments passes an empty array built by params to the accessor.
        /// </summary>
        public static IfStatementSyntax AddAttributeLists(
            this IfStatementSyntax wrappedInstance, params AttributeListSyntax[] items)
        {
            return AddAttributeListsAccessor(wrappedInstance, items);
        }

        private static readonly Func<IfStatementSyntax, int, bool> ContainsDirectiveAccessor =
            AccessorFactory.CreateMethod<Func<IfStatementSyntax, int, bool>>(WrappedType, nameof(ContainsDirective), Array.Empty<Type>());

        public static bool ContainsDirective(
            this IfStatementSyntax wrappedInstance, int rawKind)
        {
            return ContainsDirectiveAccessor(wrappedInstance, rawKind);
        }

        /// <summary>
        /// Each closed form of this class has its own static field, so every distinct TNode/TArg
        /// pair builds and keeps a separate delegate. typeof(TNode) and typeof(TArg) go to
        /// CreateMethod in the order of the method's type parameters.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : SyntaxNode
        {
            public static readonly Func<IfStatementSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor =
                AccessorFactory.CreateMethod<Func<IfStatementSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, nameof(FirstAncestorOrSelf), [typeof(TNode), typeof(TArg)]);
        }

        /// <summary>
        /// The nested class is initialized on the first call for a given pair, and later calls with
        /// that pair reuse its delegate.
        /// </summary>
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this IfStatementSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
            where TNode : SyntaxNode
        {
            return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        }

        private static readonly Func<IfStatementSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor =
            AccessorFactory.CreateMethod<Func<IfStatementSyntax, SyntaxNode, bool>>(WrappedType, nameof(IsIncrementallyIdenticalTo), Array.Empty<Type>());

        public static bool IsIncrementallyIdenticalTo(
            this IfStatementSyntax wrappedInstance, SyntaxNode other)
        {
            return IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
        }

        /// <summary>
        /// The delegate type mirrors the parameter list of Update below, attribute lists first and
        /// else clause last, so both must change together.
        /// </summary>
        private static readonly Func<IfStatementSyntax, SyntaxList<AttributeListSyntax>, SyntaxToken, SyntaxToken, ExpressionSyntax, SyntaxToken, StatementSyntax, ElseClauseSyntax, IfStatementSyntax> UpdateAccessor =
            AccessorFactory.CreateMethod<Func<IfStatementSyntax, SyntaxList<AttributeListSyntax>, SyntaxToken, SyntaxToken, ExpressionSyntax, SyntaxToken, StatementSyntax, ElseClauseSyntax, IfStatementSyntax>>(WrappedType, nameof(Update), Array.Empty<Type>());

        public static IfStatementSyntax Update(
            this IfStatementSyntax wrappedInstance, SyntaxList<AttributeListSyntax> attributeLists, SyntaxToken ifKeyword, SyntaxToken openParenToken, ExpressionSyntax condition, SyntaxToken closeParenToken, StatementSyntax statement, ElseClauseSyntax @else)
        {
            return UpdateAccessor(wrappedInstance, attributeLists, ifKeyword, openParenToken, condition, closeParenToken, statement, @else);
        }

        private static readonly Func<IfStatementSyntax, SyntaxList<AttributeListSyntax>, IfStatementSyntax> WithAttributeListsAccessor =
            AccessorFactory.CreateMethod<Func<IfStatementSyntax, SyntaxList<AttributeListSyntax>, IfStatementSyntax>>(WrappedType, nameof(WithAttributeLists), Array.Empty<Type>());

        public static IfStatementSyntax WithAttributeLists(
            this IfStatementSyntax wrappedInstance, SyntaxList<AttributeListSyntax> attributeLists)
        {
            return WithAttributeListsAccessor(wrappedInstance, attributeLists);
        }

        #endregion

    }
}
