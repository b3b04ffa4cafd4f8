/*
 * Exposes members of ConversionOperatorMemberCrefSyntax through static methods that each forward
 * to a stored delegate instead of calling the member directly. Each delegate is requested once
 * from Common.AccessorFactory, given the wrapped type, a member name and, for methods, an array of
 * generic type arguments, and is kept in a static readonly field. The property reader is a plain
 * static method named after the getter, while the other members are extension methods on the node,
 * so callers can write them as instance calls.
 */
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using System;

namespace ObteLin.ShimLayer
{
    public static class ConversionOperatorMemberCrefSyntaxShimExtensions
    {
        /// <summary>
        /// This field is declared before the accessor fields because static field initializers run
        /// in textual order; moving it below them would hand the factory a null type.
        /// </summary>
        private static readonly Type WrappedType = typeof(ConversionOperatorMemberCrefSyntax);

        /// <summary>
        /// A read-only property is fetched with CreateProperty, while every member that takes
        /// arguments goes through CreateMethod.
        /// </summary>
        private static readonly Func<ConversionOperatorMemberCrefSyntax, SyntaxToken> CheckedKeywordAccessor = Common.AccessorFactory.CreateProperty<Func<ConversionOperatorMemberCrefSyntax, SyntaxToken>>(WrappedType, "CheckedKeyword");
        /// <summary>
        /// An empty type-argument array is passed for non-generic members; only the generic
        /// FirstAncestorOrSelf lookup passes type arguments.
        /// </summary>
        private static readonly Func<ConversionOperatorMemberCrefSyntax, Int32, Boolean> ContainsDirectiveAccessor = Common.AccessorFactory.CreateMethod<Func<ConversionOperatorMemberCrefSyntax, Int32, Boolean>>(WrappedType, "ContainsDirective", Array.Empty<Type>());
        private static readonly Func<ConversionOperatorMemberCrefSyntax, SyntaxNode, Boolean> IsIncrementallyIdenticalToAccessor = Common.AccessorFactory.CreateMethod<Func<ConversionOperatorMemberCrefSyntax, SyntaxNode, Boolean>>(WrappedType, "IsIncrementallyIdenticalTo", Array.Empty<Type>());
        private static readonly Func<ConversionOperatorMemberCrefSyntax, SyntaxToken, SyntaxToken, SyntaxToken, TypeSyntax, CrefParameterListSyntax, ConversionOperatorMemberCrefSyntax> UpdateAccessor_Overload2 = Common.AccessorFactory.CreateMethod<Func<ConversionOperatorMemberCrefSyntax, SyntaxToken, SyntaxToken, SyntaxToken, TypeSyntax, CrefParameterListSyntax, ConversionOperatorMemberCrefSyntax>>(WrappedType, "Update", Array.Empty<Type>());
        private static readonly Func<ConversionOperatorMemberCrefSyntax, SyntaxToken, ConversionOperatorMemberCrefSyntax> WithCheckedKeywordAccessor = Common.AccessorFactory.CreateMethod<Func<ConversionOperatorMemberCrefSyntax, SyntaxToken, ConversionOperatorMemberCrefSyntax>>(WrappedType, "WithCheckedKeyword", Array.Empty<Type>());

        /// <summary>
        /// This has no this modifier, so it is not an extension method and is called as
        /// ConversionOperatorMemberCrefSyntaxShimExtensions.get_CheckedKeyword(node).
        /// </summary>
        public static SyntaxToken get_CheckedKeyword(ConversionOperatorMemberCrefSyntax wrappedInstance) =>
            CheckedKeywordAccessor(wrappedInstance);

        public static Boolean ContainsDirective(this ConversionOperatorMemberCrefSyntax wrappedInstance, Int32 rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);

        /// <summary>
        /// A generic nested class gives each TNode and TArg pair its own static field, created on
        /// first use of that pair and reused afterwards, so the delegate for a given combination is
        /// requested only once.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
        {
            /// <summary>
            /// The type array carries the closed type arguments, for example
            /// typeof(ClassDeclarationSyntax) and typeof(String) when the method is called with
            /// those type arguments.
            /// </summary>
            public readonly static Func<ConversionOperatorMemberCrefSyntax, Func<TNode, TArg, Boolean>, TArg, Boolean, TNode> FirstAncestorOrSelfAccessor = Common.AccessorFactory.CreateMethod<Func<ConversionOperatorMemberCrefSyntax, Func<TNode, TArg, Boolean>, TArg, Boolean, TNode>>(WrappedType, "FirstAncestorOrSelf", new Type[] { typeof(TNode), typeof(TArg) });
        }

        public static TNode FirstAncestorOrSelf<TNode, TArg>(this ConversionOperatorMemberCrefSyntax wrappedInstance, Func<TNode, TArg, Boolean> predicate, TArg argument, Boolean ascendOutOfTrivia)
            where TNode : SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        public static Boolean IsIncrementallyIdenticalTo(this ConversionOperatorMemberCrefSyntax wrappedInstance, SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);

        /// <summary>
        /// Arguments are forwarded in the delegate's parameter order: the three keyword tokens
        /// first, then the type and the parameter list. Swapping two SyntaxToken arguments still
        /// compiles, so the order has to be checked by hand.
        /// </summary>
        public static ConversionOperatorMemberCrefSyntax Update(this ConversionOperatorMemberCrefSyntax wrappedInstance, SyntaxToken implicitOrExplicitKeyword, SyntaxToken operatorKeyword, SyntaxToken checkedKeyword, TypeSyntax type, CrefParameterListSyntax parameters) =>
            UpdateAccessor_Overload2(wrappedInstance, implicitOrExplicitKeyword, operatorKeyword, checkedKeyword, type, parameters);

        public static ConversionOperatorMemberCrefSyntax WithCheckedKeyword(this ConversionOperatorMemberCrefSyntax wrappedInstance, SyntaxToken checkedKeyword) =>
            WithCheckedKeywordAccessor(wrappedInstance, checkedKeyword);
    }
}
