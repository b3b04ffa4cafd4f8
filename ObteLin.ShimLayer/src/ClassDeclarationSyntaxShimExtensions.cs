/*
 * Exposes members of ClassDeclarationSyntax through delegates rather than direct member calls.
 * AccessorFactory builds each delegate once, when the class is first initialized, from WrappedType
 * and a member name, and a static readonly field keeps it. Each public method passes its arguments
 * to its one matching delegate and returns that delegate's result without change, adding no checks
 * or state of its own. The generic FirstAncestorOrSelf needs a separate delegate for every pair of
 * type arguments, so it keeps them in a nested generic class instead of a plain field.
 */
using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    public static class ClassDeclarationSyntaxShimExtensions
    {
        /// <summary>
        /// Static field initializers run in text order, so this field must stay above every
        /// accessor field that reads it; if it were moved below them, they would receive null at
        /// initialization.
        /// </summary>
        private static readonly System.Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.ClassDeclarationSyntax);
        /// <summary>
        /// Built with CreateProperty rather than CreateMethod, so it reads the ParameterList value
        /// from the node it is given.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ClassDeclarationSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax> ParameterListAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ClassDeclarationSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax>>(WrappedType, "ParameterList");
        /// <summary>
        /// The empty type array here, and on the other non-generic accessors, contrasts with the
        /// two-entry array that the generic FirstAncestorOrSelf accessor passes.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ClassDeclarationSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ParameterSyntax[], Microsoft.CodeAnalysis.CSharp.Syntax.ClassDeclarationSyntax> AddParameterListParametersAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ClassDeclarationSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ParameterSyntax[], Microsoft.CodeAnalysis.CSharp.Syntax.ClassDeclarationSyntax>>(WrappedType, "AddParameterListParameters", System.Array.Empty<System.Type>());
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ClassDeclarationSyntax, int, bool> ContainsDirectiveAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ClassDeclarationSyntax, int, bool>>(WrappedType, "ContainsDirective", System.Array.Empty<System.Type>());
        /// <summary>
        /// A static field of the outer class cannot use a method's type parameters, so this nested
        /// class gives each closed TNode and TArg pair its own field, built on first use of that
        /// pair; for example, the pairs &lt;ClassDeclarationSyntax, int&gt; and &lt;BlockSyntax,
        /// string&gt; each create and keep a separate delegate.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            /// <summary>
            /// The type arguments are passed in the same order as the wrapper method's own type
            /// parameters, TNode first and then TArg.
            /// </summary>
            public static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ClassDeclarationSyntax, System.Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ClassDeclarationSyntax, System.Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", new[] { typeof(TNode), typeof(TArg)});
        }
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ClassDeclarationSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ClassDeclarationSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo", System.Array.Empty<System.Type>());
        /// <summary>
        /// The delegate takes the node plus twelve values, from the attribute lists to the
        /// semicolon token, and its type arguments list them in the same order in which the Update
        /// wrapper passes them.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ClassDeclarationSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, Microsoft.CodeAnalysis.SyntaxTokenList, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.TypeParameterListSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.BaseListSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.TypeParameterConstraintClauseSyntax>, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.MemberDeclarationSyntax>, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.ClassDeclarationSyntax> UpdateAccessor_Overload2 = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ClassDeclarationSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, Microsoft.CodeAnalysis.SyntaxTokenList, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.TypeParameterListSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.BaseListSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.TypeParameterConstraintClauseSyntax>, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.MemberDeclarationSyntax>, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.ClassDeclarationSyntax>>(WrappedType, "Update", System.Array.Empty<System.Type>());
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ClassDeclarationSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ClassDeclarationSyntax> WithParameterListAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ClassDeclarationSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ClassDeclarationSyntax>>(WrappedType, "WithParameterList", System.Array.Empty<System.Type>());
        /// <summary>
        /// It is not declared with this, so callers invoke it as a static method, for example
        /// ClassDeclarationSyntaxShimExtensions.get_ParameterList(node), and not as an extension.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax get_ParameterList(Microsoft.CodeAnalysis.CSharp.Syntax.ClassDeclarationSyntax wrappedInstance)
        {
            return ParameterListAccessor(wrappedInstance);
        }
        /// <summary>
        /// Because of params, callers may pass zero or more ParameterSyntax values, and the array,
        /// possibly empty, reaches the delegate as a single argument.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.ClassDeclarationSyntax AddParameterListParameters(this Microsoft.CodeAnalysis.CSharp.Syntax.ClassDeclarationSyntax wrappedInstance, params Microsoft.CodeAnalysis.CSharp.Syntax.ParameterSyntax[] items)
        {
            return AddParameterListParametersAccessor(wrappedInstance, items);
        }
        public static bool ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.ClassDeclarationSyntax wrappedInstance, int rawKind)
        {
            return ContainsDirectiveAccessor(wrappedInstance, rawKind);
        }
        /// <summary>
        /// Reads the delegate stored for this exact TNode and TArg pair, which creates it on the
        /// first call with that pair, then passes the predicate, argument and ascendOutOfTrivia
        /// flag through.
        /// </summary>
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.ClassDeclarationSyntax wrappedInstance, System.Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        }
        public static bool IsIncrementallyIdenticalTo(this Microsoft.CodeAnalysis.CSharp.Syntax.ClassDeclarationSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other)
        {
            return IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
        }
        /// <summary>
        /// All twelve values are forwarded by position. Swapping two arguments of the same type,
        /// such as openBraceToken and closeBraceToken, would still compile but would hand the
        /// delegate a different node layout.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.ClassDeclarationSyntax Update(this Microsoft.CodeAnalysis.CSharp.Syntax.ClassDeclarationSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax> attributeLists, Microsoft.CodeAnalysis.SyntaxTokenList modifiers, Microsoft.CodeAnalysis.SyntaxToken keyword, Microsoft.CodeAnalysis.SyntaxToken identifier, Microsoft.CodeAnalysis.CSharp.Syntax.TypeParameterListSyntax typeParameterList, Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax parameterList, Microsoft.CodeAnalysis.CSharp.Syntax.BaseListSyntax baseList, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.TypeParameterConstraintClauseSyntax> constraintClauses, Microsoft.CodeAnalysis.SyntaxToken openBraceToken, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.MemberDeclarationSyntax> members, Microsoft.CodeAnalysis.SyntaxToken closeBraceToken, Microsoft.CodeAnalysis.SyntaxToken semicolonToken)
        {
            return UpdateAccessor_Overload2(wrappedInstance, attributeLists, modifiers, keyword, identifier, typeParameterList, parameterList, baseList, constraintClauses, openBraceToken, members, closeBraceToken, semicolonToken);
        }
        public static Microsoft.CodeAnalysis.CSharp.Syntax.ClassDeclarationSyntax WithParameterList(this Microsoft.CodeAnalysis.CSharp.Syntax.ClassDeclarationSyntax wrappedInstance, Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax parameterList)
        {
            return WithParameterListAccessor(wrappedInstance, parameterList);
        }
    }
}
