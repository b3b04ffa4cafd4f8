/*
 * Makes members of StackAllocArrayCreationExpressionSyntax callable through delegates that
 * AccessorFactory builds from the wrapped type and a member name: one property reader and five
 * methods. The non-generic delegates sit in static readonly fields and are created together when
 * the class is initialized. FirstAncestorOrSelf instead draws its delegate from a nested generic
 * holder keyed by its two type arguments. Each public member only forwards its arguments, in
 * order, to the matching delegate and returns that delegate's result, so anything the delegate
 * throws reaches the caller as is.
 */
using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    public static class StackAllocArrayCreationExpressionSyntaxShimExtensions
    {
        /// <summary>
        /// This field must stay above the fields that read it because static initializers run from
        /// top to bottom. If it were placed lower, AccessorFactory would receive a null type.
        /// </summary>
        private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.StackAllocArrayCreationExpressionSyntax);

        /// <summary>
        /// This accessor is built with CreateProperty rather than CreateMethod and is keyed by the
        /// property name "Initializer". The get_Initializer wrapper is the only code that calls it.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.StackAllocArrayCreationExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.InitializerExpressionSyntax> InitializerAccessor =
            AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.CSharp.Syntax.StackAllocArrayCreationExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.InitializerExpressionSyntax>>(WrappedType, "Initializer");

        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.StackAllocArrayCreationExpressionSyntax, int, bool> ContainsDirectiveAccessor =
            AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.StackAllocArrayCreationExpressionSyntax, int, bool>>(WrappedType, "ContainsDirective");
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.StackAllocArrayCreationExpressionSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor =
            AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.StackAllocArrayCreationExpressionSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");
        /// <summary>
        /// The delegate's parameters after the instance are the keyword token, the TypeSyntax and
        /// the InitializerExpressionSyntax. The Update wrapper below has to pass its three values
        /// in exactly this order.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.StackAllocArrayCreationExpressionSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.InitializerExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.StackAllocArrayCreationExpressionSyntax> UpdateAccessor_Overload2 =
            AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.StackAllocArrayCreationExpressionSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.InitializerExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.StackAllocArrayCreationExpressionSyntax>>(WrappedType, "Update");
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.StackAllocArrayCreationExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.InitializerExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.StackAllocArrayCreationExpressionSyntax> WithInitializerAccessor =
            AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.StackAllocArrayCreationExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.InitializerExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.StackAllocArrayCreationExpressionSyntax>>(WrappedType, "WithInitializer");

        /// <summary>
        /// This method has no this modifier, so it is not an extension method. Call it as
        /// StackAllocArrayCreationExpressionSyntaxShimExtensions.get_Initializer(node).
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.InitializerExpressionSyntax get_Initializer(Microsoft.CodeAnalysis.CSharp.Syntax.StackAllocArrayCreationExpressionSyntax wrappedInstance) =>
            InitializerAccessor(wrappedInstance);
        public static bool ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.StackAllocArrayCreationExpressionSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);
        /// <summary>
        /// The predicate receives the supplied argument as its second parameter. ascendOutOfTrivia
        /// is handed through untouched, and the result is whatever TNode the stored delegate
        /// returns.
        /// </summary>
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.StackAllocArrayCreationExpressionSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
            where TNode : Microsoft.CodeAnalysis.SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        public static bool IsIncrementallyIdenticalTo(this Microsoft.CodeAnalysis.CSharp.Syntax.StackAllocArrayCreationExpressionSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
        /// <summary>
        /// Passes stackAllocKeyword, type and initializer in the order of
        /// UpdateAccessor_Overload2's signature and returns the node that the delegate produces.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.StackAllocArrayCreationExpressionSyntax Update(this Microsoft.CodeAnalysis.CSharp.Syntax.StackAllocArrayCreationExpressionSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxToken stackAllocKeyword, Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax type, Microsoft.CodeAnalysis.CSharp.Syntax.InitializerExpressionSyntax initializer) =>
            UpdateAccessor_Overload2(wrappedInstance, stackAllocKeyword, type, initializer);
        public static Microsoft.CodeAnalysis.CSharp.Syntax.StackAllocArrayCreationExpressionSyntax WithInitializer(this Microsoft.CodeAnalysis.CSharp.Syntax.StackAllocArrayCreationExpressionSyntax wrappedInstance, Microsoft.CodeAnalysis.CSharp.Syntax.InitializerExpressionSyntax initializer) =>
            WithInitializerAccessor(wrappedInstance, initializer);

        /// <summary>
        /// The runtime creates one closed copy of this class for each TNode/TArg pair. Each pair's
        /// delegate is therefore built once when that copy is initialized and is then reused.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            /// <summary>
            /// typeof(TNode) and typeof(TArg) are passed to CreateMethod next to the name, so each
            /// closed pair makes its own request rather than sharing one delegate.
            /// </summary>
            public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.StackAllocArrayCreationExpressionSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor =
                AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.StackAllocArrayCreationExpressionSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }
    }
}
