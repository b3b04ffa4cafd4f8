/*
 * Exposes members of ClassOrStructConstraintSyntax through delegates that AccessorFactory builds
 * once from WrappedType and a member name, each kept in a static readonly field. Every public
 * method hands its arguments to one delegate and returns that result unchanged. The generic
 * FirstAncestorOrSelf keeps its delegates in a nested generic class, one for each pair of type
 * arguments, because a plain static field cannot depend on a method's type parameters.
 */
using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    public static class ClassOrStructConstraintSyntaxShimExtensions
    {
        /// <summary>
        /// This field must stay above the accessor fields, because static initializers run in text
        /// order and those fields read it while they are being initialized.
        /// </summary>
        private static readonly System.Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.ClassOrStructConstraintSyntax);
        /// <summary>
        /// SyntaxToken is a struct, so this delegate yields a token value and not a reference that
        /// could be null.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ClassOrStructConstraintSyntax, Microsoft.CodeAnalysis.SyntaxToken> QuestionTokenAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ClassOrStructConstraintSyntax, Microsoft.CodeAnalysis.SyntaxToken>>(WrappedType, "QuestionToken");
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ClassOrStructConstraintSyntax, int, bool> ContainsDirectiveAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ClassOrStructConstraintSyntax, int, bool>>(WrappedType, "ContainsDirective", System.Array.Empty<System.Type>());
        /// <summary>
        /// Each closed TNode and TArg pair gets its own static field here, created the first time
        /// FirstAncestorOrSelf is called with that pair.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            public static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ClassOrStructConstraintSyntax, System.Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ClassOrStructConstraintSyntax, System.Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", new[] { typeof(TNode), typeof(TArg)});
        }
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ClassOrStructConstraintSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ClassOrStructConstraintSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo", System.Array.Empty<System.Type>());
        /// <summary>
        /// The Update delegate takes only two tokens after the node: the class-or-struct keyword
        /// first, then the question token.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ClassOrStructConstraintSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.ClassOrStructConstraintSyntax> UpdateAccessor_Overload2 = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ClassOrStructConstraintSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.ClassOrStructConstraintSyntax>>(WrappedType, "Update", System.Array.Empty<System.Type>());
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ClassOrStructConstraintSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.ClassOrStructConstraintSyntax> WithQuestionTokenAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ClassOrStructConstraintSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.ClassOrStructConstraintSyntax>>(WrappedType, "WithQuestionToken", System.Array.Empty<System.Type>());
        /// <summary>
        /// It is static and not an extension, so callers write
        /// ClassOrStructConstraintSyntaxShimExtensions.get_QuestionToken(node).
        /// </summary>
        public static Microsoft.CodeAnalysis.SyntaxToken get_QuestionToken(Microsoft.CodeAnalysis.CSharp.Syntax.ClassOrStructConstraintSyntax wrappedInstance)
        {
            return QuestionTokenAccessor(wrappedInstance);
        }
        public static bool ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.ClassOrStructConstraintSyntax wrappedInstance, int rawKind)
        {
            return ContainsDirectiveAccessor(wrappedInstance, rawKind);
        }
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.ClassOrStructConstraintSyntax wrappedInstance, System.Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        }
        public static bool IsIncrementallyIdenticalTo(this Microsoft.CodeAnalysis.CSharp.Syntax.ClassOrStructConstraintSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other)
        {
            return IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
        }
        /// <summary>
        /// Both parameters are SyntaxToken, so passing them in swapped order would compile without
        /// error; the order must match the delegate, with the keyword first.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.ClassOrStructConstraintSyntax Update(this Microsoft.CodeAnalysis.CSharp.Syntax.ClassOrStructConstraintSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxToken classOrStructKeyword, Microsoft.CodeAnalysis.SyntaxToken questionToken)
        {
            return UpdateAccessor_Overload2(wrappedInstance, classOrStructKeyword, questionToken);
        }
        /// <summary>
        /// Passes the token to the delegate and returns the node the delegate yields; the wrapper
        /// itself does not change the input node.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.ClassOrStructConstraintSyntax WithQuestionToken(this Microsoft.CodeAnalysis.CSharp.Syntax.ClassOrStructConstraintSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxToken questionToken)
        {
            return WithQuestionTokenAccessor(wrappedInstance, questionToken);
        }
    }
}
