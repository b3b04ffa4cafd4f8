/*
 * Exposes members of Roslyn's UsingStatementSyntax through static extension methods that call
 * stored delegates rather than binding to those members directly. Each member is paired with a
 * private static readonly delegate, which AccessorFactory builds once from WrappedType and the
 * member's name, and a public method that passes the node as the delegate's first argument
 * followed by the caller's arguments in their original order. The only state the class holds is
 * these delegates, so its public methods can be called in any order once the class is initialized.
 */
using ObteLin.ShimLayer.Common;
using System;

namespace ObteLin.ShimLayer
{
    public static class UsingStatementSyntaxShimExtensions
    {
        /// <summary>
        /// This is declared above every accessor field because static field initializers run in
        /// textual order. If it moved below them, the factory would receive a null type when the
        /// class initializes.
        /// </summary>
        private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.UsingStatementSyntax);

        /// <summary>
        /// The delegate's first parameter is the node whose AttributeLists property is read, and
        /// its return type is the property's type. The factory is asked for that property by the
        /// name given here.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.UsingStatementSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>> AttributeListsAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.CSharp.Syntax.UsingStatementSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>>>(WrappedType, "AttributeLists");

        /// <summary>
        /// This method is not declared with this, so unlike most members here it is called as
        /// UsingStatementSyntaxShimExtensions.get_AttributeLists(node) rather than as an extension
        /// on the node.
        /// </summary>
        public static Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax> get_AttributeLists(Microsoft.CodeAnalysis.CSharp.Syntax.UsingStatementSyntax wrappedInstance) =>
            AttributeListsAccessor.Invoke(wrappedInstance);

        /// <summary>
        /// This is built with CreateProperty, like AttributeListsAccessor, but its delegate type
        /// returns the single SyntaxToken read from AwaitKeyword.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.UsingStatementSyntax, Microsoft.CodeAnalysis.SyntaxToken> AwaitKeywordAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.CSharp.Syntax.UsingStatementSyntax, Microsoft.CodeAnalysis.SyntaxToken>>(WrappedType, "AwaitKeyword");

        /// <summary>
        /// This is also a plain static method. The token comes straight from the delegate, with no
        /// check here of its kind or whether it is present.
        /// </summary>
        public static Microsoft.CodeAnalysis.SyntaxToken get_AwaitKeyword(Microsoft.CodeAnalysis.CSharp.Syntax.UsingStatementSyntax wrappedInstance) =>
            AwaitKeywordAccessor.Invoke(wrappedInstance);

        /// <summary>
        /// This is built with CreateMethod rather than CreateProperty. The array parameter in the
        /// delegate type corresponds to the params array that AddAttributeLists takes.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.UsingStatementSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[], Microsoft.CodeAnalysis.CSharp.Syntax.UsingStatementSyntax> AddAttributeListsAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.UsingStatementSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[], Microsoft.CodeAnalysis.CSharp.Syntax.UsingStatementSyntax>>(WrappedType, "AddAttributeLists");

        /// <summary>
        /// The params array is forwarded as a single array argument, so a call with no items hands
        /// the delegate an empty array. Callers must use the returned node.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.UsingStatementSyntax AddAttributeLists(this Microsoft.CodeAnalysis.CSharp.Syntax.UsingStatementSyntax wrappedInstance, params Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[] items) =>
            AddAttributeListsAccessor.Invoke(wrappedInstance, items);

        /// <summary>
        /// rawKind is passed through as a plain int, so callers convert a syntax kind value to int
        /// before calling.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.UsingStatementSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.UsingStatementSyntax, int, bool>>(WrappedType, "ContainsDirective");

        public static bool ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.UsingStatementSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor.Invoke(wrappedInstance, rawKind);

