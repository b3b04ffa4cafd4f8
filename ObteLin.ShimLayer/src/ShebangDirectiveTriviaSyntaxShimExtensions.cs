/*
 * Gives callers Roslyn's ShebangDirectiveTriviaSyntax members through delegates that
 * AccessorFactory builds from the wrapped type and a member name, instead of binding to those
 * members directly. The non-generic delegates are all created together during the class's static
 * initialization, and each public method only forwards its arguments to one of them.
 * FirstAncestorOrSelf keeps a separate delegate for each TNode/TArg pair in a nested generic
 * class, created when that pair's class is first initialized.
 */
using System;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;
namespace ObteLin.ShimLayer
{
    public static class ShebangDirectiveTriviaSyntaxShimExtensions
    {
        /// <summary>
        /// Keep this above the accessor fields, because static initializers run in textual order
        /// and every accessor reads WrappedType as it is built.
        /// </summary>
        private static readonly System.Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.ShebangDirectiveTriviaSyntax);
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ShebangDirectiveTriviaSyntax, Microsoft.CodeAnalysis.SyntaxToken> ContentAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ShebangDirectiveTriviaSyntax, Microsoft.CodeAnalysis.SyntaxToken>>(WrappedType, "Content");
        /// <summary>
        /// Has no this parameter, so it is called as
        /// ShebangDirectiveTriviaSyntaxShimExtensions.get_Content(node) rather than as an extension
        /// method.
        /// </summary>
        public static Microsoft.CodeAnalysis.SyntaxToken get_Content(Microsoft.CodeAnalysis.CSharp.Syntax.ShebangDirectiveTriviaSyntax wrappedInstance) => ContentAccessor.Invoke(wrappedInstance);
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ShebangDirectiveTriviaSyntax, int, bool> ContainsDirectiveAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ShebangDirectiveTriviaSyntax, int, bool>>(WrappedType, "ContainsDirective", System.Array.Empty<System.Type>());
        /// <summary>
        /// An exception from any accessor above surfaces as a TypeInitializationException on first
        /// use of this class.
        /// </summary>
        public static bool ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.ShebangDirectiveTriviaSyntax wrappedInstance, int rawKind) => ContainsDirectiveAccessor.Invoke(wrappedInstance, rawKind);
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode: Microsoft.CodeAnalysis.SyntaxNode
        {
            /// <summary>
            /// Each closed TNode/TArg form holds its own delegate, built with those two types. If
            /// AccessorFactory throws here, only calls using that pair fail, and the outer class
            /// keeps working.
            /// </summary>
            public static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ShebangDirectiveTriviaSyntax, System.Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ShebangDirectiveTriviaSyntax, System.Func<TNode, TArg, bool>, TArg, bool, TNode>>(ShebangDirectiveTriviaSyntaxShimExtensions.WrappedType, "FirstAncestorOrSelf", new System.Type[]{typeof(TNode), typeof(TArg)});
        }
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.ShebangDirectiveTriviaSyntax wrappedInstance, System.Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
            where TNode : Microsoft.CodeAnalysis.SyntaxNode
            => ShebangDirectiveTriviaSyntaxShimExtensions.FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ShebangDirectiveTriviaSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ShebangDirectiveTriviaSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo", System.Array.Empty<System.Type>());
        public static bool IsIncrementallyIdenticalTo(this Microsoft.CodeAnalysis.CSharp.Syntax.ShebangDirectiveTriviaSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other) => IsIncrementallyIdenticalToAccessor.Invoke(wrappedInstance, other);
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ShebangDirectiveTriviaSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.ShebangDirectiveTriviaSyntax> WithContentAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ShebangDirectiveTriviaSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.ShebangDirectiveTriviaSyntax>>(WrappedType, "WithContent", System.Array.Empty<System.Type>());
        /// <summary>
        /// Returns the node produced by the delegate with content as its token. Since Roslyn nodes
        /// are immutable, wrappedInstance keeps its old token.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.ShebangDirectiveTriviaSyntax WithContent(this Microsoft.CodeAnalysis.CSharp.Syntax.ShebangDirectiveTriviaSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxToken content) => WithContentAccessor.Invoke(wrappedInstance, content);
    }
}
