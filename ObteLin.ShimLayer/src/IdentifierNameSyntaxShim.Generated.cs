/*
 * Exposes members of IdentifierNameSyntax through delegates that AccessorFactory builds from the
 * type and each member's name, cached in static readonly fields. The four boolean getters IsNint,
 * IsNotNull, IsNuint and IsUnmanaged are plain static methods taking the node, while
 * ContainsDirective, FirstAncestorOrSelf and IsIncrementallyIdenticalTo are extension methods.
 * Every wrapper forwards its arguments and returns the delegate's result unchanged. The
 * non-generic delegates are created during type initialization, before first use. The generic
 * delegate is created separately for each type-argument pair on first use.
 */
namespace ObteLin.ShimLayer
{
    using System;
    using Microsoft.CodeAnalysis;
    using Microsoft.CodeAnalysis.CSharp;
    using Microsoft.CodeAnalysis.CSharp.Syntax;

    using ObteLin.ShimLayer.Common;

    public static class IdentifierNameSyntaxShimExtensions
    {
        /// <summary>
        /// Must stay above the accessor fields, since their initializers read it in textual order.
        /// </summary>
        private static readonly Type WrappedType = typeof(IdentifierNameSyntax);

        #region Properties

        /// <summary>
        /// The property is looked up by this literal name; the four property fields differ only in
        /// that string.
        /// </summary>
        private static readonly Func<IdentifierNameSyntax, bool> IsNintAccessor =
            AccessorFactory.CreateProperty<Func<IdentifierNameSyntax, bool>>(WrappedType, "IsNint");

        public static bool get_IsNint(IdentifierNameSyntax wrappedInstance)
        {
            return IsNintAccessor(wrappedInstance);
        }

        private static readonly Func<IdentifierNameSyntax, bool> IsNotNullAccessor =
            AccessorFactory.CreateProperty<Func<IdentifierNameSyntax, bool>>(WrappedType, "IsNotNull");

        public static bool get_IsNotNull(IdentifierNameSyntax wrappedInstance)
        {
            return IsNotNullAccessor(wrappedInstance);
        }

        private static readonly Func<IdentifierNameSyntax, bool> IsNuintAccessor =
            AccessorFactory.CreateProperty<Func<IdentifierNameSyntax, bool>>(WrappedType, "IsNuint");

        public static bool get_IsNuint(IdentifierNameSyntax wrappedInstance)
        {
            return IsNuintAccessor(wrappedInstance);
        }

        private static readonly Func<IdentifierNameSyntax, bool> IsUnmanagedAccessor =
            AccessorFactory.CreateProperty<Func<IdentifierNameSyntax, bool>>(WrappedType, "IsUnmanaged");

        public static bool get_IsUnmanaged(IdentifierNameSyntax wrappedInstance)
        {
            return IsUnmanagedAccessor(wrappedInstance);
        }

        #endregion

        #region Methods

        /// <summary>
        /// The member name comes from nameof on the wrapper below, so renaming the wrapper changes
        /// the lookup; no generic type arguments are given.
        /// </summary>
        private static readonly Func<IdentifierNameSyntax, int, bool> ContainsDirectiveAccessor =
            AccessorFactory.CreateMethod<Func<IdentifierNameSyntax, int, bool>>(WrappedType, nameof(ContainsDirective), Array.Empty<Type>());

        public static bool ContainsDirective(
            this IdentifierNameSyntax wrappedInstance, int rawKind)
        {
            return ContainsDirectiveAccessor(wrappedInstance, rawKind);
        }

        /// <summary>
        /// Holds one delegate per closed TNode/TArg pair, because each closed generic class has its
        /// own static field.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : SyntaxNode
        {
            public static readonly Func<IdentifierNameSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor =
                AccessorFactory.CreateMethod<Func<IdentifierNameSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, nameof(FirstAncestorOrSelf), [typeof(TNode), typeof(TArg)]);
        }

        /// <summary>
        /// The first call with a new pair of type arguments builds that pair's delegate; later
        /// calls reuse it.
        /// </summary>
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this IdentifierNameSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
            where TNode : SyntaxNode
        {
            return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        }

        /// <summary>
        /// other is typed as SyntaxNode, so any node kind can be passed, not only
        /// IdentifierNameSyntax.
        /// </summary>
        private static readonly Func<IdentifierNameSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor =
            AccessorFactory.CreateMethod<Func<IdentifierNameSyntax, SyntaxNode, bool>>(WrappedType, nameof(IsIncrementallyIdenticalTo), Array.Empty<Type>());

        public static bool IsIncrementallyIdenticalTo(
            this IdentifierNameSyntax wrappedInstance, SyntaxNode other)
        {
            return IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
        }

        #endregion

    }
}
