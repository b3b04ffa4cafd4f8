/*
 * Lets code call ContainsDirective, FirstAncestorOrSelf and IsIncrementallyIdenticalTo on a
 * TypeParameterListSyntax through extension methods that forward to delegates from
 * AccessorFactory.CreateMethod. The delegates are looked up by member name against the wrapped
 * type. The two plain accessors are built once during static initialization. The generic accessor
 * is built per TNode and TArg pair inside a nested class, and every later call with that pair
 * reuses it.
 */
using System;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    public static class TypeParameterListSyntaxShimExtensions
    {
        /// <summary>
        /// This field must come before the accessor fields, since static initializers run in
        /// textual order and would otherwise see null.
        /// </summary>
        private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.TypeParameterListSyntax);
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.TypeParameterListSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.TypeParameterListSyntax, int, bool>>(WrappedType, "ContainsDirective", Type.EmptyTypes);
        public static bool ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.TypeParameterListSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor.Invoke(wrappedInstance, rawKind);

        /// <summary>
        /// One static field per closed type pair: calling with &lt;TypeParameterSyntax, int&gt; and
        /// then &lt;TypeParameterSyntax, string&gt; builds two separate delegates.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.TypeParameterListSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.TypeParameterListSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.TypeParameterListSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
            where TNode : Microsoft.CodeAnalysis.SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor.Invoke(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        /// <summary>
        /// Type.EmptyTypes is given here, as it is for ContainsDirective, while only the generic
        /// holder supplies type arguments. If this throws, the whole class becomes unusable.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.TypeParameterListSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor =
            AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.TypeParameterListSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo", Type.EmptyTypes);
        public static bool IsIncrementallyIdenticalTo(this Microsoft.CodeAnalysis.CSharp.Syntax.TypeParameterListSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other)
        {
            return IsIncrementallyIdenticalToAccessor.Invoke(wrappedInstance, other);
        }
    }
}
