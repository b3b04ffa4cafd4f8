/*
 * Exposes members of Roslyn's BasePropertyDeclarationSyntax as static extension methods that call
 * through delegates instead of binding to those members directly. Each delegate is built once by
 * AccessorFactory and stored in a static readonly field. AccessorFactory is given the member name,
 * the delegate type as the expected signature, and a list of generic type arguments. Each public
 * method forwards its receiver and arguments to the matching delegate and returns whatever that
 * delegate returns. FirstAncestorOrSelf is generic, so it cannot share a single field; its
 * delegate is cached in a nested generic class keyed by its type arguments.
 */
#pragma warning disable S101
#pragma warning disable S1944
#pragma warning disable S2368
#pragma warning disable S2674
#pragma warning disable S3011
#pragma warning disable S3400
#pragma warning disable S4005
#pragma warning disable S4040
#pragma warning disable S4457

using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    /// <summary>
    /// Every accessor is a static field initializer, so all of them are built when this class is
    /// initialized. If any one of the CreateMethod calls throws, the type initializer fails. From
    /// then on, every method of this class throws TypeInitializationException, not only the method
    /// whose lookup failed.
    /// </summary>
    public static class BasePropertyDeclarationSyntaxShimExtensions
    {
        /// <summary>
        /// The type that every accessor in this class is looked up on. Each delegate takes an
        /// instance of it as its first parameter, and that is how the extension receiver reaches
        /// the bound member.
        /// </summary>
        private static readonly Type WrappedType = typeof(BasePropertyDeclarationSyntax);

        /// <summary>
        /// Type.EmptyTypes means no generic type arguments are supplied. The delegate type
        /// describes the expected shape: the receiver, then the item array, returning the same base
        /// type.
        /// </summary>
        private static readonly Func<BasePropertyDeclarationSyntax, AccessorDeclarationSyntax[], BasePropertyDeclarationSyntax> AddAccessorListAccessorsAccessor =
            AccessorFactory.CreateMethod<Func<BasePropertyDeclarationSyntax, AccessorDeclarationSyntax[], BasePropertyDeclarationSyntax>>(WrappedType, "AddAccessorListAccessors", Type.EmptyTypes);
        /// <summary>
        /// The params array is passed over unchanged. A call with no items passes an empty array,
        /// and a call given a null array passes null; what happens then is up to the bound member.
        /// </summary>
        public static BasePropertyDeclarationSyntax AddAccessorListAccessors(this BasePropertyDeclarationSyntax wrappedInstance, params AccessorDeclarationSyntax[] items) =>
            AddAccessorListAccessorsAccessor(wrappedInstance, items);

        private static readonly Func<BasePropertyDeclarationSyntax, AttributeListSyntax[], BasePropertyDeclarationSyntax> AddAttributeListsAccessor =
            AccessorFactory.CreateMethod<Func<BasePropertyDeclarationSyntax, AttributeListSyntax[], BasePropertyDeclarationSyntax>>(WrappedType, "AddAttributeLists", Type.EmptyTypes);
        public static BasePropertyDeclarationSyntax AddAttributeLists(this BasePropertyDeclarationSyntax wrappedInstance, params AttributeListSyntax[] items) =>
            AddAttributeListsAccessor(wrappedInstance, items);

        private static readonly Func<BasePropertyDeclarationSyntax, SyntaxToken[], BasePropertyDeclarationSyntax> AddModifiersAccessor =
            AccessorFactory.CreateMethod<Func<BasePropertyDeclarationSyntax, SyntaxToken[], BasePropertyDeclarationSyntax>>(WrappedType, "AddModifiers", Type.EmptyTypes);
        public static BasePropertyDeclarationSyntax AddModifiers(this BasePropertyDeclarationSyntax wrappedInstance, params SyntaxToken[] items) =>
            AddModifiersAccessor(wrappedInstance, items);

        /// <summary>
        /// rawKind is forwarded as a plain int, with no conversion or range check in this layer.
        /// </summary>
        private static readonly Func<BasePropertyDeclarationSyntax, int, bool> ContainsDirectiveAccessor =
            AccessorFactory.CreateMethod<Func<BasePropertyDeclarationSyntax, int, bool>>(WrappedType, "ContainsDirective", Type.EmptyTypes);
        public static bool ContainsDirective(this BasePropertyDeclarationSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);

        /// <summary>
        /// Static fields of a generic class are separate for each closed type. For example,
        /// &lt;ClassDeclarationSyntax, string&gt; and &lt;MethodDeclarationSyntax, int&gt; each
        /// build and keep their own delegate. For each pair, TNode and TArg are the generic
        /// arguments handed to AccessorFactory.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : global::Microsoft.CodeAnalysis.SyntaxNode
        {
            /// <summary>
            /// The delegate parameters mirror the wrapper's in the same order: receiver, predicate,
            /// argument, ascendOutOfTrivia, returning TNode.
            /// </summary>
            public static readonly Func<BasePropertyDeclarationSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor =
                AccessorFactory.CreateMethod<Func<BasePropertyDeclarationSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", new []{typeof(TNode), typeof(TArg)});
        }
        /// <summary>
        /// The first call with a new TNode/TArg pair initializes that pair's store and builds its
        /// delegate. Later calls with the same pair reuse the cached delegate.
        /// </summary>
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this BasePropertyDeclarationSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
            where TNode : global::Microsoft.CodeAnalysis.SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        /// <summary>
        /// other is forwarded as given; this layer adds no null check of its own.
        /// </summary>
        private static readonly Func<BasePropertyDeclarationSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor =
            AccessorFactory.CreateMethod<Func<BasePropertyDeclarationSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo", Type.EmptyTypes);
        public static bool IsIncrementallyIdenticalTo(this BasePropertyDeclarationSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);

        private static readonly Func<BasePropertyDeclarationSyntax, AccessorListSyntax, BasePropertyDeclarationSyntax> WithAccessorListAccessor =
            AccessorFactory.CreateMethod<Func<BasePropertyDeclarationSyntax, AccessorListSyntax, BasePropertyDeclarationSyntax>>(WrappedType, "WithAccessorList", Type.EmptyTypes);
        /// <summary>
        /// accessorList is nullable here, and a null value is passed through to the bound member
        /// unchanged.
        /// </summary>
        public static BasePropertyDeclarationSyntax WithAccessorList(this BasePropertyDeclarationSyntax wrappedInstance, AccessorListSyntax? accessorList) =>
            WithAccessorListAccessor(wrappedInstance, accessorList);

        /// <summary>
        /// Takes the whole replacement collection as a SyntaxList, whereas AddAttributeLists takes
        /// individual items as a params array.
        /// </summary>
        private static readonly Func<BasePropertyDeclarationSyntax, SyntaxList<AttributeListSyntax>, BasePropertyDeclarationSyntax> WithAttributeListsAccessor =
            AccessorFactory.CreateMethod<Func<BasePropertyDeclarationSyntax, SyntaxList<AttributeListSyntax>, BasePropertyDeclarationSyntax>>(WrappedType, "WithAttributeLists", Type.EmptyTypes);
        public static BasePropertyDeclarationSyntax WithAttributeLists(this BasePropertyDeclarationSyntax wrappedInstance, SyntaxList<AttributeListSyntax> attributeLists) =>
            WithAttributeListsAccessor(wrappedInstance, attributeLists);

        private static readonly Func<BasePropertyDeclarationSyntax, ExplicitInterfaceSpecifierSyntax, BasePropertyDeclarationSyntax> WithExplicitInterfaceSpecifierAccessor =
            AccessorFactory.CreateMethod<Func<BasePropertyDeclarationSyntax, ExplicitInterfaceSpecifierSyntax, BasePropertyDeclarationSyntax>>(WrappedType, "WithExplicitInterfaceSpecifier", Type.EmptyTypes);
        /// <summary>
        /// A null explicitInterfaceSpecifier is forwarded as is, in the same way as accessorList in
        /// WithAccessorList.
        /// </summary>
        public static BasePropertyDeclarationSyntax WithExplicitInterfaceSpecifier(this BasePropertyDeclarationSyntax wrappedInstance, ExplicitInterfaceSpecifierSyntax? explicitInterfaceSpecifier) =>
            WithExplicitInterfaceSpecifierAccessor(wrappedInstance, explicitInterfaceSpecifier);

        /// <summary>
        /// Takes a complete SyntaxTokenList rather than the params SyntaxToken array used by
        /// AddModifiers.
        /// </summary>
        private static readonly Func<BasePropertyDeclarationSyntax, SyntaxTokenList, BasePropertyDeclarationSyntax> WithModifiersAccessor =
            AccessorFactory.CreateMethod<Func<BasePropertyDeclarationSyntax, SyntaxTokenList, BasePropertyDeclarationSyntax>>(WrappedType, "WithModifiers", Type.EmptyTypes);
        public static BasePropertyDeclarationSyntax WithModifiers(this BasePropertyDeclarationSyntax wrappedInstance, SyntaxTokenList modifiers) =>
            WithModifiersAccessor(wrappedInstance, modifiers);

        private static readonly Func<BasePropertyDeclarationSyntax, TypeSyntax, BasePropertyDeclarationSyntax> WithTypeAccessor =
            AccessorFactory.CreateMethod<Func<BasePropertyDeclarationSyntax, TypeSyntax, BasePropertyDeclarationSyntax>>(WrappedType, "WithType", Type.EmptyTypes);
        /// <summary>
        /// type is forwarded unchanged; the result is whatever node the bound WithType returns.
        /// </summary>
        public static BasePropertyDeclarationSyntax WithType(this BasePropertyDeclarationSyntax wrappedInstance, TypeSyntax type) =>
            WithTypeAccessor(wrappedInstance, type);
    }
}
