/*
 * Gives callers three members of Roslyn's ParameterListSyntax, ContainsDirective,
 * IsIncrementallyIdenticalTo and a generic FirstAncestorOrSelf, by forwarding each call to a
 * delegate built once by AccessorFactory. The two non-generic delegates live in static fields. The
 * generic one is cached in a nested class, one copy per TNode and TArg pair.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    public static class ParameterListSyntaxShimExtensions
    {
        /// <summary>
        /// Must be initialized before the accessor fields that read it, so it stays first.
        /// </summary>
        private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax);
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax, int, bool>>(WrappedType, "ContainsDirective");
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");
        /// <summary>
        /// Forwards the node and rawKind unchanged to the cached delegate.
        /// </summary>
        public static bool ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax wrappedInstance, int rawKind)
        {
            return ContainsDirectiveAccessor(wrappedInstance, rawKind);
        }

        /// <summary>
        /// The delegate for each new pair of type arguments is built on its first call, not when
        /// this class is initialized.
        /// </summary>
        [return: NotNull]
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
            where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        }

        /// <summary>
        /// Whatever the delegate returns is returned unchanged.
        /// </summary>
        public static bool IsIncrementallyIdenticalTo(this Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other)
        {
            return IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
        }

        /// <summary>
        /// Each closed generic form of this class has its own static field, so each TNode and TArg
        /// pair is cached separately.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            /// <summary>
            /// The type argument array selects the matching generic form of FirstAncestorOrSelf.
            /// </summary>
            public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", new[] { typeof(TNode), typeof(TArg) });
        }
    }
}
