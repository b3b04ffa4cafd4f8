using System;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    public static class PointerTypeSyntaxShimExtensions
    {
        private static readonly Type WrappedType = typeof(PointerTypeSyntax);
        private static readonly Func<PointerTypeSyntax, bool> IsNintAccessor = AccessorFactory.CreateProperty<Func<PointerTypeSyntax, bool>>(WrappedType, "IsNint");
        private static readonly Func<PointerTypeSyntax, bool> IsNotNullAccessor = AccessorFactory.CreateProperty<Func<PointerTypeSyntax, bool>>(WrappedType, "IsNotNull");
        private static readonly Func<PointerTypeSyntax, bool> IsNuintAccessor = AccessorFactory.CreateProperty<Func<PointerTypeSyntax, bool>>(WrappedType, "IsNuint");
        private static readonly Func<PointerTypeSyntax, bool> IsUnmanagedAccessor = AccessorFactory.CreateProperty<Func<PointerTypeSyntax, bool>>(WrappedType, "IsUnmanaged");
        private static readonly Func<PointerTypeSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<PointerTypeSyntax, int, bool>>(WrappedType, "ContainsDirective");
        private static readonly Func<PointerTypeSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<PointerTypeSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

        extension(PointerTypeSyntax wrappedInstance)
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

        public static bool ContainsDirective(this PointerTypeSyntax wrappedInstance, int rawKind)
        {
            return ContainsDirectiveAccessor(wrappedInstance, rawKind);
        }

        public static TNode FirstAncestorOrSelf<TNode, TArg>(this PointerTypeSyntax wrappedInstance,  Func<TNode,TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
            where TNode : SyntaxNode
        {
            return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        }

        public static bool IsIncrementallyIdenticalTo(this PointerTypeSyntax wrappedInstance, SyntaxNode other)
        {
            return IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
        }

        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : SyntaxNode
        {
            public static readonly Func<PointerTypeSyntax, Func<TNode,TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<PointerTypeSyntax, Func<TNode,TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }
    }
}
