/*
 * Exposes members of Roslyn's AliasQualifiedNameSyntax as extension members: four boolean
 * properties and three methods. Each one forwards its call to a delegate that AccessorFactory
 * builds from the member name. The delegates live in static readonly fields, which are built once
 * when the class is first initialized. Every shim passes its receiver and arguments straight
 * through and returns the delegate's result. FirstAncestorOrSelf is generic, so its delegate is
 * kept in a nested generic class that holds one delegate for each pair of type arguments.
 */
using System;
using System.Collections.Concurrent;

namespace ObteLin.ShimLayer
{
    // Original type: Microsoft.CodeAnalysis.CSharp.Syntax.AliasQualifiedNameSyntax
    public static class AliasQualifiedNameSyntaxShimExtensions
    {
        /// <summary>
        /// The extension block lets callers write node.IsNint and the others as if these properties
        /// were declared on AliasQualifiedNameSyntax. On every read the receiver is handed to the
        /// matching accessor, and the result is not cached.
        /// </summary>
        extension(Microsoft.CodeAnalysis.CSharp.Syntax.AliasQualifiedNameSyntax wrappedInstance)
        {
            public bool IsNint => IsNintAccessor(wrappedInstance);

            public bool IsNotNull => IsNotNullAccessor(wrappedInstance);

            public bool IsNuint => IsNuintAccessor(wrappedInstance);

            public bool IsUnmanaged => IsUnmanagedAccessor(wrappedInstance);
        }

        public static bool ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.AliasQualifiedNameSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);

        /// <summary>
        /// The delegate is found through FirstAncestorOrSelfAccessor_GenericStore&lt;TNode,
        /// TArg&gt;. The first call with a new pair, for example &lt;BlockSyntax, int&gt;, builds
        /// that pair's delegate, and later calls with the same pair reuse it.
        /// </summary>
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.AliasQualifiedNameSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
            where TNode : Microsoft.CodeAnalysis.SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        public static bool IsIncrementallyIdenticalTo(this Microsoft.CodeAnalysis.CSharp.Syntax.AliasQualifiedNameSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);

        /// <summary>
        /// Static field initializers run in textual order, so WrappedType must stay above every
        /// accessor field. If it were moved below them, it would still be null when CreateProperty
        /// and CreateMethod read it.
        /// </summary>
        private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.AliasQualifiedNameSyntax);
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.AliasQualifiedNameSyntax, bool> IsNintAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.CSharp.Syntax.AliasQualifiedNameSyntax, bool>>(WrappedType, "IsNint");
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.AliasQualifiedNameSyntax, bool> IsNotNullAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.CSharp.Syntax.AliasQualifiedNameSyntax, bool>>(WrappedType, "IsNotNull");
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.AliasQualifiedNameSyntax, bool> IsNuintAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.CSharp.Syntax.AliasQualifiedNameSyntax, bool>>(WrappedType, "IsNuint");
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.AliasQualifiedNameSyntax, bool> IsUnmanagedAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.CSharp.Syntax.AliasQualifiedNameSyntax, bool>>(WrappedType, "IsUnmanaged");
        /// <summary>
        /// Unlike the four property accessors above, this field and the next come from
        /// CreateMethod. Their delegate takes the receiver as its first parameter, followed by the
        /// method's own parameters.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.AliasQualifiedNameSyntax, int , bool > ContainsDirectiveAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.AliasQualifiedNameSyntax, int , bool >>(WrappedType, "ContainsDirective");
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.AliasQualifiedNameSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.AliasQualifiedNameSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

        /// <summary>
        /// Each closed form of this nested class has its own static field, so each (TNode, TArg)
        /// combination gets its own delegate, built when that combination is first used.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.AliasQualifiedNameSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.AliasQualifiedNameSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", new Type[] { typeof(TNode), typeof(TArg) });
        }
    }
}
