/*
 * Exposes three members of AssignmentExpressionSyntax as extension methods, each forwarding to a
 * delegate that ShimLayer.Common.AccessorFactory.CreateMethod builds from the wrapped type and a
 * method name. The non-generic delegates are built once per class. FirstAncestorOrSelf gets one
 * delegate per type-argument pair through a nested generic holder. No setup call is needed before
 * use.
 */
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using System;
using System.Collections.Immutable;

namespace ObteLin.ShimLayer
{
    public static class AssignmentExpressionSyntaxShimExtensions
    {
        /// <summary>
        /// Must stay above the accessor fields because static initializers run in textual order;
        /// moved below them, it would still be null when passed to CreateMethod.
        /// </summary>
        private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.AssignmentExpressionSyntax);

        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.AssignmentExpressionSyntax, int, bool> ContainsDirectiveAccessor =
            ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.AssignmentExpressionSyntax, int, bool>>(WrappedType, "ContainsDirective");

        public static bool ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.AssignmentExpressionSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);

        /// <summary>
        /// Static fields of a generic class exist once per closed type, so
        /// FirstAncestorOrSelf&lt;BlockSyntax, int&gt; and FirstAncestorOrSelf&lt;BlockSyntax,
        /// string&gt; each build and keep their own delegate.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            /// <summary>
            /// If CreateMethod throws here, only this type-argument pair fails, raising
            /// TypeInitializationException on each call, while the non-generic members keep
            /// working.
            /// </summary>
            public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.AssignmentExpressionSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>
                FirstAncestorOrSelfAccessor = ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.AssignmentExpressionSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(
                    AssignmentExpressionSyntaxShimExtensions.WrappedType,
                    "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }

        public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.AssignmentExpressionSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
            where TNode : SyntaxNode =>
                FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.AssignmentExpressionSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor =
            ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.AssignmentExpressionSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

        public static bool IsIncrementallyIdenticalTo(this Microsoft.CodeAnalysis.CSharp.Syntax.AssignmentExpressionSyntax wrappedInstance, SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
    }
}
