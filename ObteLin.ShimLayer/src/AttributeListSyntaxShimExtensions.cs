/*
 * Exposes ContainsDirective, FirstAncestorOrSelf and IsIncrementallyIdenticalTo as extension
 * methods on AttributeListSyntax. Each call passes through to a delegate that
 * AccessorFactory.CreateMethod produced for this syntax type. Two delegates live in static
 * readonly fields that are filled during type initialization. The generic one sits in a nested
 * static class, so a separate delegate exists for every TNode and TArg combination a caller uses.
 */
using System;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    public static class AttributeListSyntaxShimExtensions
    {
        /// <summary>
        /// The accessor fields depend on this value. Because static initializers run top to bottom,
        /// it has to remain the first field.
        /// </summary>
        private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax);
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax, int, bool>>(WrappedType, "ContainsDirective", Type.EmptyTypes);
        public static bool ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor.Invoke(wrappedInstance, rawKind);

        /// <summary>
        /// Static fields of a generic class are per closed type, so FirstAncestorOrSelf&lt;A, B&gt;
        /// and FirstAncestorOrSelf&lt;A, C&gt; each build and keep their own delegate.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
            where TNode : Microsoft.CodeAnalysis.SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor.Invoke(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor =
            AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo", Type.EmptyTypes);
        /// <summary>
        /// Invokes the cached delegate with the list and other. The comparison itself happens
        /// inside that delegate, not in this method.
        /// </summary>
        public static bool IsIncrementallyIdenticalTo(this Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other)
        {
            return IsIncrementallyIdenticalToAccessor.Invoke(wrappedInstance, other);
        }
    }
}
