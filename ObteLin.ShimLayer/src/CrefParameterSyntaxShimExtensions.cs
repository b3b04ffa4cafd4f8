/*
 * Forwards to members of CrefParameterSyntax, including the ref kind and readonly keyword tokens
 * and the methods that read or replace them. The calls go through delegates obtained from
 * Common.AccessorFactory in static field initializers. Each public method invokes its stored
 * delegate with the node and its arguments and returns the result unchanged. Property getters are
 * static helpers that take the node explicitly; the remaining members are extension methods.
 */
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using System;

namespace ObteLin.ShimLayer
{
    public static class CrefParameterSyntaxShimExtensions
    {
        /// <summary>
        /// This field must stay above the accessor fields, since they read it during their own
        /// initialization, and that initialization follows declaration order.
        /// </summary>
        private static readonly Type WrappedType = typeof(CrefParameterSyntax);

        /// <summary>
        /// The two keyword getters share one delegate shape, taking the node and returning a
        /// SyntaxToken. They differ only in the member name passed.
        /// </summary>
        private static readonly Func<CrefParameterSyntax, SyntaxToken> ReadOnlyKeywordAccessor = Common.AccessorFactory.CreateProperty<Func<CrefParameterSyntax, SyntaxToken>>(WrappedType, "ReadOnlyKeyword");
        private static readonly Func<CrefParameterSyntax, SyntaxToken> RefKindKeywordAccessor = Common.AccessorFactory.CreateProperty<Func<CrefParameterSyntax, SyntaxToken>>(WrappedType, "RefKindKeyword");
        private static readonly Func<CrefParameterSyntax, Int32, Boolean> ContainsDirectiveAccessor = Common.AccessorFactory.CreateMethod<Func<CrefParameterSyntax, Int32, Boolean>>(WrappedType, "ContainsDirective", Array.Empty<Type>());
        private static readonly Func<CrefParameterSyntax, SyntaxNode, Boolean> IsIncrementallyIdenticalToAccessor = Common.AccessorFactory.CreateMethod<Func<CrefParameterSyntax, SyntaxNode, Boolean>>(WrappedType, "IsIncrementallyIdenticalTo", Array.Empty<Type>());
        /// <summary>
        /// The delegate type fixes the parameter list as the ref kind token, then the readonly
        /// token, then the type. It is requested by the name Update with no type arguments.
        /// </summary>
        private static readonly Func<CrefParameterSyntax, SyntaxToken, SyntaxToken, TypeSyntax, CrefParameterSyntax> UpdateAccessor_Overload2 = Common.AccessorFactory.CreateMethod<Func<CrefParameterSyntax, SyntaxToken, SyntaxToken, TypeSyntax, CrefParameterSyntax>>(WrappedType, "Update", Array.Empty<Type>());
        private static readonly Func<CrefParameterSyntax, SyntaxToken, CrefParameterSyntax> WithReadOnlyKeywordAccessor = Common.AccessorFactory.CreateMethod<Func<CrefParameterSyntax, SyntaxToken, CrefParameterSyntax>>(WrappedType, "WithReadOnlyKeyword", Array.Empty<Type>());
        private static readonly Func<CrefParameterSyntax, SyntaxToken, CrefParameterSyntax> WithRefKindKeywordAccessor = Common.AccessorFactory.CreateMethod<Func<CrefParameterSyntax, SyntaxToken, CrefParameterSyntax>>(WrappedType, "WithRefKindKeyword", Array.Empty<Type>());

        /// <summary>
        /// Because this lacks the this modifier, it is called as a static method with the node
        /// passed as an argument.
        /// </summary>
        public static SyntaxToken get_ReadOnlyKeyword(CrefParameterSyntax wrappedInstance) =>
            ReadOnlyKeywordAccessor(wrappedInstance);

        public static SyntaxToken get_RefKindKeyword(CrefParameterSyntax wrappedInstance) =>
            RefKindKeywordAccessor(wrappedInstance);

        public static Boolean ContainsDirective(this CrefParameterSyntax wrappedInstance, Int32 rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);

        /// <summary>
        /// Keeps one delegate per closed TNode and TArg pair in a static field of that constructed
        /// class, so repeated calls with the same type arguments reuse it.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
        {
            public readonly static Func<CrefParameterSyntax, Func<TNode, TArg, Boolean>, TArg, Boolean, TNode> FirstAncestorOrSelfAccessor = Common.AccessorFactory.CreateMethod<Func<CrefParameterSyntax, Func<TNode, TArg, Boolean>, TArg, Boolean, TNode>>(WrappedType, "FirstAncestorOrSelf", new Type[] { typeof(TNode), typeof(TArg) });
        }

        public static TNode FirstAncestorOrSelf<TNode, TArg>(this CrefParameterSyntax wrappedInstance, Func<TNode, TArg, Boolean> predicate, TArg argument, Boolean ascendOutOfTrivia)
            where TNode : SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        public static Boolean IsIncrementallyIdenticalTo(this CrefParameterSyntax wrappedInstance, SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);

        /// <summary>
        /// refKindKeyword and readOnlyKeyword are both SyntaxToken, so passing them swapped still
        /// compiles. Keep the ref kind token first, as the delegate expects.
        /// </summary>
        public static CrefParameterSyntax Update(this CrefParameterSyntax wrappedInstance, SyntaxToken refKindKeyword, SyntaxToken readOnlyKeyword, TypeSyntax type) =>
            UpdateAccessor_Overload2(wrappedInstance, refKindKeyword, readOnlyKeyword, type);

        /// <summary>
        /// Roslyn syntax nodes are immutable, so With methods hand back a new node and leave the
        /// receiver as it was; callers must use the returned value.
        /// </summary>
        public static CrefParameterSyntax WithReadOnlyKeyword(this CrefParameterSyntax wrappedInstance, SyntaxToken readOnlyKeyword) =>
            WithReadOnlyKeywordAccessor(wrappedInstance, readOnlyKeyword);

        public static CrefParameterSyntax WithRefKindKeyword(this CrefParameterSyntax wrappedInstance, SyntaxToken refKindKeyword) =>
            WithRefKindKeywordAccessor(wrappedInstance, refKindKeyword);
    }
}
