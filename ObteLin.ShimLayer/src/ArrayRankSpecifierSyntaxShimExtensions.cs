/*
 * Forwards ContainsDirective, IsIncrementallyIdenticalTo and a generic FirstAncestorOrSelf on
 * ArrayRankSpecifierSyntax to delegates that Common.AccessorFactory binds by member name against
 * WrappedType. The two non-generic delegates are built once during static initialization. The
 * generic one is built once per TNode, TArg pair inside a nested generic class. Each public method
 * only passes its arguments through.
 */
using System;

namespace ObteLin.ShimLayer
{
    public static class ArrayRankSpecifierSyntaxShimExtensions
    {
        #region Private fields
        /// <summary>
        /// Must precede the accessor fields, whose initializers run in order and read it.
        /// </summary>
        private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.ArrayRankSpecifierSyntax);
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.ArrayRankSpecifierSyntax, int, bool> ContainsDirectiveAccessor =
            Common.AccessorFactory.CreateMethod<
                Func<Microsoft.CodeAnalysis.CSharp.Syntax.ArrayRankSpecifierSyntax, int, bool>>(
                    WrappedType,
                    "ContainsDirective");
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.ArrayRankSpecifierSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor =
            Common.AccessorFactory.CreateMethod<
                Func<Microsoft.CodeAnalysis.CSharp.Syntax.ArrayRankSpecifierSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(
                    WrappedType,
                    "IsIncrementallyIdenticalTo");
        /// <summary>
        /// Holds the generic accessor per type-argument pair, because a single static field cannot
        /// vary by method type arguments.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.ArrayRankSpecifierSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor =
                Common.AccessorFactory.CreateMethod<
                    Func<Microsoft.CodeAnalysis.CSharp.Syntax.ArrayRankSpecifierSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(
                        WrappedType,
                        "FirstAncestorOrSelf",
                        new Type[] { typeof(TNode), typeof(TArg) });
        }
        #endregion
        #region Methods
        /// <summary>
        /// rawKind is the integer form of a syntax kind and is handed over unchanged.
        /// </summary>
        public static bool ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.ArrayRankSpecifierSyntax wrappedInstance, int rawKind)
        {
            return ContainsDirectiveAccessor(wrappedInstance, rawKind);
        }
        /// <summary>
        /// Each new TNode, TArg combination builds its delegate on first call; repeated
        /// combinations reuse it.
        /// </summary>
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.ArrayRankSpecifierSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
            where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        }
        public static bool IsIncrementallyIdenticalTo(this Microsoft.CodeAnalysis.CSharp.Syntax.ArrayRankSpecifierSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other)
        {
            return IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
        }
        #endregion
    }
}
