/*
 * Gives AttributeSyntax three forwarding methods: ContainsDirective, IsIncrementallyIdenticalTo
 * and FirstAncestorOrSelf. Each calls a delegate that Common.AccessorFactory binds by name against
 * WrappedType and that is cached in a static field. The generic method's delegate is cached
 * separately for every TNode, TArg pair. No method adds logic of its own, so every result comes
 * from the bound member.
 */
using System;

namespace ObteLin.ShimLayer
{
    public static class AttributeSyntaxShimExtensions
    {
        #region Private fields
        /// <summary>
        /// Kept above the accessors because their initializers, run in textual order, pass it to
        /// the factory.
        /// </summary>
        private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.AttributeSyntax);
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeSyntax, int, bool> ContainsDirectiveAccessor =
            Common.AccessorFactory.CreateMethod<
                Func<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeSyntax, int, bool>>(
                    WrappedType,
                    "ContainsDirective");
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor =
            Common.AccessorFactory.CreateMethod<
                Func<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(
                    WrappedType,
                    "IsIncrementallyIdenticalTo");
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            /// <summary>
            /// The Type array closes the generic method over TNode and TArg. The runtime runs this
            /// initializer once for each distinct pair.
            /// </summary>
            public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor =
                Common.AccessorFactory.CreateMethod<
                    Func<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(
                        WrappedType,
                        "FirstAncestorOrSelf",
                        new Type[] { typeof(TNode), typeof(TArg) });
        }
        #endregion
        #region Methods
        /// <summary>
        /// The int is a raw syntax kind; a SyntaxKind value needs an explicit cast to int.
        /// </summary>
        public static bool ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.AttributeSyntax wrappedInstance, int rawKind)
        {
            return ContainsDirectiveAccessor(wrappedInstance, rawKind);
        }
        /// <summary>
        /// argument is handed to the predicate on every test, letting state reach it without a
        /// closure.
        /// </summary>
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.AttributeSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
            where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        }
        public static bool IsIncrementallyIdenticalTo(this Microsoft.CodeAnalysis.CSharp.Syntax.AttributeSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other)
        {
            return IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
        }
        #endregion
    }
}
