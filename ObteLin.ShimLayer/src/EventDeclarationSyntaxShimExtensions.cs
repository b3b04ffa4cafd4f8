/*
 * Wraps members of EventDeclarationSyntax, including its SemicolonToken and two Update signatures,
 * behind static and extension methods that invoke delegates built once during static
 * initialization. Each delegate comes from AccessorFactory, given WrappedType, the member name and
 * a delegate type whose first parameter is the event declaration node. The public methods do
 * nothing but pass their arguments through to the matching delegate. The only state is these
 * readonly fields, set before any method here can run.
 */
using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using Microsoft.CodeAnalysis.Text;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    public static class EventDeclarationSyntaxShimExtensions
    {
        /// <summary>
        /// It must come before the accessor fields, since C# evaluates static initializers in
        /// declaration order and each of them reads this type.
        /// </summary>
        private static readonly Type WrappedType = typeof(EventDeclarationSyntax);
        private static readonly Func<EventDeclarationSyntax, SyntaxToken> SemicolonTokenAccessor = AccessorFactory.CreateProperty<Func<EventDeclarationSyntax, SyntaxToken>>(WrappedType, "SemicolonToken");
        private static readonly Func<EventDeclarationSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<EventDeclarationSyntax, int, bool>>(WrappedType, "ContainsDirective");
        /// <summary>
        /// This nested static class gives the generic FirstAncestorOrSelf one delegate per closed
        /// TNode/TArg pair. It also passes typeof(TNode) and typeof(TArg) to the factory next to
        /// the member name.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : SyntaxNode
        {
            public static readonly Func<EventDeclarationSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<EventDeclarationSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }
        private static readonly Func<EventDeclarationSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<EventDeclarationSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");
        /// <summary>
        /// This field and the next both ask for a member named Update, so only their delegate types
        /// tell them apart. This one includes an AccessorListSyntax between identifier and
        /// semicolonToken, while the next has no accessor list.
        /// </summary>
        private static readonly Func<EventDeclarationSyntax, SyntaxList<AttributeListSyntax>, SyntaxTokenList, SyntaxToken, TypeSyntax, ExplicitInterfaceSpecifierSyntax, SyntaxToken, AccessorListSyntax, SyntaxToken, EventDeclarationSyntax> UpdateAccessor_Overload2 = AccessorFactory.CreateMethod<Func<EventDeclarationSyntax, SyntaxList<AttributeListSyntax>, SyntaxTokenList, SyntaxToken, TypeSyntax, ExplicitInterfaceSpecifierSyntax, SyntaxToken, AccessorListSyntax, SyntaxToken, EventDeclarationSyntax>>(WrappedType, "Update");
        private static readonly Func<EventDeclarationSyntax, SyntaxList<AttributeListSyntax>, SyntaxTokenList, SyntaxToken, TypeSyntax, ExplicitInterfaceSpecifierSyntax, SyntaxToken, SyntaxToken, EventDeclarationSyntax> UpdateAccessor_Overload3 = AccessorFactory.CreateMethod<Func<EventDeclarationSyntax, SyntaxList<AttributeListSyntax>, SyntaxTokenList, SyntaxToken, TypeSyntax, ExplicitInterfaceSpecifierSyntax, SyntaxToken, SyntaxToken, EventDeclarationSyntax>>(WrappedType, "Update");
        private static readonly Func<EventDeclarationSyntax, SyntaxToken, EventDeclarationSyntax> WithSemicolonTokenAccessor = AccessorFactory.CreateMethod<Func<EventDeclarationSyntax, SyntaxToken, EventDeclarationSyntax>>(WrappedType, "WithSemicolonToken");
        /// <summary>
        /// This method is not an extension method, because it has no this modifier. It must be
        /// called as EventDeclarationSyntaxShimExtensions.get_SemicolonToken(node).
        /// </summary>
        public static SyntaxToken get_SemicolonToken(EventDeclarationSyntax wrappedInstance) => SemicolonTokenAccessor(wrappedInstance);
        public static bool ContainsDirective(this EventDeclarationSyntax wrappedInstance, int rawKind) => ContainsDirectiveAccessor(wrappedInstance, rawKind);
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this EventDeclarationSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : SyntaxNode => FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        public static bool IsIncrementallyIdenticalTo(this EventDeclarationSyntax wrappedInstance, SyntaxNode other) => IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
        /// <summary>
        /// C# chooses between this overload and the next by the arguments given. Passing an
        /// AccessorListSyntax before the semicolon token selects this one and its delegate.
        /// </summary>
        public static EventDeclarationSyntax Update(this EventDeclarationSyntax wrappedInstance, SyntaxList<AttributeListSyntax> attributeLists, SyntaxTokenList modifiers, SyntaxToken eventKeyword, TypeSyntax type, ExplicitInterfaceSpecifierSyntax explicitInterfaceSpecifier, SyntaxToken identifier, AccessorListSyntax accessorList, SyntaxToken semicolonToken) => UpdateAccessor_Overload2(wrappedInstance, attributeLists, modifiers, eventKeyword, type, explicitInterfaceSpecifier, identifier, accessorList, semicolonToken);
        /// <summary>
        /// This overload is for calls without an accessor list. Its seven arguments after the node
        /// reach the delegate in the same order.
        /// </summary>
        public static EventDeclarationSyntax Update(this EventDeclarationSyntax wrappedInstance, SyntaxList<AttributeListSyntax> attributeLists, SyntaxTokenList modifiers, SyntaxToken eventKeyword, TypeSyntax type, ExplicitInterfaceSpecifierSyntax explicitInterfaceSpecifier, SyntaxToken identifier, SyntaxToken semicolonToken) => UpdateAccessor_Overload3(wrappedInstance, attributeLists, modifiers, eventKeyword, type, explicitInterfaceSpecifier, identifier, semicolonToken);
        /// <summary>
        /// The returned declaration comes straight from the delegate, and the token passes through
        /// unchanged.
        /// </summary>
        public static EventDeclarationSyntax WithSemicolonToken(this EventDeclarationSyntax wrappedInstance, SyntaxToken semicolonToken) => WithSemicolonTokenAccessor(wrappedInstance, semicolonToken);
    }
}
