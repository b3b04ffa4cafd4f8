/*
 * Exposes members of StructDeclarationSyntax as static wrappers over delegates that
 * AccessorFactory creates from the wrapped type and a member name. These cover the ParameterList
 * property, adding parameters, replacing the parameter list, a twelve-part Update,
 * ContainsDirective, IsIncrementallyIdenticalTo and a generic FirstAncestorOrSelf. The non-generic
 * delegates are held in static readonly fields that are all created together when the class is
 * initialized. The generic method uses a nested holder that keeps one delegate per type-argument
 * pair. The wrappers add no logic of their own: they forward arguments in order and return the
 * delegate's result.
 */
using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    public static class StructDeclarationSyntaxShimExtensions
    {
        /// <summary>
        /// This field has to be declared before the accessor fields that use it because static
        /// initializers run in textual order. If it were declared after them, they would receive
        /// null.
        /// </summary>
        private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.StructDeclarationSyntax);

        /// <summary>
        /// The only property accessor in this class, made with CreateProperty and keyed by
        /// "ParameterList". Only get_ParameterList reads it.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.StructDeclarationSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax> ParameterListAccessor =
            AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.CSharp.Syntax.StructDeclarationSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax>>(WrappedType, "ParameterList");

        /// <summary>
        /// The ParameterSyntax array parameter here matches the params array of the
        /// AddParameterListParameters wrapper, which passes its array straight through.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.StructDeclarationSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ParameterSyntax[], Microsoft.CodeAnalysis.CSharp.Syntax.StructDeclarationSyntax> AddParameterListParametersAccessor =
            AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.StructDeclarationSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ParameterSyntax[], Microsoft.CodeAnalysis.CSharp.Syntax.StructDeclarationSyntax>>(WrappedType, "AddParameterListParameters");
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.StructDeclarationSyntax, int, bool> ContainsDirectiveAccessor =
            AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.StructDeclarationSyntax, int, bool>>(WrappedType, "ContainsDirective");
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.StructDeclarationSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor =
            AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.StructDeclarationSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");
        /// <summary>
        /// Five of the twelve node parts share the type SyntaxToken: keyword, identifier,
        /// openBraceToken, closeBraceToken and semicolonToken. The compiler cannot catch two of
        /// them being swapped, either in this signature or in the Update call.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.StructDeclarationSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, Microsoft.CodeAnalysis.SyntaxTokenList, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.TypeParameterListSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.BaseListSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.TypeParameterConstraintClauseSyntax>, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.MemberDeclarationSyntax>, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.StructDeclarationSyntax> UpdateAccessor_Overload2 =
            AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.StructDeclarationSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, Microsoft.CodeAnalysis.SyntaxTokenList, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.TypeParameterListSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.BaseListSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.TypeParameterConstraintClauseSyntax>, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.MemberDeclarationSyntax>, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.StructDeclarationSyntax>>(WrappedType, "Update");
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.StructDeclarationSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.StructDeclarationSyntax> WithParameterListAccessor =
            AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.StructDeclarationSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.StructDeclarationSyntax>>(WrappedType, "WithParameterList");

        /// <summary>
        /// This method has no this modifier, so it is not an extension method. It must be called as
        /// StructDeclarationSyntaxShimExtensions.get_ParameterList(node).
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax get_ParameterList(Microsoft.CodeAnalysis.CSharp.Syntax.StructDeclarationSyntax wrappedInstance) =>
            ParameterListAccessor(wrappedInstance);
        /// <summary>
        /// Because items is a params array, a call with no parameters passes an empty array.
        /// Passing null explicitly sends null to the delegate.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.StructDeclarationSyntax AddParameterListParameters(this Microsoft.CodeAnalysis.CSharp.Syntax.StructDeclarationSyntax wrappedInstance, params Microsoft.CodeAnalysis.CSharp.Syntax.ParameterSyntax[] items) =>
            AddParameterListParametersAccessor(wrappedInstance, items);
        /// <summary>
        /// rawKind is passed on as a plain int with no checking or conversion here.
        /// </summary>
        public static bool ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.StructDeclarationSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);
        /// <summary>
        /// The predicate is called with the supplied argument as its second parameter. The search
        /// itself, including the effect of ascendOutOfTrivia, is left entirely to the stored
        /// delegate.
        /// </summary>
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.StructDeclarationSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
            where TNode : Microsoft.CodeAnalysis.SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        /// <summary>
        /// other can be any SyntaxNode, not only a StructDeclarationSyntax, because the delegate
        /// takes the base type.
        /// </summary>
        public static bool IsIncrementallyIdenticalTo(this Microsoft.CodeAnalysis.CSharp.Syntax.StructDeclarationSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
        /// <summary>
        /// Forwards all twelve parts in declaration order: attribute lists, modifiers, keyword,
        /// identifier, type parameters, parameter list, base list, constraint clauses, open brace,
        /// members, close brace and semicolon. Example: a caller that passes identifier where
        /// keyword belongs still compiles, because both are SyntaxToken, and the wrong token is
        /// forwarded. Keep the argument order identical to UpdateAccessor_Overload2's type
        /// arguments.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.StructDeclarationSyntax Update(this Microsoft.CodeAnalysis.CSharp.Syntax.StructDeclarationSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax> attributeLists, Microsoft.CodeAnalysis.SyntaxTokenList modifiers, Microsoft.CodeAnalysis.SyntaxToken keyword, Microsoft.CodeAnalysis.SyntaxToken identifier, Microsoft.CodeAnalysis.CSharp.Syntax.TypeParameterListSyntax typeParameterList, Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax parameterList, Microsoft.CodeAnalysis.CSharp.Syntax.BaseListSyntax baseList, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.TypeParameterConstraintClauseSyntax> constraintClauses, Microsoft.CodeAnalysis.SyntaxToken openBraceToken, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.MemberDeclarationSyntax> members, Microsoft.CodeAnalysis.SyntaxToken closeBraceToken, Microsoft.CodeAnalysis.SyntaxToken semicolonToken) =>
            UpdateAccessor_Overload2(wrappedInstance, attributeLists, modifiers, keyword, identifier, typeParameterList, parameterList, baseList, constraintClauses, openBraceToken, members, closeBraceToken, semicolonToken);
        /// <summary>
        /// Returns the node that the delegate produces for the given parameterList. The wrapper
        /// itself does not check for null.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.StructDeclarationSyntax WithParameterList(this Microsoft.CodeAnalysis.CSharp.Syntax.StructDeclarationSyntax wrappedInstance, Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax parameterList) =>
            WithParameterListAccessor(wrappedInstance, parameterList);

        /// <summary>
        /// Each closed pair of type arguments has separate static storage in this generic class. A
        /// FirstAncestorOrSelf call with a new TNode or TArg therefore gets its own delegate, which
        /// is built once and then reused for that pair.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            /// <summary>
            /// typeof(TNode) and typeof(TArg) accompany the name "FirstAncestorOrSelf" in the
            /// request to CreateMethod.
            /// </summary>
            public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.StructDeclarationSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor =
                AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.StructDeclarationSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }
    }
}
