/*
 * Exposes members of Roslyn's SimpleNameSyntax through delegates that AccessorFactory builds from
 * member names. Static fields hold one delegate per member, and each public method forwards to
 * exactly one of them. The four boolean properties are read through plain static get_ methods,
 * while the remaining members are extension methods. Non-generic delegates are all built during
 * static initialization, and the generic FirstAncestorOrSelf delegate is built once per TNode/TArg
 * pair in a nested class.
 */
using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    /// <summary>
    /// This class provides the shim access to members of
    /// <see cref="Microsoft.CodeAnalysis.CSharp.Syntax.SimpleNameSyntax"/>
    /// for all shim consumers.
    /// </summary>
    public static class SimpleNameSyntaxShimExtensions
    {
        /// <summary>
        /// Must stay above the accessor fields, because static initializers run in textual order
        /// and they read this value.
        /// </summary>
        private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.SimpleNameSyntax);

        /// <summary>
        /// Each of these four boolean accessors reads one named property of the node and returns it
        /// unchanged.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.SimpleNameSyntax, bool> IsNintAccessor
            = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.CSharp.Syntax.SimpleNameSyntax, bool>>(WrappedType, "IsNint");

        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.SimpleNameSyntax, bool> IsNotNullAccessor
            = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.CSharp.Syntax.SimpleNameSyntax, bool>>(WrappedType, "IsNotNull");

        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.SimpleNameSyntax, bool> IsNuintAccessor
            = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.CSharp.Syntax.SimpleNameSyntax, bool>>(WrappedType, "IsNuint");

        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.SimpleNameSyntax, bool> IsUnmanagedAccessor
            = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.CSharp.Syntax.SimpleNameSyntax, bool>>(WrappedType, "IsUnmanaged");

        /// <summary>
        /// Like the other method accessors, this one passes Type.EmptyTypes because the member is
        /// not generic.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.SimpleNameSyntax, int, bool> ContainsDirectiveAccessor
            = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.SimpleNameSyntax, int, bool>>(WrappedType, "ContainsDirective", Type.EmptyTypes);

        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.SimpleNameSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor
            = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.SimpleNameSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo", Type.EmptyTypes);

        /// <summary>
        /// The return type is SimpleNameSyntax, so the result is typed as the base class even when
        /// the node is, say, an IdentifierNameSyntax. A caller that needs the subtype must cast.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.SimpleNameSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.SimpleNameSyntax> WithIdentifierAccessor
            = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.SimpleNameSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.SimpleNameSyntax>>(WrappedType, "WithIdentifier", Type.EmptyTypes);

        /// <summary>
        /// One copy of the field below exists for each TNode/TArg combination, initialized before
        /// that combination is first used.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : SyntaxNode
        {

            /// <summary>
            /// Supplies the generic arguments; for example, FirstAncestorOrSelf&lt;BlockSyntax,
            /// int&gt; passes { typeof(BlockSyntax), typeof(int) }.
            /// </summary>
            public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.SimpleNameSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor
                = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.SimpleNameSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", new Type[] { typeof(TNode), typeof(TArg) });
        }

        /// <summary>
        /// The getters are plain static methods, not extension methods, and each call invokes the
        /// delegate again.
        /// </summary>
        public static bool get_IsNint(Microsoft.CodeAnalysis.CSharp.Syntax.SimpleNameSyntax wrappedInstance)
        {
            return IsNintAccessor(wrappedInstance);
        }

        public static bool get_IsNotNull(Microsoft.CodeAnalysis.CSharp.Syntax.SimpleNameSyntax wrappedInstance)
        {
            return IsNotNullAccessor(wrappedInstance);
        }

        public static bool get_IsNuint(Microsoft.CodeAnalysis.CSharp.Syntax.SimpleNameSyntax wrappedInstance)
        {
            return IsNuintAccessor(wrappedInstance);
        }

        public static bool get_IsUnmanaged(Microsoft.CodeAnalysis.CSharp.Syntax.SimpleNameSyntax wrappedInstance)
        {
            return IsUnmanagedAccessor(wrappedInstance);
        }

        /// <summary>
        /// rawKind is passed through as an int, so a caller holding a SyntaxKind must cast it.
        /// </summary>
        public static bool ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.SimpleNameSyntax wrappedInstance, System.Int32 rawKind)
        {
            return ContainsDirectiveAccessor(wrappedInstance, rawKind);
        }

        /// <summary>
        /// Looks up the delegate for this TNode/TArg pair and calls it; a new pair first runs its
        /// CreateMethod call.
        /// </summary>
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.SimpleNameSyntax wrappedInstance, System.Func<TNode, TArg, bool> predicate, TArg argument, System.Boolean ascendOutOfTrivia)
        where TNode : SyntaxNode
        {
            return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        }

        public static bool IsIncrementallyIdenticalTo(this Microsoft.CodeAnalysis.CSharp.Syntax.SimpleNameSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other)
        {
            return IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
        }

        /// <summary>
        /// Returns a new node, so the caller must keep the return value.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.SimpleNameSyntax WithIdentifier(this Microsoft.CodeAnalysis.CSharp.Syntax.SimpleNameSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxToken identifier)
        {
            return WithIdentifierAccessor(wrappedInstance, identifier);
        }

    }

}
