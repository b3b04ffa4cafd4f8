using System;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    public static class PredefinedTypeSyntaxShimExtensions
    {
        private static readonly Type WrappedType = typeof(PredefinedTypeSyntax);
        private static readonly Func<PredefinedTypeSyntax, bool> IsNintAccessor = AccessorFactory.CreateProperty<Func<PredefinedTypeSyntax, bool>>(WrappedType, "IsNint");
        private static readonly Func<PredefinedTypeSyntax, bool> IsNotNullAccessor = AccessorFactory.CreateProperty<Func<PredefinedTypeSyntax, bool>>(WrappedType, "IsNotNull");
        private static readonly Func<PredefinedTypeSyntax, bool> IsNuintAccessor = AccessorFactory.CreateProperty<Func<PredefinedTypeSyntax, bool>>(WrappedType, "IsNuint");
        private static readonly Func<PredefinedTypeSyntax, bool> IsUnmanagedAccessor = AccessorFactory.CreateProperty<Func<PredefinedTypeSyntax, bool>>(WrappedType, "IsUnmanaged");
        private static readonly Func<PredefinedTypeSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<PredefinedTypeSyntax, int, bool>>(WrappedType, "ContainsDirective");
        private static readonly Func<PredefinedTypeSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<PredefinedTypeSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

        extension(PredefinedTypeSyntax wrappedInstance)
        {
            public bool IsNint
            {
                get { return IsNintAccessor(wrappedInstance); }
            }

            public bool IsNotNull
            {
                get { return IsNotNullAccessor(wrappedInstance); }
            }

            public bool IsNuint
            {
                get { return IsNuintAccessor(wrappedInstance); }
            }

            public bool IsUnmanaged
            {
                get { return IsUnmanagedAccessor(wrappedInstance); }
            }
        }

        public static bool ContainsDirective(this PredefinedTypeSyntax wrappedInstance, int rawKind)
        {
            return ContainsDirectiveAccessor(wrappedInstance, rawKind);
        }

        public static TNode FirstAncestorOrSelf<TNode, TArg>(this PredefinedTypeSyntax wrappedInstance,  Func<TNode,TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
            where TNode : SyntaxNode
        {
            return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        }

        public static bool IsIncrementallyIdenticalTo(this PredefinedTypeSyntax wrappedInstance, SyntaxNode other)
        {
            return IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
        }

        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : SyntaxNode
        {
            public static readonly Func<PredefinedTypeSyntax, Func<TNode,TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<PredefinedTypeSyntax, Func<TNode,TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }
    }
}
