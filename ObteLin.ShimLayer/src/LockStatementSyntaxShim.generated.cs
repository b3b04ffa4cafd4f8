/*
 * Exposes members of LockStatementSyntax as static and extension methods that forward to delegates
 * instead of calling the members directly. AccessorFactory builds each delegate once, when the
 * class is first used, from the wrapped type and a member name given as a string, so the compiler
 * never checks those names against LockStatementSyntax. The generic FirstAncestorOrSelf keeps its
 * delegates in a nested generic class, one for each pair of type arguments. The read-only
 * delegates are the only state the class holds.
 */
using System;
using System.Linq.Expressions;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    public static class LockStatementSyntaxShimExtensions
    {
        /// <summary>
        /// Static field initializers run in textual order, so this field must stay above every
        /// accessor field that reads it; placed below them, those initializers would see null.
        /// </summary>
        static readonly Type WrappedType = typeof(LockStatementSyntax);

        /// <summary>
        /// Built with CreateProperty rather than CreateMethod because AttributeLists is read as a
        /// property; the delegate takes the node and returns its list.
        /// </summary>
        static readonly Func<LockStatementSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>> AttributeListsAccessor = AccessorFactory.CreateProperty<Func<LockStatementSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>>>(WrappedType, "AttributeLists");
        /// <summary>
        /// Has no this modifier, so it is called as
        /// LockStatementSyntaxShimExtensions.get_AttributeLists(node) and not as an extension on
        /// the node.
        /// </summary>
        public static Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax> get_AttributeLists(LockStatementSyntax wrappedInstance) =>
            AttributeListsAccessor(wrappedInstance);

        static readonly Func<LockStatementSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[], LockStatementSyntax> AddAttributeListsAccessor = AccessorFactory.CreateMethod<Func<LockStatementSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[], LockStatementSyntax>>(WrappedType, "AddAttributeLists");
        /// <summary>
        /// Because of params, a call with no items forwards an empty array rather than null.
        /// </summary>
        public static LockStatementSyntax AddAttributeLists(this LockStatementSyntax wrappedInstance, params Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[] items) =>
            AddAttributeListsAccessor(wrappedInstance, items);

        static readonly Func<LockStatementSyntax, System.Int32, Boolean> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<LockStatementSyntax, System.Int32, Boolean>>(WrappedType, "ContainsDirective");
        /// <summary>
        /// rawKind is passed through unchanged as the integer kind value.
        /// </summary>
        public static Boolean ContainsDirective(this LockStatementSyntax wrappedInstance, System.Int32 rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);

        /// <summary>
        /// Static fields of a generic class exist once per constructed type, so each distinct TNode
        /// and TArg pair gets its own delegate, created the first time that pair is used; a failure
        /// while building one pair's delegate leaves the other pairs untouched.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            /// <summary>
            /// The extra array hands CreateMethod the type arguments of this pair along with the
            /// method name.
            /// </summary>
            public static readonly Func<LockStatementSyntax, System.Func<TNode, TArg, Boolean>, TArg, Boolean, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<LockStatementSyntax, System.Func<TNode, TArg, Boolean>, TArg, Boolean, TNode>>(WrappedType, "FirstAncestorOrSelf", new[]{typeof(TNode), typeof(TArg)});
        }
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this LockStatementSyntax wrappedInstance, System.Func<TNode, TArg, Boolean> predicate, TArg argument, Boolean ascendOutOfTrivia)  where TNode : Microsoft.CodeAnalysis.SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        static readonly Func<LockStatementSyntax, Microsoft.CodeAnalysis.SyntaxNode, Boolean> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<LockStatementSyntax, Microsoft.CodeAnalysis.SyntaxNode, Boolean>>(WrappedType, "IsIncrementallyIdenticalTo");
        public static Boolean IsIncrementallyIdenticalTo(this LockStatementSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);

        /// <summary>
        /// The Func type arguments list the parameters in the same order Update forwards them:
        /// attribute lists, lock keyword, open paren, expression, close paren, statement;
        /// reordering one side without the other would put values in the wrong slots, and swapping
        /// two SyntaxToken positions would still compile.
        /// </summary>
        static readonly Func<LockStatementSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, Microsoft.CodeAnalysis.SyntaxToken,  Microsoft.CodeAnalysis.SyntaxToken,  Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax,  Microsoft.CodeAnalysis.SyntaxToken,  Microsoft.CodeAnalysis.CSharp.Syntax.StatementSyntax, LockStatementSyntax> UpdateAccessor = AccessorFactory.CreateMethod<Func<LockStatementSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, Microsoft.CodeAnalysis.SyntaxToken,  Microsoft.CodeAnalysis.SyntaxToken,  Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax,  Microsoft.CodeAnalysis.SyntaxToken,  Microsoft.CodeAnalysis.CSharp.Syntax.StatementSyntax, LockStatementSyntax>>(WrappedType, "Update");
        public static LockStatementSyntax Update(this LockStatementSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax> attributeLists, Microsoft.CodeAnalysis.SyntaxToken lockKeyword, Microsoft.CodeAnalysis.SyntaxToken openParenToken, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax expression, Microsoft.CodeAnalysis.SyntaxToken closeParenToken, Microsoft.CodeAnalysis.CSharp.Syntax.StatementSyntax statement) =>
            UpdateAccessor(wrappedInstance, attributeLists, lockKeyword, openParenToken, expression, closeParenToken, statement);

        static readonly Func<LockStatementSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, LockStatementSyntax> WithAttributeListsAccessor = AccessorFactory.CreateMethod<Func<LockStatementSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, LockStatementSyntax>>(WrappedType, "WithAttributeLists");
        public static LockStatementSyntax WithAttributeLists(this LockStatementSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax> attributeLists) =>
            WithAttributeListsAccessor(wrappedInstance, attributeLists);
    }
}
