namespace ObteLin.ShimLayer
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MetaGeneration", null)]
    public static class BaseTypeSyntaxShimExtensions
    {
        private static readonly System.Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeSyntax);
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeSyntax, System.Int32, System.Boolean> ContainsDirectiveAccessor = ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeSyntax, System.Int32, System.Boolean>>(WrappedType, "ContainsDirective", System.Array.Empty<System.Type>());
        public static System.Boolean ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeSyntax wrappedInstance, System.Int32 rawKind)
        {
            return ContainsDirectiveAccessor.Invoke(wrappedInstance, rawKind);
        }

        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            public static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeSyntax, System.Func<TNode, TArg, System.Boolean>, TArg, System.Boolean, TNode> FirstAncestorOrSelfAccessor = ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeSyntax, System.Func<TNode, TArg, System.Boolean>, TArg, System.Boolean, TNode>>(WrappedType, "FirstAncestorOrSelf", new System.Type[] { typeof(TNode), typeof(TArg) });
        }

        public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeSyntax wrappedInstance, System.Func<TNode, TArg, System.Boolean> predicate, TArg argument, System.Boolean ascendOutOfTrivia)
            where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor.Invoke(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        }

        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeSyntax, Microsoft.CodeAnalysis.SyntaxNode, System.Boolean> IsIncrementallyIdenticalToAccessor = ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeSyntax, Microsoft.CodeAnalysis.SyntaxNode, System.Boolean>>(WrappedType, "IsIncrementallyIdenticalTo", System.Array.Empty<System.Type>());
        public static System.Boolean IsIncrementallyIdenticalTo(this Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other)
        {
            return IsIncrementallyIdenticalToAccessor.Invoke(wrappedInstance, other);
        }

        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeSyntax> WithTypeAccessor = ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeSyntax>>(WrappedType, "WithType", System.Array.Empty<System.Type>());
        public static Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeSyntax WithType(this Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeSyntax wrappedInstance, Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax type)
        {
            return WithTypeAccessor.Invoke(wrappedInstance, type);
        }
    }
}
