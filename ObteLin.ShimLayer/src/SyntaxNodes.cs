/*
 * Exposes selected Roslyn syntax-node methods as extension methods on cref and XML documentation
 * syntax types, routing every call through a delegate obtained from AccessorFactory.CreateMethod
 * using the wrapped type and the method name. Each static class holds a WrappedType field and one
 * static readonly delegate per method. Each public method only forwards its receiver and arguments
 * to its delegate and returns the result unchanged. The generic FirstAncestorOrSelf keeps its
 * delegate in a nested generic static class, so a separate delegate is requested and cached for
 * each TNode and TArg pair. Delegates are obtained when their class is first initialized, never
 * per call.
 */
using System;
using System.Linq.Expressions;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    /// <summary>
    /// These are extension methods, so a call site that can see an applicable instance method with
    /// the same name and parameters binds to that instance method. The bodies here run only when no
    /// such instance member is applicable.
    /// </summary>
    public static class IndexerMemberCrefSyntaxShimExtensions
    {
        /// <summary>
        /// Static field initializers run in textual order, so WrappedType must stay above every
        /// accessor field that reads it. If it were moved below them, those initializers would read
        /// it while it is still null.
        /// </summary>
        private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.IndexerMemberCrefSyntax);
        /// <summary>
        /// Requested once, while the class's type initializer runs. If CreateMethod throws here,
        /// the first use of any member of this class throws a TypeInitializationException, and so
        /// does every later use in the same process.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.IndexerMemberCrefSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.IndexerMemberCrefSyntax, int, bool>>(WrappedType, "ContainsDirective");
        /// <summary>
        /// A static field in a generic class exists separately for each closed type.
        /// FirstAncestorOrSelf&lt;SyntaxNode, int&gt; and FirstAncestorOrSelf&lt;XmlNodeSyntax,
        /// string&gt; therefore each request and keep their own delegate, the first time that pair
        /// is used.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
        {
            /// <summary>
            /// Along with the name, typeof(TNode) and typeof(TArg) are passed for this closed pair.
            /// The delegate takes the receiver first, then predicate, argument and
            /// ascendOutOfTrivia, in the same order as the public method.
            /// </summary>
            public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.IndexerMemberCrefSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.IndexerMemberCrefSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(IndexerMemberCrefSyntaxShimExtensions.WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }
        /// <summary>
        /// other is typed as the base SyntaxNode, so any node can be passed for comparison, not
        /// only an IndexerMemberCrefSyntax.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.IndexerMemberCrefSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.IndexerMemberCrefSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

        /// <summary>
        /// rawKind is the integer form of a kind, so a caller holding a SyntaxKind casts it first,
        /// for example (int)SyntaxKind.IfDirectiveTrivia. The delegate's bool is returned as is.
        /// </summary>
        public static bool ContainsDirective(
            this Microsoft.CodeAnalysis.CSharp.Syntax.IndexerMemberCrefSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);

        /// <summary>
        /// The predicate receives each candidate node together with argument, so callers can pass
        /// state without capturing it in a closure. This call only reads the nested store for TNode
        /// and TArg, so the first call with a new pair is the one that creates that pair's
        /// delegate.
        /// </summary>
        public static TNode FirstAncestorOrSelf<TNode, TArg>(
            this Microsoft.CodeAnalysis.CSharp.Syntax.IndexerMemberCrefSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia )
            where TNode : SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        /// <summary>
        /// wrappedInstance and other are forwarded without any null check, so their handling is
        /// left entirely to the delegate.
        /// </summary>
        public static bool IsIncrementallyIdenticalTo(
            this Microsoft.CodeAnalysis.CSharp.Syntax.IndexerMemberCrefSyntax wrappedInstance, SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
    }

    /// <summary>
    /// Only this class exposes AddParameters and WithParameters. Calling them on a
    /// CrefParameterListSyntax or CrefBracketedParameterListSyntax therefore binds here through the
    /// conversion to the base class and returns a BaseCrefParameterListSyntax, which callers must
    /// cast if they need the derived type.
    /// </summary>
    public static class BaseCrefParameterListSyntaxShimExtensions
    {
        private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.BaseCrefParameterListSyntax);
        /// <summary>
        /// The delegate's second parameter is a plain array, matching the params array that
        /// AddParameters forwards without copying.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseCrefParameterListSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.CrefParameterSyntax[], Microsoft.CodeAnalysis.CSharp.Syntax.BaseCrefParameterListSyntax> AddParametersAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseCrefParameterListSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.CrefParameterSyntax[], Microsoft.CodeAnalysis.CSharp.Syntax.BaseCrefParameterListSyntax>>(WrappedType, "AddParameters");
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseCrefParameterListSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseCrefParameterListSyntax, int, bool>>(WrappedType, "ContainsDirective");
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
        {
            /// <summary>
            /// This store is separate from the stores with the same name in the other classes, so
            /// delegates for the base list type and its derived list types are cached
            /// independently.
            /// </summary>
            public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseCrefParameterListSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseCrefParameterListSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(BaseCrefParameterListSyntaxShimExtensions.WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseCrefParameterListSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseCrefParameterListSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");
        /// <summary>
        /// Takes a SeparatedSyntaxList, which holds separator tokens between the parameters, unlike
        /// the plain array taken by AddParameters.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseCrefParameterListSyntax, SeparatedSyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.CrefParameterSyntax>, Microsoft.CodeAnalysis.CSharp.Syntax.BaseCrefParameterListSyntax> WithParametersAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseCrefParameterListSyntax, SeparatedSyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.CrefParameterSyntax>, Microsoft.CodeAnalysis.CSharp.Syntax.BaseCrefParameterListSyntax>>(WrappedType, "WithParameters");

        /// <summary>
        /// With no items, C# passes an empty array, not null, and it is still forwarded. Roslyn
        /// syntax nodes are immutable, so the returned node is the one to keep; wrappedInstance
        /// itself stays as it was.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.BaseCrefParameterListSyntax AddParameters(
            this Microsoft.CodeAnalysis.CSharp.Syntax.BaseCrefParameterListSyntax wrappedInstance, params Microsoft.CodeAnalysis.CSharp.Syntax.CrefParameterSyntax[] items) =>
            AddParametersAccessor(wrappedInstance, items);

        /// <summary>
        /// Same forwarding as the other ContainsDirective members, but bound to the base-list
        /// delegate. It is reached only for receivers that no more specific class below matches.
        /// </summary>
        public static bool ContainsDirective(
            this Microsoft.CodeAnalysis.CSharp.Syntax.BaseCrefParameterListSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);

        /// <summary>
        /// For a receiver statically typed as BaseCrefParameterListSyntax, this overload is chosen
        /// and the base-list store for TNode and TArg is used.
        /// </summary>
        public static TNode FirstAncestorOrSelf<TNode, TArg>(
            this Microsoft.CodeAnalysis.CSharp.Syntax.BaseCrefParameterListSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia )
            where TNode : SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        /// <summary>
        /// Returns the delegate's result directly. Passing a node from a different tree is allowed
        /// by the signature, since other is only typed as SyntaxNode.
        /// </summary>
        public static bool IsIncrementallyIdenticalTo(
            this Microsoft.CodeAnalysis.CSharp.Syntax.BaseCrefParameterListSyntax wrappedInstance, SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);

        /// <summary>
        /// Replaces the whole parameter list rather than appending to it. To keep the existing
        /// parameters, build the new list from the current Parameters, or use AddParameters.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.BaseCrefParameterListSyntax WithParameters(
            this Microsoft.CodeAnalysis.CSharp.Syntax.BaseCrefParameterListSyntax wrappedInstance, SeparatedSyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.CrefParameterSyntax> parameters) =>
            WithParametersAccessor(wrappedInstance, parameters);
    }

    /// <summary>
    /// For a CrefParameterListSyntax receiver, ContainsDirective, FirstAncestorOrSelf and
    /// IsIncrementallyIdenticalTo bind to this class rather than to the base-list class, because
    /// this receiver type is the closer conversion.
    /// </summary>
    public static class CrefParameterListSyntaxShimExtensions
    {
        /// <summary>
        /// Every accessor in this class is requested against this exact type, so these delegates
        /// are separate objects from the ones held for BaseCrefParameterListSyntax.
        /// </summary>
        private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.CrefParameterListSyntax);
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.CrefParameterListSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.CrefParameterListSyntax, int, bool>>(WrappedType, "ContainsDirective");
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
        {
            /// <summary>
            /// Reads the outer WrappedType by qualified name. That read runs the outer class's type
            /// initializer first if it has not yet run, so the type is set before this store's
            /// delegate is requested.
            /// </summary>
            public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.CrefParameterListSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.CrefParameterListSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(CrefParameterListSyntaxShimExtensions.WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.CrefParameterListSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.CrefParameterListSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

        /// <summary>
        /// Forwards rawKind unchanged. There is no check that it is a valid SyntaxKind value.
        /// </summary>
        public static bool ContainsDirective(
            this Microsoft.CodeAnalysis.CSharp.Syntax.CrefParameterListSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);

        /// <summary>
        /// Uses this class's own store, keyed by TNode and TArg, separate from the base-list store
        /// even for the same pair.
        /// </summary>
        public static TNode FirstAncestorOrSelf<TNode, TArg>(
            this Microsoft.CodeAnalysis.CSharp.Syntax.CrefParameterListSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia )
            where TNode : SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        /// <summary>
        /// Returns the delegate's bool for the pair of nodes unchanged.
        /// </summary>
        public static bool IsIncrementallyIdenticalTo(
            this Microsoft.CodeAnalysis.CSharp.Syntax.CrefParameterListSyntax wrappedInstance, SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
    }

    /// <summary>
    /// Same layout as the class above, for bracketed cref parameter lists. Overload resolution
    /// prefers these members over the base-list ones for CrefBracketedParameterListSyntax
    /// receivers, though AddParameters and WithParameters still come from the base-list class.
    /// </summary>
    public static class CrefBracketedParameterListSyntaxShimExtensions
    {
        /// <summary>
        /// The accessor initializers below read this field, so it must stay first among the static
        /// fields.
        /// </summary>
        private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.CrefBracketedParameterListSyntax);
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.CrefBracketedParameterListSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.CrefBracketedParameterListSyntax, int, bool>>(WrappedType, "ContainsDirective");
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
        {
            /// <summary>
            /// The delegate for each TNode and TArg pair is requested on the first
            /// FirstAncestorOrSelf call with that pair on a bracketed list.
            /// </summary>
            public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.CrefBracketedParameterListSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.CrefBracketedParameterListSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(CrefBracketedParameterListSyntaxShimExtensions.WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.CrefBracketedParameterListSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.CrefBracketedParameterListSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

        /// <summary>
        /// rawKind is passed straight through, for example (int)SyntaxKind.DefineDirectiveTrivia.
        /// </summary>
        public static bool ContainsDirective(
            this Microsoft.CodeAnalysis.CSharp.Syntax.CrefBracketedParameterListSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);

        /// <summary>
        /// Forwards predicate, argument and ascendOutOfTrivia in order. The result is the
        /// delegate's TNode, returned unchanged.
        /// </summary>
        public static TNode FirstAncestorOrSelf<TNode, TArg>(
            this Microsoft.CodeAnalysis.CSharp.Syntax.CrefBracketedParameterListSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia )
            where TNode : SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        /// <summary>
        /// Forwards both nodes to the delegate with no checks.
        /// </summary>
        public static bool IsIncrementallyIdenticalTo(
            this Microsoft.CodeAnalysis.CSharp.Syntax.CrefBracketedParameterListSyntax wrappedInstance, SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
    }

    /// <summary>
    /// XmlNodeSyntax is the base of XmlElementSyntax and XmlEmptyElementSyntax, which resolve to
    /// their own classes below. These members serve other XML node types, such as XmlTextSyntax,
    /// and receivers statically typed as XmlNodeSyntax.
    /// </summary>
    public static class XmlNodeSyntaxShimExtensions
    {
        /// <summary>
        /// Every accessor in this class is requested against XmlNodeSyntax. Calls through a
        /// base-typed reference therefore use these delegates even when the runtime object is a
        /// derived node.
        /// </summary>
        private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.XmlNodeSyntax);
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.XmlNodeSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.XmlNodeSyntax, int, bool>>(WrappedType, "ContainsDirective");
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
        {
            /// <summary>
            /// A separate delegate for each TNode and TArg pair, held only for XmlNodeSyntax
            /// receivers.
            /// </summary>
            public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.XmlNodeSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.XmlNodeSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(XmlNodeSyntaxShimExtensions.WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.XmlNodeSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.XmlNodeSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

        /// <summary>
        /// Forwards rawKind to the XmlNodeSyntax delegate and returns its bool unchanged.
        /// </summary>
        public static bool ContainsDirective(
            this Microsoft.CodeAnalysis.CSharp.Syntax.XmlNodeSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);

        /// <summary>
        /// Which class handles the call is chosen from the receiver's static type, so an
        /// XmlElementSyntax held in an XmlNodeSyntax variable is handled here.
        /// </summary>
        public static TNode FirstAncestorOrSelf<TNode, TArg>(
            this Microsoft.CodeAnalysis.CSharp.Syntax.XmlNodeSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia )
            where TNode : SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        /// <summary>
        /// Passes both nodes through to the delegate unchanged.
        /// </summary>
        public static bool IsIncrementallyIdenticalTo(
            this Microsoft.CodeAnalysis.CSharp.Syntax.XmlNodeSyntax wrappedInstance, SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
    }

    /// <summary>
    /// Preferred over the XmlNodeSyntax class for receivers statically typed as XmlElementSyntax,
    /// because that is the more specific receiver conversion.
    /// </summary>
    public static class XmlElementSyntaxShimExtensions
    {
        /// <summary>
        /// Accessors below are requested against XmlElementSyntax, not its base type.
        /// </summary>
        private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.XmlElementSyntax);
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.XmlElementSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.XmlElementSyntax, int, bool>>(WrappedType, "ContainsDirective");
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
        {
            /// <summary>
            /// The delegate is requested on the first call with each TNode and TArg pair on an
            /// element receiver.
            /// </summary>
            public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.XmlElementSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.XmlElementSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(XmlElementSyntaxShimExtensions.WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.XmlElementSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.XmlElementSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

        /// <summary>
        /// Same integer-kind forwarding as the XmlNodeSyntax version, through this class's
        /// delegate.
        /// </summary>
        public static bool ContainsDirective(
            this Microsoft.CodeAnalysis.CSharp.Syntax.XmlElementSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);

        /// <summary>
        /// Forwards to this class's nested store, which is separate from the XmlNodeSyntax store.
        /// </summary>
        public static TNode FirstAncestorOrSelf<TNode, TArg>(
            this Microsoft.CodeAnalysis.CSharp.Syntax.XmlElementSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia )
            where TNode : SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        /// <summary>
        /// Returns the delegate's result for the two nodes.
        /// </summary>
        public static bool IsIncrementallyIdenticalTo(
            this Microsoft.CodeAnalysis.CSharp.Syntax.XmlElementSyntax wrappedInstance, SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
    }

    /// <summary>
    /// XmlElementStartTagSyntax does not derive from XmlNodeSyntax, so these members never fall
    /// back to the XmlNodeSyntax class; this class is the only one that matches start tags.
    /// </summary>
    public static class XmlElementStartTagSyntaxShimExtensions
    {
        /// <summary>
        /// Must precede the accessor fields, because their initializers read it.
        /// </summary>
        private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.XmlElementStartTagSyntax);
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.XmlElementStartTagSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.XmlElementStartTagSyntax, int, bool>>(WrappedType, "ContainsDirective");
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
        {
            /// <summary>
            /// One delegate for each TNode and TArg pair used on start tags, requested on first use
            /// of that pair.
            /// </summary>
            public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.XmlElementStartTagSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.XmlElementStartTagSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(XmlElementStartTagSyntaxShimExtensions.WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.XmlElementStartTagSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.XmlElementStartTagSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

        /// <summary>
        /// rawKind is forwarded unchanged.
        /// </summary>
        public static bool ContainsDirective(
            this Microsoft.CodeAnalysis.CSharp.Syntax.XmlElementStartTagSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);

        /// <summary>
        /// Forwards the four inputs to the start-tag store for this pair.
        /// </summary>
        public static TNode FirstAncestorOrSelf<TNode, TArg>(
            this Microsoft.CodeAnalysis.CSharp.Syntax.XmlElementStartTagSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia )
            where TNode : SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        /// <summary>
        /// Returns whatever the delegate yields.
        /// </summary>
        public static bool IsIncrementallyIdenticalTo(
            this Microsoft.CodeAnalysis.CSharp.Syntax.XmlElementStartTagSyntax wrappedInstance, SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
    }

    /// <summary>
    /// End tags are likewise not XmlNodeSyntax nodes, so receivers of this type are matched only by
    /// this class.
    /// </summary>
    public static class XmlElementEndTagSyntaxShimExtensions
    {
        /// <summary>
        /// Read by every accessor initializer below, so its position above them matters.
        /// </summary>
        private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.XmlElementEndTagSyntax);
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.XmlElementEndTagSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.XmlElementEndTagSyntax, int, bool>>(WrappedType, "ContainsDirective");
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
        {
            /// <summary>
            /// Delegate created per TNode and TArg pair on first use with an end tag.
            /// </summary>
            public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.XmlElementEndTagSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.XmlElementEndTagSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(XmlElementEndTagSyntaxShimExtensions.WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.XmlElementEndTagSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.XmlElementEndTagSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

        /// <summary>
        /// Forwards rawKind unchanged to the end-tag delegate.
        /// </summary>
        public static bool ContainsDirective(
            this Microsoft.CodeAnalysis.CSharp.Syntax.XmlElementEndTagSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);

        /// <summary>
        /// Forwards the four inputs to the end-tag store for this pair.
        /// </summary>
        public static TNode FirstAncestorOrSelf<TNode, TArg>(
            this Microsoft.CodeAnalysis.CSharp.Syntax.XmlElementEndTagSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia )
            where TNode : SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        /// <summary>
        /// Passes both nodes through.
        /// </summary>
        public static bool IsIncrementallyIdenticalTo(
            this Microsoft.CodeAnalysis.CSharp.Syntax.XmlElementEndTagSyntax wrappedInstance, SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
    }

    /// <summary>
    /// Preferred over the XmlNodeSyntax class for receivers statically typed as
    /// XmlEmptyElementSyntax, a self-closing element.
    /// </summary>
    public static class XmlEmptyElementSyntaxShimExtensions
    {
        /// <summary>
        /// Accessors in this class are requested against this exact type.
        /// </summary>
        private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.XmlEmptyElementSyntax);
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.XmlEmptyElementSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.XmlEmptyElementSyntax, int, bool>>(WrappedType, "ContainsDirective");
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
        {
            /// <summary>
            /// A separate cached delegate for each TNode and TArg pair used on empty elements.
            /// </summary>
            public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.XmlEmptyElementSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.XmlEmptyElementSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(XmlEmptyElementSyntaxShimExtensions.WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.XmlEmptyElementSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.XmlEmptyElementSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

        /// <summary>
        /// Same rawKind forwarding, with this class's own delegate.
        /// </summary>
        public static bool ContainsDirective(
            this Microsoft.CodeAnalysis.CSharp.Syntax.XmlEmptyElementSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);

        /// <summary>
        /// Forwards to the empty-element store for this pair of type arguments.
        /// </summary>
        public static TNode FirstAncestorOrSelf<TNode, TArg>(
            this Microsoft.CodeAnalysis.CSharp.Syntax.XmlEmptyElementSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia )
            where TNode : SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        /// <summary>
        /// Returns the delegate's bool unchanged.
        /// </summary>
        public static bool IsIncrementallyIdenticalTo(
            this Microsoft.CodeAnalysis.CSharp.Syntax.XmlEmptyElementSyntax wrappedInstance, SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
    }
}
