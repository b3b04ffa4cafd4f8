/*
 * Gives callers members of Roslyn's OperatorMemberCrefSyntax, the operator reference form used
 * inside documentation crefs, through delegates that AccessorFactory builds from the type and a
 * member name. Each delegate is created once, when the class is first initialized, and kept in a
 * static readonly field. Each public method just forwards its arguments to one delegate. A nested
 * generic class holds a separate FirstAncestorOrSelf delegate for each TNode and TArg pair.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    public static class OperatorMemberCrefSyntaxShimExtensions
    {
        /// <summary>
        /// Keep this above the accessor fields: they read it during static initialization, which
        /// runs top to bottom.
        /// </summary>
        private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.OperatorMemberCrefSyntax);
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.OperatorMemberCrefSyntax, Microsoft.CodeAnalysis.SyntaxToken> CheckedKeywordAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.CSharp.Syntax.OperatorMemberCrefSyntax, Microsoft.CodeAnalysis.SyntaxToken>>(WrappedType, "CheckedKeyword");
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.OperatorMemberCrefSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.OperatorMemberCrefSyntax, int, bool>>(WrappedType, "ContainsDirective");
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.OperatorMemberCrefSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.OperatorMemberCrefSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");
        /// <summary>
        /// The only Update accessor in this class, taking four arguments after the instance, with
        /// checkedKeyword second.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.OperatorMemberCrefSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.CrefParameterListSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.OperatorMemberCrefSyntax> UpdateAccessor_Overload2 = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.OperatorMemberCrefSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.CrefParameterListSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.OperatorMemberCrefSyntax>>(WrappedType, "Update");
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.OperatorMemberCrefSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.OperatorMemberCrefSyntax> WithCheckedKeywordAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.OperatorMemberCrefSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.OperatorMemberCrefSyntax>>(WrappedType, "WithCheckedKeyword");
        /// <summary>
        /// A static helper rather than an extension method, so it is called by class name with the
        /// node as its argument.
        /// </summary>
        public static Microsoft.CodeAnalysis.SyntaxToken get_CheckedKeyword(Microsoft.CodeAnalysis.CSharp.Syntax.OperatorMemberCrefSyntax wrappedInstance)
        {
            return CheckedKeywordAccessor(wrappedInstance);
        }

        /// <summary>
        /// rawKind is handed on as an int, unchanged and unchecked.
        /// </summary>
        public static bool ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.OperatorMemberCrefSyntax wrappedInstance, int rawKind)
        {
            return ContainsDirectiveAccessor(wrappedInstance, rawKind);
        }

        /// <summary>
        /// Reads the delegate stored for this TNode and TArg pair; the first use of a pair builds
        /// it.
        /// </summary>
        [return: NotNull]
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.OperatorMemberCrefSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
            where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        }

        /// <summary>
        /// Adds no logic; the result comes entirely from the cached delegate.
        /// </summary>
        public static bool IsIncrementallyIdenticalTo(this Microsoft.CodeAnalysis.CSharp.Syntax.OperatorMemberCrefSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other)
        {
            return IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
        }

        /// <summary>
        /// Arguments are forwarded in the order operatorKeyword, checkedKeyword, operatorToken,
        /// parameters, which must match the Func type of UpdateAccessor_Overload2.
        /// </summary>
        [return: MaybeNull]
        public static Microsoft.CodeAnalysis.CSharp.Syntax.OperatorMemberCrefSyntax Update(this Microsoft.CodeAnalysis.CSharp.Syntax.OperatorMemberCrefSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxToken operatorKeyword, Microsoft.CodeAnalysis.SyntaxToken checkedKeyword, Microsoft.CodeAnalysis.SyntaxToken operatorToken, Microsoft.CodeAnalysis.CSharp.Syntax.CrefParameterListSyntax parameters)
        {
            return UpdateAccessor_Overload2(wrappedInstance, operatorKeyword, checkedKeyword, operatorToken, parameters);
        }

        /// <summary>
        /// MaybeNull only tells the compiler that callers should expect a possible null; no
        /// run-time check is made.
        /// </summary>
        [return: MaybeNull]
        public static Microsoft.CodeAnalysis.CSharp.Syntax.OperatorMemberCrefSyntax WithCheckedKeyword(this Microsoft.CodeAnalysis.CSharp.Syntax.OperatorMemberCrefSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxToken checkedKeyword)
        {
            return WithCheckedKeywordAccessor(wrappedInstance, checkedKeyword);
        }

        /// <summary>
        /// A generic static class gets separate static storage for each closed type, which is what
        /// keeps one delegate per pair of type arguments.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            /// <summary>
            /// Passing typeof(TNode) and typeof(TArg) binds the delegate to this exact generic form
            /// of the target method.
            /// </summary>
            public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.OperatorMemberCrefSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.OperatorMemberCrefSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", new[] { typeof(TNode), typeof(TArg) });
        }
    }
}
