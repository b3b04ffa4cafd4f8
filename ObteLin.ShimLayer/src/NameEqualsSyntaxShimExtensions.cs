/*
 * Wraps three NameEqualsSyntax members as extension methods that invoke delegates obtained by name
 * from AccessorFactory.CreateMethod. The non-generic accessors are created eagerly in the static
 * initializer and shared across calls. The generic FirstAncestorOrSelf accessor is created lazily,
 * once per TNode and TArg pair, in a nested holder class. No checking or conversion happens
 * between caller and delegate.
 */
using System;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    public static class NameEqualsSyntaxShimExtensions
    {
        /// <summary>
        /// Initializers run in declaration order, so this must precede the fields that pass it to
        /// CreateMethod.
        /// </summary>
        private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.NameEqualsSyntax);
        /// <summary>
        /// A failure while creating this delegate aborts type initialization, leaving every method
        /// here throwing TypeInitializationException.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.NameEqualsSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.NameEqualsSyntax, int, bool>>(WrappedType, "ContainsDirective", Type.EmptyTypes);
        public static bool ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.NameEqualsSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor.Invoke(wrappedInstance, rawKind);

        /// <summary>
        /// This holder is first touched by a FirstAncestorOrSelf call, and only then is its
        /// delegate made for that exact pair of type arguments. A failure here is confined to that
        /// pair.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.NameEqualsSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.NameEqualsSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.NameEqualsSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
            where TNode : Microsoft.CodeAnalysis.SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor.Invoke(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.NameEqualsSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor =
            AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.NameEqualsSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo", Type.EmptyTypes);
        public static bool IsIncrementallyIdenticalTo(this Microsoft.CodeAnalysis.CSharp.Syntax.NameEqualsSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other)
        {
            return IsIncrementallyIdenticalToAccessor.Invoke(wrappedInstance, other);
        }
    }
}
