/*
 * Gives callers access to several GotoStatementSyntax members through delegates rather than direct
 * calls. Each member has a static readonly delegate built once by AccessorFactory from the wrapped
 * type and the member's name. A public static wrapper forwards its arguments to that delegate and
 * returns the delegate's result unchanged. The property getter is a plain static method, while the
 * other wrappers are extension methods on GotoStatementSyntax. The generic FirstAncestorOrSelf
 * keeps its delegate in a nested generic class, so each pair of type arguments gets its own cached
 * accessor.
 */
namespace ObteLin.ShimLayer
{
    using System;
    using Microsoft.CodeAnalysis;
    using Microsoft.CodeAnalysis.CSharp;
    using Microsoft.CodeAnalysis.CSharp.Syntax;

    using ObteLin.ShimLayer.Common;

    public static class GotoStatementSyntaxShimExtensions
    {
        /// <summary>
        /// Static field initializers run in textual order, so this field must stay above every
        /// accessor field that reads it; moved below them, those initializers would see null.
        /// </summary>
        private static readonly Type WrappedType = typeof(GotoStatementSyntax);

        #region Properties

        /// <summary>
        /// Built during type initialization; if building any static field here throws, every later
        /// use of this class fails with a TypeInitializationException. The name is a string literal
        /// because the wrapper below is called get_AttributeLists, not AttributeLists.
        /// </summary>
        private static readonly Func<GotoStatementSyntax, SyntaxList<AttributeListSyntax>> AttributeListsAccessor =
            AccessorFactory.CreateProperty<Func<GotoStatementSyntax, SyntaxList<AttributeListSyntax>>>(WrappedType, "AttributeLists");

        /// <summary>
        /// Not an extension method, so it is called as
        /// GotoStatementSyntaxShimExtensions.get_AttributeLists(node).
        /// </summary>
        public static SyntaxList<AttributeListSyntax> get_AttributeLists(GotoStatementSyntax wrappedInstance)
        {
            return AttributeListsAccessor(wrappedInstance);
        }

        #endregion

        #region Methods

        /// <summary>
        /// nameof yields the name of the wrapper method below, so renaming that wrapper changes
        /// which member is looked up. The empty type array means the member is requested with no
        /// generic type arguments.
        /// </summary>
        private static readonly Func<GotoStatementSyntax, AttributeListSyntax[], GotoStatementSyntax> AddAttributeListsAccessor =
            AccessorFactory.CreateMethod<Func<GotoStatementSyntax, AttributeListSyntax[], GotoStatementSyntax>>(WrappedType, nameof(AddAttributeLists), Array.Empty<Type>());

        /// <summary>
        /// A call with no list arguments still hands the accessor an empty array built by params.
        /// </summary>
        public static GotoStatementSyntax AddAttributeLists(
            this GotoStatementSyntax wrappedInstance, params AttributeListSyntax[] items)
        {
            return AddAttributeListsAccessor(wrappedInstance, items);
        }

        private static readonly Func<GotoStatementSyntax, int, bool> ContainsDirectiveAccessor =
            AccessorFactory.CreateMethod<Func<GotoStatementSyntax, int, bool>>(WrappedType, nameof(ContainsDirective), Array.Empty<Type>());

        /// <summary>
        /// rawKind travels as a plain int, so a caller holding a SyntaxKind value casts it first.
        /// </summary>
        public static bool ContainsDirective(
            this GotoStatementSyntax wrappedInstance, int rawKind)
        {
            return ContainsDirectiveAccessor(wrappedInstance, rawKind);
        }

        /// <summary>
        /// A static generic class has separate static fields for each closed type, so
        /// FirstAncestorOrSelf&lt;BlockSyntax, int&gt; and FirstAncestorOrSelf&lt;BlockSyntax,
        /// string&gt; each build and keep their own delegate. The two type arguments go to
        /// CreateMethod in the same order as the method's own type parameters.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : SyntaxNode
        {
            public static readonly Func<GotoStatementSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor =
                AccessorFactory.CreateMethod<Func<GotoStatementSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, nameof(FirstAncestorOrSelf), [typeof(TNode), typeof(TArg)]);
        }

        /// <summary>
        /// The first call for a new TNode/TArg pair initializes the nested class and builds its
        /// delegate; later calls with the same pair reuse it.
        /// </summary>
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this GotoStatementSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
            where TNode : SyntaxNode
        {
            return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        }

        private static readonly Func<GotoStatementSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor =
            AccessorFactory.CreateMethod<Func<GotoStatementSyntax, SyntaxNode, bool>>(WrappedType, nameof(IsIncrementallyIdenticalTo), Array.Empty<Type>());

        public static bool IsIncrementallyIdenticalTo(
            this GotoStatementSyntax wrappedInstance, SyntaxNode other)
        {
            return IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
        }

        /// <summary>
        /// The delegate type lists the same parameters in the same order as Update below, so the
        /// field and the wrapper must be changed together.
        /// </summary>
        private static readonly Func<GotoStatementSyntax, SyntaxList<AttributeListSyntax>, SyntaxToken, SyntaxToken, ExpressionSyntax, SyntaxToken, GotoStatementSyntax> UpdateAccessor =
            AccessorFactory.CreateMethod<Func<GotoStatementSyntax, SyntaxList<AttributeListSyntax>, SyntaxToken, SyntaxToken, ExpressionSyntax, SyntaxToken, GotoStatementSyntax>>(WrappedType, nameof(Update), Array.Empty<Type>());

        public static GotoStatementSyntax Update(
            this GotoStatementSyntax wrappedInstance, SyntaxList<AttributeListSyntax> attributeLists, SyntaxToken gotoKeyword, SyntaxToken caseOrDefaultKeyword, ExpressionSyntax expression, SyntaxToken semicolonToken)
        {
            return UpdateAccessor(wrappedInstance, attributeLists, gotoKeyword, caseOrDefaultKeyword, expression, semicolonToken);
        }

        private static readonly Func<GotoStatementSyntax, SyntaxList<AttributeListSyntax>, GotoStatementSyntax> WithAttributeListsAccessor =
            AccessorFactory.CreateMethod<Func<GotoStatementSyntax, SyntaxList<AttributeListSyntax>, GotoStatementSyntax>>(WrappedType, nameof(WithAttributeLists), Array.Empty<Type>());

        public static GotoStatementSyntax WithAttributeLists(
            this GotoStatementSyntax wrappedInstance, SyntaxList<AttributeListSyntax> attributeLists)
        {
            return WithAttributeListsAccessor(wrappedInstance, attributeLists);
        }

        #endregion

    }
}
