/*
 * Adds three extension methods to AttributeArgumentListSyntax. Each one only forwards its
 * arguments to a cached delegate that AccessorFactory.CreateMethod built from the wrapped type and
 * a member name. The two non-generic delegates are created once, when the class initializes, and
 * every call shares them. The generic one is created once for each TNode and TArg pair. Results
 * and exceptions come straight from the delegate.
 */
using System;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    public static class AttributeArgumentListSyntaxShimExtensions
    {
        /// <summary>
        /// This field is declared above the accessors because static fields initialize in textual
        /// order. If it were moved below them, it would still be null when their initializers read
        /// it.
        /// </summary>
        private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.AttributeArgumentListSyntax);
        /// <summary>
        /// If CreateMethod throws here, the type initializer fails, and from then on every member
        /// of this class throws TypeInitializationException.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeArgumentListSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeArgumentListSyntax, int, bool>>(WrappedType, "ContainsDirective", Type.EmptyTypes);
        public static bool ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.AttributeArgumentListSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor.Invoke(wrappedInstance, rawKind);

        /// <summary>
        /// Each closed generic instantiation has its own static field, so one delegate per type
        /// pair is built on first use and then reused.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeArgumentListSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeArgumentListSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.AttributeArgumentListSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
            where TNode : Microsoft.CodeAnalysis.SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor.Invoke(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeArgumentListSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor =
            AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeArgumentListSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo", Type.EmptyTypes);
        public static bool IsIncrementallyIdenticalTo(this Microsoft.CodeAnalysis.CSharp.Syntax.AttributeArgumentListSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other)
        {
            return IsIncrementallyIdenticalToAccessor.Invoke(wrappedInstance, other);
        }
    }
}
