using System;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    public static class ArrayTypeSyntaxShimExtensions
    {
        private static readonly Type WrappedType = typeof(ArrayTypeSyntax);
        private static readonly Func<ArrayTypeSyntax, bool> IsNintAccessor = AccessorFactory.CreateProperty<Func<ArrayTypeSyntax, bool>>(WrappedType, "IsNint");
        private static readonly Func<ArrayTypeSyntax, bool> IsNotNullAccessor = AccessorFactory.CreateProperty<Func<ArrayTypeSyntax, bool>>(WrappedType, "IsNotNull");
        private static readonly Func<ArrayTypeSyntax, bool> IsNuintAccessor = AccessorFactory.CreateProperty<Func<ArrayTypeSyntax, bool>>(WrappedType, "IsNuint");
        private static readonly Func<ArrayTypeSyntax, bool> IsUnmanagedAccessor = AccessorFactory.CreateProperty<Func<ArrayTypeSyntax, bool>>(WrappedType, "IsUnmanaged");
        private static readonly Func<ArrayTypeSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<ArrayTypeSyntax, int, bool>>(WrappedType, "ContainsDirective");
        private static readonly Func<ArrayTypeSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<ArrayTypeSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

        extension(ArrayTypeSyntax wrappedInstance)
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

        public static bool ContainsDirective(this ArrayTypeSyntax wrappedInstance, int rawKind)
        {
            return ContainsDirectiveAccessor(wrappedInstance, rawKind);
        }

        public static TNode FirstAncestorOrSelf<TNode, TArg>(this ArrayTypeSyntax wrappedInstance,  Func<TNode,TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
            where TNode : SyntaxNode
        {
            return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        }

        public static bool IsIncrementallyIdenticalTo(this ArrayTypeSyntax wrappedInstance, SyntaxNode other)
        {
            return IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
        }

        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : SyntaxNode
        {
            public static readonly Func<ArrayTypeSyntax, Func<TNode,TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<ArrayTypeSyntax, Func<TNode,TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }
    }
}
