/*
 * Forwards ContainsDirective, IsIncrementallyIdenticalTo and a generic FirstAncestorOrSelf on
 * AttributeTargetSpecifierSyntax through delegates that Common.AccessorFactory binds by member
 * name against WrappedType. The non-generic delegates are created once during static
 * initialization. The generic one is created on first use of each TNode, TArg pair and kept in a
 * nested generic class. The public methods pass arguments through and return the delegate's result
 * unchanged.
 */
using System;

namespace ObteLin.ShimLayer
{
    public static class AttributeTargetSpecifierSyntaxShimExtensions
    {
        #region Private fields
        /// <summary>
        /// Static initializers run top to bottom, so this must stay above every field that passes
        /// WrappedType to the factory.
        /// </summary>
        private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.AttributeTargetSpecifierSyntax);
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeTargetSpecifierSyntax, int, bool> ContainsDirectiveAccessor =
            Common.AccessorFactory.CreateMethod<
                Func<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeTargetSpecifierSyntax, int, bool>>(
                    WrappedType,
                    "ContainsDirective");
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeTargetSpecifierSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor =
            Common.AccessorFactory.CreateMethod<
                Func<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeTargetSpecifierSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(
                    WrappedType,
                    "IsIncrementallyIdenticalTo");
        /// <summary>
        /// Each closed form of this class owns one delegate, so calls with different type arguments
        /// never share or overwrite a cached accessor.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeTargetSpecifierSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor =
                Common.AccessorFactory.CreateMethod<
                    Func<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeTargetSpecifierSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(
                        WrappedType,
                        "FirstAncestorOrSelf",
                        new Type[] { typeof(TNode), typeof(TArg) });
        }
        #endregion
        #region Methods
        /// <summary>
        /// rawKind arrives as a plain int, and a SyntaxKind must be cast before the call.
        /// </summary>
        public static bool ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.AttributeTargetSpecifierSyntax wrappedInstance, int rawKind)
        {
            return ContainsDirectiveAccessor(wrappedInstance, rawKind);
        }
        /// <summary>
        /// The delegate for this TNode, TArg pair is built the first time the pair is used and
        /// reused afterwards.
        /// </summary>
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.AttributeTargetSpecifierSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
            where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        }
        /// <summary>
        /// Whatever the bound member returns for other, null included, is passed back as is.
        /// </summary>
        public static bool IsIncrementallyIdenticalTo(this Microsoft.CodeAnalysis.CSharp.Syntax.AttributeTargetSpecifierSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other)
        {
            return IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
        }
        #endregion
    }
}
