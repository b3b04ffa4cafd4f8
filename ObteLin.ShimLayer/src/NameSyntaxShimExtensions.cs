using System;
using System.Linq.Expressions;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    /// <summary>
    /// Reflection-backed helpers for NameSyntax members that only some compiler versions have;
    /// every lookup is made once, while this class's static fields are initialized.
    /// </summary>
    public static class NameSyntaxShimExtensions
    {
        /// <summary>
        /// Used by all accessors below, including the generic store, which reads it when each
        /// closed generic type is initialized.
        /// </summary>
        private static readonly Type WrappedType = typeof(NameSyntax);

        // This factory wraps an expression for accessing a property named IsNint on NameSyntax
        private static readonly Func<NameSyntax, bool> IsNintAccessor =
            AccessorFactory.CreateProperty<Func<NameSyntax, Boolean>>(WrappedType, "IsNint");

        // This factory wraps an expression for accessing a property named IsNotNull on NameSyntax
        private static readonly Func<NameSyntax, bool> IsNotNullAccessor =
            AccessorFactory.CreateProperty<Func<NameSyntax, Boolean>>(WrappedType, "IsNotNull");

        // This factory wraps an expression for accessing a property named IsNuint on NameSyntax
        private static readonly Func<NameSyntax, bool> IsNuintAccessor =
            AccessorFactory.CreateProperty<Func<NameSyntax, Boolean>>(WrappedType, "IsNuint");

        // This factory wraps an expression for accessing a property named IsUnmanaged on NameSyntax
        private static readonly Func<NameSyntax, bool> IsUnmanagedAccessor =
            AccessorFactory.CreateProperty<Func<NameSyntax, Boolean>>(WrappedType, "IsUnmanaged");

        // This factory wraps an expression for accessing a method named ContainsDirective on NameSyntax
        private static readonly Func<NameSyntax, Int32, Boolean> ContainsDirectiveAccessor =
            AccessorFactory.CreateMethod<Func<NameSyntax, Int32, Boolean>>(WrappedType, "ContainsDirective", Type.EmptyTypes);

        // Generic accessor store for private static readonly Func<NameSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor_GenericStore`F<TNode, TArg>.FirstAncestorOrSelfAccessor;
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
        {
            /// <summary>
            /// Each closed TNode and TArg pair gets its own static field, so the generic method
            /// lookup and delegate build happen once for each pair, not on every call.
            /// </summary>
            public static readonly Func<NameSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod
            <Func<NameSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>
                (WrappedType, "FirstAncestorOrSelf", new Type[]
                {
                    typeof(TNode),
                    typeof(TArg)
                });
        }

        // This factory wraps an expression for accessing a method named IsIncrementallyIdenticalTo on NameSyntax
        private static readonly Func<NameSyntax, SyntaxNode, Boolean> IsIncrementallyIdenticalToAccessor =
            AccessorFactory.CreateMethod<Func<NameSyntax, SyntaxNode, Boolean>>(WrappedType, "IsIncrementallyIdenticalTo", Type.EmptyTypes);

        /// <summary>
        /// A plain static method, so it is never chosen over a real IsNint property the compiler
        /// may define.
        /// </summary>
        public static bool get_IsNint(NameSyntax wrappedInstance) =>
            IsNintAccessor(wrappedInstance);

        /// <summary>
        /// Same getter pattern: the value comes from the delegate bound to the IsNotNull property
        /// of the loaded compiler.
        /// </summary>
        public static bool get_IsNotNull(NameSyntax wrappedInstance) =>
            IsNotNullAccessor(wrappedInstance);

        /// <summary>
        /// The getter for IsNuint, built the same way as get_IsNint.
        /// </summary>
        public static bool get_IsNuint(NameSyntax wrappedInstance) =>
            IsNuintAccessor(wrappedInstance);

        /// <summary>
        /// The getter for IsUnmanaged, built the same way as the other property getters here.
        /// </summary>
        public static bool get_IsUnmanaged(NameSyntax wrappedInstance) =>
            IsUnmanagedAccessor(wrappedInstance);

        /// <summary>
        /// rawKind is the integer value of a syntax kind, matching the Int32 parameter in the
        /// accessor's delegate type.
        /// </summary>
        public static Boolean ContainsDirective(this NameSyntax wrappedInstance, Int32 rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);

        /// <summary>
        /// Uses the cached delegate for these type arguments; the first call with a new pair
        /// triggers the reflection lookup.
        /// </summary>
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this NameSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        /// <summary>
        /// Forwards directly to the compiler's implementation through the delegate built at type
        /// initialization.
        /// </summary>
        public static Boolean IsIncrementallyIdenticalTo(this NameSyntax wrappedInstance, SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
    }
}
