/*
 * Exposes three members of MethodDeclarationSyntax as extension methods: AddBodyAttributeLists,
 * ContainsDirective and the generic FirstAncestorOrSelf. Each one forwards to a delegate that
 * AccessorFactory builds from the wrapped type and a member name given as a string, once, when the
 * class is first used. The generic method's delegates live in a nested generic class, one for each
 * pair of type arguments, while the other delegates are plain static fields.
 */
using System;
using System.Linq.Expressions;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    public static class MethodDeclarationSyntaxShimExtensions
    {
        /// <summary>
        /// Must precede the accessor fields, because static initializers run top to bottom and
        /// those fields read this one when they are created.
        /// </summary>
        static readonly Type WrappedType = typeof(MethodDeclarationSyntax);

        static readonly Func<MethodDeclarationSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[], MethodDeclarationSyntax> AddBodyAttributeListsAccessor = AccessorFactory.CreateMethod<Func<MethodDeclarationSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[], MethodDeclarationSyntax>>(WrappedType, "AddBodyAttributeLists");
        /// <summary>
        /// A call without items forwards an empty array; the returned node comes from the wrapped
        /// call.
        /// </summary>
        public static MethodDeclarationSyntax AddBodyAttributeLists(this MethodDeclarationSyntax wrappedInstance, params Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[] items) =>
            AddBodyAttributeListsAccessor(wrappedInstance, items);

        static readonly Func<MethodDeclarationSyntax, System.Int32, Boolean> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<MethodDeclarationSyntax, System.Int32, Boolean>>(WrappedType, "ContainsDirective");
        public static Boolean ContainsDirective(this MethodDeclarationSyntax wrappedInstance, System.Int32 rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);

        /// <summary>
        /// Each constructed form of this class has its own static field, so a delegate is created
        /// on the first call for a given TNode and TArg and is reused for later calls with the same
        /// pair.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            public static readonly Func<MethodDeclarationSyntax, System.Func<TNode, TArg, Boolean>, TArg, Boolean, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<MethodDeclarationSyntax, System.Func<TNode, TArg, Boolean>, TArg, Boolean, TNode>>(WrappedType, "FirstAncestorOrSelf", new[]{typeof(TNode), typeof(TArg)});
        }
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this MethodDeclarationSyntax wrappedInstance, System.Func<TNode, TArg, Boolean> predicate, TArg argument, Boolean ascendOutOfTrivia)  where TNode : Microsoft.CodeAnalysis.SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        static readonly Func<MethodDeclarationSyntax, Microsoft.CodeAnalysis.SyntaxNode, Boolean> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<MethodDeclarationSyntax, Microsoft.CodeAnalysis.SyntaxNode, Boolean>>(WrappedType, "IsIncrementallyIdenticalTo");
        public static Boolean IsIncrementallyIdenticalTo(this MethodDeclarationSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
    }
}
