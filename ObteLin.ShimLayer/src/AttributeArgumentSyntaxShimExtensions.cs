/*
 * Forwards ContainsDirective, FirstAncestorOrSelf and IsIncrementallyIdenticalTo on an
 * AttributeArgumentSyntax to delegates that AccessorFactory.CreateMethod returns for the wrapped
 * type and member name, and adds no logic of its own. The ContainsDirective and
 * IsIncrementallyIdenticalTo delegates are static fields set once when the class initializes.
 * FirstAncestorOrSelf instead goes through a nested generic holder keyed by its two type
 * arguments.
 */
using System;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    public static class AttributeArgumentSyntaxShimExtensions
    {
        /// <summary>
        /// Every accessor initializer below reads this field, including the nested holder's, so it
        /// must stay ahead of the non-generic accessor fields.
        /// </summary>
        private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.AttributeArgumentSyntax);
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeArgumentSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeArgumentSyntax, int, bool>>(WrappedType, "ContainsDirective", Type.EmptyTypes);
        public static bool ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.AttributeArgumentSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor.Invoke(wrappedInstance, rawKind);

        /// <summary>
        /// Because creation is deferred to this holder, a FirstAncestorOrSelf lookup that fails for
        /// one TNode, TArg pair throws only when that pair is used. The outer class's other members
        /// are unaffected.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeArgumentSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeArgumentSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.AttributeArgumentSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
            where TNode : Microsoft.CodeAnalysis.SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor.Invoke(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        /// <summary>
        /// Like ContainsDirectiveAccessor, this passes Type.EmptyTypes, where the generic holder
        /// passes typeof(TNode) and typeof(TArg). An exception here makes the whole class throw
        /// TypeInitializationException.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeArgumentSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor =
            AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeArgumentSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo", Type.EmptyTypes);
        public static bool IsIncrementallyIdenticalTo(this Microsoft.CodeAnalysis.CSharp.Syntax.AttributeArgumentSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other)
        {
            return IsIncrementallyIdenticalToAccessor.Invoke(wrappedInstance, other);
        }
    }
}