        /// <summary>
        /// In this nested generic holder, each closed TNode, TArg pair is a separate type with its
        /// own static field. As a result, one delegate exists per pair instead of one field shared
        /// by all pairs.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            /// <summary>
            /// In addition to the name, this passes typeof(TNode) and typeof(TArg) to the factory,
            /// so the delegate is tied to this pair's instantiation of FirstAncestorOrSelf.
            /// </summary>
            public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.UsingStatementSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.UsingStatementSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }

        /// <summary>
        /// For example, a call with TNode = BlockSyntax and TArg = int reads the field of
        /// FirstAncestorOrSelfAccessor_GenericStore&lt;BlockSyntax, int&gt;, and any later call
        /// with that same pair reuses it. The where clause repeats the holder's constraint so the
        /// type arguments can be supplied to the holder.
        /// </summary>
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.UsingStatementSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
            where TNode : Microsoft.CodeAnalysis.SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor.Invoke(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        /// <summary>
        /// other is typed as SyntaxNode, so a node of any kind can be passed for comparison with
        /// this using statement.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.UsingStatementSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.UsingStatementSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

        public static bool IsIncrementallyIdenticalTo(this Microsoft.CodeAnalysis.CSharp.Syntax.UsingStatementSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor.Invoke(wrappedInstance, other);

        /// <summary>
        /// Eight parameters follow the node, in the order Update receives them: attribute lists,
        /// the await, using and open-paren tokens, declaration, expression, close-paren token and
        /// body statement. Changing this list changes which Update the delegate stands for.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.UsingStatementSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.VariableDeclarationSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.StatementSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.UsingStatementSyntax> UpdateAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.UsingStatementSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.VariableDeclarationSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.StatementSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.UsingStatementSyntax>>(WrappedType, "Update");

        /// <summary>
        /// Each argument is forwarded in order. Declaration and expression are passed exactly as
        /// given, with no check here of which one is set.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.UsingStatementSyntax Update(this Microsoft.CodeAnalysis.CSharp.Syntax.UsingStatementSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax> attributeLists, Microsoft.CodeAnalysis.SyntaxToken awaitKeyword, Microsoft.CodeAnalysis.SyntaxToken usingKeyword, Microsoft.CodeAnalysis.SyntaxToken openParenToken, Microsoft.CodeAnalysis.CSharp.Syntax.VariableDeclarationSyntax declaration, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax expression, Microsoft.CodeAnalysis.SyntaxToken closeParenToken, Microsoft.CodeAnalysis.CSharp.Syntax.StatementSyntax statement) =>
            UpdateAccessor.Invoke(wrappedInstance, attributeLists, awaitKeyword, usingKeyword, openParenToken, declaration, expression, closeParenToken, statement);

        /// <summary>
        /// This uses the same name, Update, as UpdateAccessor. Only the delegate type, which lacks
        /// the SyntaxList parameter, distinguishes the overload this field is built for.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.UsingStatementSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.VariableDeclarationSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.StatementSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.UsingStatementSyntax> UpdateAccessor_Overload3 = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.UsingStatementSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.VariableDeclarationSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.StatementSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.UsingStatementSyntax>>(WrappedType, "Update");

        /// <summary>
        /// This overload has no attribute-list parameter. To pass attribute lists, use the other
        /// Update or WithAttributeLists.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.UsingStatementSyntax Update(this Microsoft.CodeAnalysis.CSharp.Syntax.UsingStatementSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxToken awaitKeyword, Microsoft.CodeAnalysis.SyntaxToken usingKeyword, Microsoft.CodeAnalysis.SyntaxToken openParenToken, Microsoft.CodeAnalysis.CSharp.Syntax.VariableDeclarationSyntax declaration, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax expression, Microsoft.CodeAnalysis.SyntaxToken closeParenToken, Microsoft.CodeAnalysis.CSharp.Syntax.StatementSyntax statement) =>
            UpdateAccessor_Overload3.Invoke(wrappedInstance, awaitKeyword, usingKeyword, openParenToken, declaration, expression, closeParenToken, statement);

        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.UsingStatementSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, Microsoft.CodeAnalysis.CSharp.Syntax.UsingStatementSyntax> WithAttributeListsAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.UsingStatementSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, Microsoft.CodeAnalysis.CSharp.Syntax.UsingStatementSyntax>>(WrappedType, "WithAttributeLists");

        /// <summary>
        /// This takes a complete SyntaxList, whereas AddAttributeLists takes only an array of items
        /// to add.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.UsingStatementSyntax WithAttributeLists(this Microsoft.CodeAnalysis.CSharp.Syntax.UsingStatementSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax> attributeLists) =>
            WithAttributeListsAccessor.Invoke(wrappedInstance, attributeLists);

        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.UsingStatementSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.UsingStatementSyntax> WithAwaitKeywordAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.UsingStatementSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.UsingStatementSyntax>>(WrappedType, "WithAwaitKeyword");

        /// <summary>
        /// This pairs with get_AwaitKeyword, but reading the token and passing a token back here go
        /// through two separate delegates built from the same WrappedType.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.UsingStatementSyntax WithAwaitKeyword(this Microsoft.CodeAnalysis.CSharp.Syntax.UsingStatementSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxToken awaitKeyword) =>
            WithAwaitKeywordAccessor.Invoke(wrappedInstance, awaitKeyword);
    }
}
