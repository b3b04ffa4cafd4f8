/*
 * Forwards several ArgumentSyntax members through delegates that Common.AccessorFactory binds by
 * name against WrappedType. Each delegate is built once, in a static readonly field, when the
 * class initializes. The public methods only pass their arguments on and return the delegate's
 * result, so their behaviour on any input is that of the bound member. FirstAncestorOrSelf caches
 * one delegate per TNode, TArg pair in a nested generic class.
 */
using System;

namespace ObteLin.ShimLayer
{
    public static class ArgumentSyntaxShimExtensions
    {
        #region Private fields
        /// <summary>
        /// Declared first because the accessor initializers below run in textual order and read
        /// this type.
        /// </summary>
        private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.ArgumentSyntax);
        /// <summary>
        /// Read only by get_RefKindKeyword. The result is a SyntaxToken, a struct, so an absent
        /// keyword still comes back as a token value, never null.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.ArgumentSyntax, Microsoft.CodeAnalysis.SyntaxToken> RefKindKeywordAccessor =
            Common.AccessorFactory.CreateProperty<
                Func<Microsoft.CodeAnalysis.CSharp.Syntax.ArgumentSyntax, Microsoft.CodeAnalysis.SyntaxToken>>(
                    WrappedType,
                    "RefKindKeyword");
        /// <summary>
        /// Takes the raw integer kind, so a SyntaxKind must be cast to int before the call.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.ArgumentSyntax, int, bool> ContainsDirectiveAccessor =
            Common.AccessorFactory.CreateMethod<
                Func<Microsoft.CodeAnalysis.CSharp.Syntax.ArgumentSyntax, int, bool>>(
                    WrappedType,
                    "ContainsDirective");
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.ArgumentSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor =
            Common.AccessorFactory.CreateMethod<
                Func<Microsoft.CodeAnalysis.CSharp.Syntax.ArgumentSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(
                    WrappedType,
                    "IsIncrementallyIdenticalTo");
        /// <summary>
        /// The delegate returns a new ArgumentSyntax, and the node passed in stays unchanged
        /// because Roslyn nodes are immutable.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.ArgumentSyntax, Microsoft.CodeAnalysis.SyntaxToken,
                                         Microsoft.CodeAnalysis.CSharp.Syntax.ArgumentSyntax> WithRefKindKeywordAccessor =
            Common.AccessorFactory.CreateMethod<
                Func<Microsoft.CodeAnalysis.CSharp.Syntax.ArgumentSyntax, Microsoft.CodeAnalysis.SyntaxToken,
                         Microsoft.CodeAnalysis.CSharp.Syntax.ArgumentSyntax>>(
                    WrappedType,
                    "WithRefKindKeyword");
        /// <summary>
        /// One closed class per TNode, TArg pair gives each pair its own delegate, built the first
        /// time that pair is used.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.ArgumentSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor =
                Common.AccessorFactory.CreateMethod<
                    Func<Microsoft.CodeAnalysis.CSharp.Syntax.ArgumentSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(
                        WrappedType,
                        "FirstAncestorOrSelf",
                        new Type[] { typeof(TNode), typeof(TArg) });
        }
        #endregion
        #region Methods
        /// <summary>
        /// Has no this parameter, so it is not an extension method and must be called through the
        /// class name.
        /// </summary>
        public static Microsoft.CodeAnalysis.SyntaxToken get_RefKindKeyword(Microsoft.CodeAnalysis.CSharp.Syntax.ArgumentSyntax wrappedInstance)
        {
            return RefKindKeywordAccessor(wrappedInstance);
        }
        public static bool ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.ArgumentSyntax wrappedInstance, int rawKind)
        {
            return ContainsDirectiveAccessor(wrappedInstance, rawKind);
        }
        /// <summary>
        /// The predicate receives argument on every test, so state can be passed in without a
        /// capturing lambda.
        /// </summary>
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.ArgumentSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
            where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        }
        public static bool IsIncrementallyIdenticalTo(this Microsoft.CodeAnalysis.CSharp.Syntax.ArgumentSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other)
        {
            return IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
        }
        /// <summary>
        /// Callers must keep the returned node, because the original argument node does not change.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.ArgumentSyntax WithRefKindKeyword(this Microsoft.CodeAnalysis.CSharp.Syntax.ArgumentSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxToken refKindKeyword)
        {
            return WithRefKindKeywordAccessor(wrappedInstance, refKindKeyword);
        }
        #endregion
    }
}
