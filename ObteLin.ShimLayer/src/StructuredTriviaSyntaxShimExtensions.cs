/*
 * Wraps three members of StructuredTriviaSyntax as extension methods, each forwarding its
 * arguments in order to a delegate built by AccessorFactory from the wrapped type and a member
 * name. ContainsDirective and IsIncrementallyIdenticalTo use delegates held in static readonly
 * fields that are created when the class is initialized. The generic FirstAncestorOrSelf takes its
 * delegate from a nested generic holder, with one delegate per pair of type arguments.
 */
using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    public static class StructuredTriviaSyntaxShimExtensions
    {
        /// <summary>
        /// This field is declared first because static initializers run in textual order. If it
        /// were moved below the accessor fields, they would pass a null type to AccessorFactory.
        /// </summary>
        private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.StructuredTriviaSyntax);

        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.StructuredTriviaSyntax, int, bool> ContainsDirectiveAccessor =
            AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.StructuredTriviaSyntax, int, bool>>(WrappedType, "ContainsDirective");
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.StructuredTriviaSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor =
            AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.StructuredTriviaSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

        public static bool ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.StructuredTriviaSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.StructuredTriviaSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
            where TNode : Microsoft.CodeAnalysis.SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        public static bool IsIncrementallyIdenticalTo(this Microsoft.CodeAnalysis.CSharp.Syntax.StructuredTriviaSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);

        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            /// <summary>
            /// Static storage here is per closed TNode/TArg pair, so each pair builds its delegate
            /// once, passing typeof(TNode) and typeof(TArg) with the name, and reuses it
            /// afterwards.
            /// </summary>
            public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.StructuredTriviaSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor =
                AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.StructuredTriviaSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }
    }
}
