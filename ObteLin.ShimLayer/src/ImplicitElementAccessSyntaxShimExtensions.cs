/*
 * Supplies three extension methods on ImplicitElementAccessSyntax that hold no logic of their own.
 * Each forwards its arguments to a delegate bound by ShimLayer.Common.AccessorFactory.CreateMethod
 * from the wrapped type and a method name. The non-generic delegates are created once in static
 * readonly fields, and the generic member's delegate is created once per type-argument pair.
 */
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using System;
using System.Collections.Immutable;

namespace ObteLin.ShimLayer
{
    public static class ImplicitElementAccessSyntaxShimExtensions
    {
        private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.ImplicitElementAccessSyntax);

        /// <summary>
        /// The delegate takes the instance as its first parameter, so the extension method can pass
        /// wrappedInstance and rawKind straight through.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.ImplicitElementAccessSyntax, int, bool> ContainsDirectiveAccessor =
            ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.ImplicitElementAccessSyntax, int, bool>>(WrappedType, "ContainsDirective");

        public static bool ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.ImplicitElementAccessSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);

        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            /// <summary>
            /// Besides the name, typeof(TNode) and typeof(TArg) are passed so that CreateMethod
            /// receives the closed type arguments for this holder.
            /// </summary>
            public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.ImplicitElementAccessSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>
                FirstAncestorOrSelfAccessor = ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.ImplicitElementAccessSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(
                    ImplicitElementAccessSyntaxShimExtensions.WrappedType,
                    "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }

        public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.ImplicitElementAccessSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
            where TNode : SyntaxNode =>
                FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.ImplicitElementAccessSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor =
            ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.ImplicitElementAccessSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

        /// <summary>
        /// Nothing is checked here; whatever the bound delegate returns or throws reaches the
        /// caller unchanged.
        /// </summary>
        public static bool IsIncrementallyIdenticalTo(this Microsoft.CodeAnalysis.CSharp.Syntax.ImplicitElementAccessSyntax wrappedInstance, SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
    }
}
