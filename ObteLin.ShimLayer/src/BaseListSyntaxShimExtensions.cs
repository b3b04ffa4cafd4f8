namespace ObteLin.ShimLayer
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MetaGeneration", null)]
    public static class BaseListSyntaxShimExtensions
    {
        private static readonly System.Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.BaseListSyntax);
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseListSyntax, System.Int32, System.Boolean> ContainsDirectiveAccessor = ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseListSyntax, System.Int32, System.Boolean>>(WrappedType, "ContainsDirective", System.Array.Empty<System.Type>());
        public static System.Boolean ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.BaseListSyntax wrappedInstance, System.Int32 rawKind)
        {
            return ContainsDirectiveAccessor.Invoke(wrappedInstance, rawKind);
        }

        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            public static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseListSyntax, System.Func<TNode, TArg, System.Boolean>, TArg, System.Boolean, TNode> FirstAncestorOrSelfAccessor = ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseListSyntax, System.Func<TNode, TArg, System.Boolean>, TArg, System.Boolean, TNode>>(WrappedType, "FirstAncestorOrSelf", new System.Type[] { typeof(TNode), typeof(TArg) });
        }

        public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.BaseListSyntax wrappedInstance, System.Func<TNode, TArg, System.Boolean> predicate, TArg argument, System.Boolean ascendOutOfTrivia)
            where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor.Invoke(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        }

        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseListSyntax, Microsoft.CodeAnalysis.SyntaxNode, System.Boolean> IsIncrementallyIdenticalToAccessor = ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseListSyntax, Microsoft.CodeAnalysis.SyntaxNode, System.Boolean>>(WrappedType, "IsIncrementallyIdenticalTo", System.Array.Empty<System.Type>());
        public static System.Boolean IsIncrementallyIdenticalTo(this Microsoft.CodeAnalysis.CSharp.Syntax.BaseListSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other)
        {
            return IsIncrementallyIdenticalToAccessor.Invoke(wrappedInstance, other);
        }
    }
}
