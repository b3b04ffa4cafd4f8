/*
 * Gives callers members of Roslyn's OperatorDeclarationSyntax by calling them through delegates
 * instead of binding to them directly in compiled code. Each delegate is built once by
 * AccessorFactory from the wrapped type and a member name, and is stored in a static readonly
 * field. Each public method only forwards its arguments to the matching delegate and returns what
 * it returns, adding no checks or logic of its own. The generic FirstAncestorOrSelf cannot share
 * one field, so a nested generic class holds a separate delegate for each pair of type arguments.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    /// <summary>
    /// Stateless apart from the cached delegates, which are only read after type initialization, so
    /// every method here can be called from any thread without extra locking.
    /// </summary>
    public static class OperatorDeclarationSyntaxShimExtensions
    {
        /// <summary>
        /// Must stay the first static field, because static initializers run in textual order and
        /// every accessor below reads WrappedType while it is being built; moved lower, the
        /// accessors would receive null.
        /// </summary>
        private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.OperatorDeclarationSyntax);
        /// <summary>
        /// Property accessors take only the node and return the property value, so the delegate
        /// type has a single input parameter.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.OperatorDeclarationSyntax, Microsoft.CodeAnalysis.SyntaxToken> CheckedKeywordAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.CSharp.Syntax.OperatorDeclarationSyntax, Microsoft.CodeAnalysis.SyntaxToken>>(WrappedType, "CheckedKeyword");
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.OperatorDeclarationSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ExplicitInterfaceSpecifierSyntax> ExplicitInterfaceSpecifierAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.CSharp.Syntax.OperatorDeclarationSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ExplicitInterfaceSpecifierSyntax>>(WrappedType, "ExplicitInterfaceSpecifier");
        /// <summary>
        /// The delegate takes a plain array, matching the params array of the public wrapper that
        /// forwards it unchanged.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.OperatorDeclarationSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[], Microsoft.CodeAnalysis.CSharp.Syntax.OperatorDeclarationSyntax> AddBodyAttributeListsAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.OperatorDeclarationSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[], Microsoft.CodeAnalysis.CSharp.Syntax.OperatorDeclarationSyntax>>(WrappedType, "AddBodyAttributeLists");
        /// <summary>
        /// The int is passed through as given, so callers supply a raw syntax kind value, not a
        /// SyntaxKind enum.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.OperatorDeclarationSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.OperatorDeclarationSyntax, int, bool>>(WrappedType, "ContainsDirective");
        /// <summary>
        /// Every accessor shares the same pattern: the Func type parameters list the instance
        /// first, then the method arguments in order, then the return type last.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.OperatorDeclarationSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.OperatorDeclarationSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");
        /// <summary>
        /// The overload without a checked keyword: ten arguments after the instance, ending with
        /// semicolonToken.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.OperatorDeclarationSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, Microsoft.CodeAnalysis.SyntaxTokenList, Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ExplicitInterfaceSpecifierSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.BlockSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ArrowExpressionClauseSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.OperatorDeclarationSyntax> UpdateAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.OperatorDeclarationSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, Microsoft.CodeAnalysis.SyntaxTokenList, Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ExplicitInterfaceSpecifierSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.BlockSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ArrowExpressionClauseSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.OperatorDeclarationSyntax>>(WrappedType, "Update");
        /// <summary>
        /// Looked up by the same name "Update" as UpdateAccessor, so only the delegate's parameter
        /// list tells them apart: this one has an extra SyntaxToken for checkedKeyword between
        /// operatorKeyword and operatorToken, eleven arguments in all.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.OperatorDeclarationSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, Microsoft.CodeAnalysis.SyntaxTokenList, Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ExplicitInterfaceSpecifierSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.BlockSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ArrowExpressionClauseSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.OperatorDeclarationSyntax> UpdateAccessor_Overload2 = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.OperatorDeclarationSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, Microsoft.CodeAnalysis.SyntaxTokenList, Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ExplicitInterfaceSpecifierSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.BlockSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ArrowExpressionClauseSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.OperatorDeclarationSyntax>>(WrappedType, "Update");
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.OperatorDeclarationSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.OperatorDeclarationSyntax> WithCheckedKeywordAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.OperatorDeclarationSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.OperatorDeclarationSyntax>>(WrappedType, "WithCheckedKeyword");
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.OperatorDeclarationSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ExplicitInterfaceSpecifierSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.OperatorDeclarationSyntax> WithExplicitInterfaceSpecifierAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.OperatorDeclarationSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ExplicitInterfaceSpecifierSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.OperatorDeclarationSyntax>>(WrappedType, "WithExplicitInterfaceSpecifier");
        /// <summary>
        /// Not an extension method, since it lacks this, so callers must call it as
        /// OperatorDeclarationSyntaxShimExtensions.get_CheckedKeyword(node). SyntaxToken is a
        /// struct, so the result is never null.
        /// </summary>
        public static Microsoft.CodeAnalysis.SyntaxToken get_CheckedKeyword(Microsoft.CodeAnalysis.CSharp.Syntax.OperatorDeclarationSyntax wrappedInstance)
        {
            return CheckedKeywordAccessor(wrappedInstance);
        }

        public static Microsoft.CodeAnalysis.CSharp.Syntax.ExplicitInterfaceSpecifierSyntax get_ExplicitInterfaceSpecifier(Microsoft.CodeAnalysis.CSharp.Syntax.OperatorDeclarationSyntax wrappedInstance)
        {
            return ExplicitInterfaceSpecifierAccessor(wrappedInstance);
        }

        /// <summary>
        /// NotNull and MaybeNull on these wrappers only inform the compiler's nullability analysis;
        /// nothing here checks the returned value at run time.
        /// </summary>
        [return: NotNull]
        public static Microsoft.CodeAnalysis.CSharp.Syntax.OperatorDeclarationSyntax AddBodyAttributeLists(this Microsoft.CodeAnalysis.CSharp.Syntax.OperatorDeclarationSyntax wrappedInstance, params Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[] items)
        {
            return AddBodyAttributeListsAccessor(wrappedInstance, items);
        }

        /// <summary>
        /// Forwards both arguments unchanged to the cached delegate; no validation of rawKind
        /// happens here.
        /// </summary>
        public static bool ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.OperatorDeclarationSyntax wrappedInstance, int rawKind)
        {
            return ContainsDirectiveAccessor(wrappedInstance, rawKind);
        }

        /// <summary>
        /// Generic over TNode and TArg, so it cannot use a field of the outer class and instead
        /// reads the delegate cached for this exact pair of type arguments.
        /// </summary>
        [return: NotNull]
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.OperatorDeclarationSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
            where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            // The first call with a new TNode and TArg pair runs that pair's static initializer,
            // which builds the delegate; later calls with the same pair reuse it.
            return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        }

        /// <summary>
        /// The comparison itself is done entirely by the target method; this wrapper adds nothing.
        /// </summary>
        public static bool IsIncrementallyIdenticalTo(this Microsoft.CodeAnalysis.CSharp.Syntax.OperatorDeclarationSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other)
        {
            return IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
        }

        /// <summary>
        /// Calls the ten-argument Update and therefore cannot set a checked keyword; use the
        /// overload below to supply one.
        /// </summary>
        [return: MaybeNull]
        public static Microsoft.CodeAnalysis.CSharp.Syntax.OperatorDeclarationSyntax Update(this Microsoft.CodeAnalysis.CSharp.Syntax.OperatorDeclarationSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax> attributeLists, Microsoft.CodeAnalysis.SyntaxTokenList modifiers, Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax returnType, Microsoft.CodeAnalysis.CSharp.Syntax.ExplicitInterfaceSpecifierSyntax explicitInterfaceSpecifier, Microsoft.CodeAnalysis.SyntaxToken operatorKeyword, Microsoft.CodeAnalysis.SyntaxToken operatorToken, Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax parameterList, Microsoft.CodeAnalysis.CSharp.Syntax.BlockSyntax body, Microsoft.CodeAnalysis.CSharp.Syntax.ArrowExpressionClauseSyntax expressionBody, Microsoft.CodeAnalysis.SyntaxToken semicolonToken)
        {
            return UpdateAccessor(wrappedInstance, attributeLists, modifiers, returnType, explicitInterfaceSpecifier, operatorKeyword, operatorToken, parameterList, body, expressionBody, semicolonToken);
        }

        /// <summary>
        /// Same as the Update above, but checkedKeyword is placed between operatorKeyword and
        /// operatorToken, matching the argument order of UpdateAccessor_Overload2.
        /// </summary>
        [return: MaybeNull]
        public static Microsoft.CodeAnalysis.CSharp.Syntax.OperatorDeclarationSyntax Update(this Microsoft.CodeAnalysis.CSharp.Syntax.OperatorDeclarationSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax> attributeLists, Microsoft.CodeAnalysis.SyntaxTokenList modifiers, Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax returnType, Microsoft.CodeAnalysis.CSharp.Syntax.ExplicitInterfaceSpecifierSyntax explicitInterfaceSpecifier, Microsoft.CodeAnalysis.SyntaxToken operatorKeyword, Microsoft.CodeAnalysis.SyntaxToken checkedKeyword, Microsoft.CodeAnalysis.SyntaxToken operatorToken, Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax parameterList, Microsoft.CodeAnalysis.CSharp.Syntax.BlockSyntax body, Microsoft.CodeAnalysis.CSharp.Syntax.ArrowExpressionClauseSyntax expressionBody, Microsoft.CodeAnalysis.SyntaxToken semicolonToken)
        {
            return UpdateAccessor_Overload2(wrappedInstance, attributeLists, modifiers, returnType, explicitInterfaceSpecifier, operatorKeyword, checkedKeyword, operatorToken, parameterList, body, expressionBody, semicolonToken);
        }

        /// <summary>
        /// Returns whatever node the delegate returns; the node it was called on is passed in and
        /// not replaced here.
        /// </summary>
        [return: MaybeNull]
        public static Microsoft.CodeAnalysis.CSharp.Syntax.OperatorDeclarationSyntax WithCheckedKeyword(this Microsoft.CodeAnalysis.CSharp.Syntax.OperatorDeclarationSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxToken checkedKeyword)
        {
            return WithCheckedKeywordAccessor(wrappedInstance, checkedKeyword);
        }

        /// <summary>
        /// Passes explicitInterfaceSpecifier through as given, null included; how null is handled
        /// rests with the target method.
        /// </summary>
        [return: MaybeNull]
        public static Microsoft.CodeAnalysis.CSharp.Syntax.OperatorDeclarationSyntax WithExplicitInterfaceSpecifier(this Microsoft.CodeAnalysis.CSharp.Syntax.OperatorDeclarationSyntax wrappedInstance, Microsoft.CodeAnalysis.CSharp.Syntax.ExplicitInterfaceSpecifierSyntax explicitInterfaceSpecifier)
        {
            return WithExplicitInterfaceSpecifierAccessor(wrappedInstance, explicitInterfaceSpecifier);
        }

        /// <summary>
        /// Each closed form, for example
        /// FirstAncestorOrSelfAccessor_GenericStore&lt;ClassDeclarationSyntax, int&gt;, has its own
        /// copy of the static field, so each pair of type arguments gets its own delegate.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            /// <summary>
            /// The extra array passes typeof(TNode) and typeof(TArg) to the factory, so the
            /// delegate is built for this pair's generic arguments and not for the open generic
            /// method.
            /// </summary>
            public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.OperatorDeclarationSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.OperatorDeclarationSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", new[] { typeof(TNode), typeof(TArg) });
        }
    }
}
