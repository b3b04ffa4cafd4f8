/*
 * Forwards members of GenericNameSyntax through delegates that ShimLayer.Common.AccessorFactory
 * supplies for the wrapped type and a member name. The four bool getters read properties looked up
 * by string. ContainsDirective and IsIncrementallyIdenticalTo call method accessors built during
 * static initialization. The generic FirstAncestorOrSelf has its delegate built lazily per TNode
 * and TArg pair.
 */
using System;

using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;

namespace ObteLin.ShimLayer
{
    public static class GenericNameSyntaxShimExtensions
    {
        /// <summary>
        /// Static initializers run top to bottom, so this field has to precede every accessor that
        /// reads it.
        /// </summary>
        private static readonly Type WrappedType = typeof(GenericNameSyntax);
        /// <summary>
        /// These four getters differ only in the property name string, and each returns the
        /// accessor's bool unchanged.
        /// </summary>
        private static readonly Func<GenericNameSyntax, bool> IsNintAccessor = ShimLayer.Common.AccessorFactory.CreateProperty<Func<GenericNameSyntax, bool>>(WrappedType, "IsNint");
        private static readonly Func<GenericNameSyntax, bool> IsNotNullAccessor = ShimLayer.Common.AccessorFactory.CreateProperty<Func<GenericNameSyntax, bool>>(WrappedType, "IsNotNull");
        private static readonly Func<GenericNameSyntax, bool> IsNuintAccessor = ShimLayer.Common.AccessorFactory.CreateProperty<Func<GenericNameSyntax, bool>>(WrappedType, "IsNuint");
        private static readonly Func<GenericNameSyntax, bool> IsUnmanagedAccessor = ShimLayer.Common.AccessorFactory.CreateProperty<Func<GenericNameSyntax, bool>>(WrappedType, "IsUnmanaged");
        private static readonly Func<GenericNameSyntax, int, bool> ContainsDirectiveAccessor = ShimLayer.Common.AccessorFactory.CreateMethod<Func<GenericNameSyntax, int, bool>>(WrappedType, nameof(ContainsDirective));
        private static readonly Func<GenericNameSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = ShimLayer.Common.AccessorFactory.CreateMethod<Func<GenericNameSyntax, SyntaxNode, bool>>(WrappedType, nameof(IsIncrementallyIdenticalTo));
        /// <summary>
        /// The nested class's field is initialized the first time a given type-argument pair is
        /// used, not when the outer class loads.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
        {
            public static readonly Func<GenericNameSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = ShimLayer.Common.AccessorFactory.CreateMethod<Func<GenericNameSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(GenericNameSyntaxShimExtensions.WrappedType, nameof(FirstAncestorOrSelf), new[] { typeof(TNode), typeof(TArg) });
        }

        /// <summary>
        /// These getters take the node as a plain argument rather than through this, so they are
        /// called as static methods.
        /// </summary>
        public static bool get_IsNint(GenericNameSyntax wrappedInstance) =>
            IsNintAccessor(wrappedInstance);

        public static bool get_IsNotNull(GenericNameSyntax wrappedInstance) =>
            IsNotNullAccessor(wrappedInstance);

        public static bool get_IsNuint(GenericNameSyntax wrappedInstance) =>
            IsNuintAccessor(wrappedInstance);

        public static bool get_IsUnmanaged(GenericNameSyntax wrappedInstance) =>
            IsUnmanagedAccessor(wrappedInstance);

        public static bool ContainsDirective(this GenericNameSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);

        public static TNode FirstAncestorOrSelf<TNode, TArg>(this GenericNameSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia = true) where TNode : SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        /// <summary>
        /// The nullable other is passed on as-is.
        /// </summary>
        public static bool IsIncrementallyIdenticalTo(this GenericNameSyntax wrappedInstance, SyntaxNode? other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
    }
}
