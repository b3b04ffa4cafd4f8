/*
 * Exposes members of Roslyn's InterfaceDeclarationSyntax and LabeledStatementSyntax as static and
 * extension methods that forward to stored delegates instead of binding to those members at
 * compile time. Each class keeps the Roslyn type in WrappedType and asks AccessorFactory for one
 * delegate per member when the class is initialized, passing the member name as a string and an
 * array of type arguments. Every public method only invokes its delegate, with the syntax node as
 * the first argument. C# prefers a matching instance member over an extension method, so these
 * extensions are picked only when the referenced Roslyn type lacks that member.
 */
namespace ObteLin.ShimLayer
{
    using global::System;
    using global::Microsoft.CodeAnalysis;
    using global::Microsoft.CodeAnalysis.CSharp.Syntax;
    using global::ObteLin.ShimLayer.Common;

    /// <summary>
    /// Forwards interface-declaration members such as ParameterList, AddParameterListParameters,
    /// Update and WithParameterList through delegates from AccessorFactory. All non-generic
    /// delegates are static readonly fields, so they are built once, when the class is first
    /// touched, and shared by every caller.
    /// </summary>
    public static class InterfaceDeclarationSyntaxShimExtensions
    {
        /// <summary>
        /// Type handed to every AccessorFactory call in this class, including the one in the nested
        /// generic holder. The delegates below are declared after this field, and static
        /// initializers run in textual order, so the field is already set when they read it.
        /// </summary>
        private static readonly Type WrappedType = typeof(global::Microsoft.CodeAnalysis.CSharp.Syntax.InterfaceDeclarationSyntax);
        /// <summary>
        /// Property accessor: the delegate takes the node and returns its ParameterList. If
        /// AccessorFactory throws here or in any later initializer, the first use of this class
        /// fails with a TypeInitializationException, and so does every later use.
        /// </summary>
        private static readonly Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.InterfaceDeclarationSyntax, global::Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax> ParameterListAccessor = AccessorFactory.CreateProperty<Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.InterfaceDeclarationSyntax, global::Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax>>(WrappedType, "ParameterList");
        /// <summary>
        /// Type.EmptyTypes marks a non-generic method. The delegate's second parameter is an array,
        /// and it matches the params array that the public wrapper receives.
        /// </summary>
        private static readonly Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.InterfaceDeclarationSyntax, global::Microsoft.CodeAnalysis.CSharp.Syntax.ParameterSyntax[], global::Microsoft.CodeAnalysis.CSharp.Syntax.InterfaceDeclarationSyntax> AddParameterListParametersAccessor = AccessorFactory.CreateMethod<Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.InterfaceDeclarationSyntax, global::Microsoft.CodeAnalysis.CSharp.Syntax.ParameterSyntax[], global::Microsoft.CodeAnalysis.CSharp.Syntax.InterfaceDeclarationSyntax>>(WrappedType, "AddParameterListParameters", Type.EmptyTypes);
        /// <summary>
        /// Takes the node and an int raw kind and returns a bool, matching the wrapper's signature
        /// one for one.
        /// </summary>
        private static readonly Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.InterfaceDeclarationSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.InterfaceDeclarationSyntax, int, bool>>(WrappedType, "ContainsDirective", Type.EmptyTypes);
        /// <summary>
        /// One closed copy of this nested class exists for each TNode and TArg pair, and each copy
        /// has its own static field. The FirstAncestorOrSelf delegate is therefore built the first
        /// time a pair is used, then reused. A single outer field could not hold delegates for
        /// every pair.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
        {
            /// <summary>
            /// Passes typeof(TNode) and typeof(TArg) as the type arguments, so the target method is
            /// the generic FirstAncestorOrSelf closed over this pair. The outer class name must be
            /// spelled out because WrappedType belongs to the enclosing class.
            /// </summary>
            public static readonly Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.InterfaceDeclarationSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.InterfaceDeclarationSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(InterfaceDeclarationSyntaxShimExtensions.WrappedType, "FirstAncestorOrSelf", new[] { typeof(TNode), typeof(TArg) });
        }
        /// <summary>
        /// Takes the node and another SyntaxNode and returns a bool.
        /// </summary>
        private static readonly Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.InterfaceDeclarationSyntax, global::Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.InterfaceDeclarationSyntax, global::Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo", Type.EmptyTypes);
        /// <summary>
        /// The Func has thirteen inputs: the node plus twelve parts in the order the public Update
        /// wrapper passes them, and ParameterListSyntax comes between the type parameter list and
        /// the base list. The order of the generic arguments here must match that order, because
        /// the delegate is bound by position.
        /// </summary>
        private static readonly Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.InterfaceDeclarationSyntax, global::Microsoft.CodeAnalysis.SyntaxList<global::Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, global::Microsoft.CodeAnalysis.SyntaxTokenList, global::Microsoft.CodeAnalysis.SyntaxToken, global::Microsoft.CodeAnalysis.SyntaxToken, global::Microsoft.CodeAnalysis.CSharp.Syntax.TypeParameterListSyntax, global::Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax, global::Microsoft.CodeAnalysis.CSharp.Syntax.BaseListSyntax, global::Microsoft.CodeAnalysis.SyntaxList<global::Microsoft.CodeAnalysis.CSharp.Syntax.TypeParameterConstraintClauseSyntax>, global::Microsoft.CodeAnalysis.SyntaxToken, global::Microsoft.CodeAnalysis.SyntaxList<global::Microsoft.CodeAnalysis.CSharp.Syntax.MemberDeclarationSyntax>, global::Microsoft.CodeAnalysis.SyntaxToken, global::Microsoft.CodeAnalysis.SyntaxToken, global::Microsoft.CodeAnalysis.CSharp.Syntax.InterfaceDeclarationSyntax> UpdateAccessor_Overload2 = AccessorFactory.CreateMethod<Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.InterfaceDeclarationSyntax, global::Microsoft.CodeAnalysis.SyntaxList<global::Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, global::Microsoft.CodeAnalysis.SyntaxTokenList, global::Microsoft.CodeAnalysis.SyntaxToken, global::Microsoft.CodeAnalysis.SyntaxToken, global::Microsoft.CodeAnalysis.CSharp.Syntax.TypeParameterListSyntax, global::Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax, global::Microsoft.CodeAnalysis.CSharp.Syntax.BaseListSyntax, global::Microsoft.CodeAnalysis.SyntaxList<global::Microsoft.CodeAnalysis.CSharp.Syntax.TypeParameterConstraintClauseSyntax>, global::Microsoft.CodeAnalysis.SyntaxToken, global::Microsoft.CodeAnalysis.SyntaxList<global::Microsoft.CodeAnalysis.CSharp.Syntax.MemberDeclarationSyntax>, global::Microsoft.CodeAnalysis.SyntaxToken, global::Microsoft.CodeAnalysis.SyntaxToken, global::Microsoft.CodeAnalysis.CSharp.Syntax.InterfaceDeclarationSyntax>>(WrappedType, "Update", Type.EmptyTypes);
        /// <summary>
        /// Takes the node and a replacement ParameterListSyntax and returns an
        /// InterfaceDeclarationSyntax.
        /// </summary>
        private static readonly Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.InterfaceDeclarationSyntax, global::Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax, global::Microsoft.CodeAnalysis.CSharp.Syntax.InterfaceDeclarationSyntax> WithParameterListAccessor = AccessorFactory.CreateMethod<Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.InterfaceDeclarationSyntax, global::Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax, global::Microsoft.CodeAnalysis.CSharp.Syntax.InterfaceDeclarationSyntax>>(WrappedType, "WithParameterList", Type.EmptyTypes);
        /// <summary>
        /// Has no this modifier, so it is not an extension method: callers must invoke it as a
        /// plain static method with the node as the argument.
        /// </summary>
        public static global::Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax get_ParameterList(global::Microsoft.CodeAnalysis.CSharp.Syntax.InterfaceDeclarationSyntax wrappedInstance) =>
            ParameterListAccessor(wrappedInstance);
        /// <summary>
        /// Forwards the items array unchanged. Roslyn syntax nodes are immutable, so callers must
        /// keep the returned node rather than the receiver.
        /// </summary>
        public static global::Microsoft.CodeAnalysis.CSharp.Syntax.InterfaceDeclarationSyntax AddParameterListParameters(this global::Microsoft.CodeAnalysis.CSharp.Syntax.InterfaceDeclarationSyntax wrappedInstance, params global::Microsoft.CodeAnalysis.CSharp.Syntax.ParameterSyntax[] items) =>
            AddParameterListParametersAccessor(wrappedInstance, items);
        /// <summary>
        /// The rawKind is an int syntax kind, passed straight through to the delegate.
        /// </summary>
        public static bool ContainsDirective(this global::Microsoft.CodeAnalysis.CSharp.Syntax.InterfaceDeclarationSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);
        /// <summary>
        /// Goes through the nested holder closed over TNode and TArg, so the first call for a new
        /// pair of type arguments also builds that pair's delegate. The predicate, argument and
        /// ascendOutOfTrivia values are forwarded in the order the delegate declares.
        /// </summary>
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this global::Microsoft.CodeAnalysis.CSharp.Syntax.InterfaceDeclarationSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
            where TNode : SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        /// <summary>
        /// Returns whatever the bound IsIncrementallyIdenticalTo reports for the node and other.
        /// </summary>
        public static bool IsIncrementallyIdenticalTo(this global::Microsoft.CodeAnalysis.CSharp.Syntax.InterfaceDeclarationSyntax wrappedInstance, global::Microsoft.CodeAnalysis.SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
        /// <summary>
        /// Every part is forwarded in declaration order to UpdateAccessor_Overload2. Swapping two
        /// SyntaxToken parameters, for example keyword and identifier, would still compile because
        /// their types match, yet each token would land in the other's slot.
        /// </summary>
        public static global::Microsoft.CodeAnalysis.CSharp.Syntax.InterfaceDeclarationSyntax Update(
            this global::Microsoft.CodeAnalysis.CSharp.Syntax.InterfaceDeclarationSyntax wrappedInstance,
            global::Microsoft.CodeAnalysis.SyntaxList<global::Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax> attributeLists,
            global::Microsoft.CodeAnalysis.SyntaxTokenList modifiers,
            global::Microsoft.CodeAnalysis.SyntaxToken keyword,
            global::Microsoft.CodeAnalysis.SyntaxToken identifier,
            global::Microsoft.CodeAnalysis.CSharp.Syntax.TypeParameterListSyntax typeParameterList,
            global::Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax parameterList,
            global::Microsoft.CodeAnalysis.CSharp.Syntax.BaseListSyntax baseList,
            global::Microsoft.CodeAnalysis.SyntaxList<global::Microsoft.CodeAnalysis.CSharp.Syntax.TypeParameterConstraintClauseSyntax> constraintClauses,
            global::Microsoft.CodeAnalysis.SyntaxToken openBraceToken,
            global::Microsoft.CodeAnalysis.SyntaxList<global::Microsoft.CodeAnalysis.CSharp.Syntax.MemberDeclarationSyntax> members,
            global::Microsoft.CodeAnalysis.SyntaxToken closeBraceToken,
            global::Microsoft.CodeAnalysis.SyntaxToken semicolonToken) =>
            UpdateAccessor_Overload2(wrappedInstance, attributeLists, modifiers, keyword, identifier, typeParameterList, parameterList, baseList, constraintClauses, openBraceToken, members, closeBraceToken, semicolonToken);
        /// <summary>
        /// Returns the node the delegate builds with the given parameter list. As with the other
        /// With and Add methods, callers must use the result instead of the receiver.
        /// </summary>
        public static global::Microsoft.CodeAnalysis.CSharp.Syntax.InterfaceDeclarationSyntax WithParameterList(this global::Microsoft.CodeAnalysis.CSharp.Syntax.InterfaceDeclarationSyntax wrappedInstance, global::Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax parameterList) =>
            WithParameterListAccessor(wrappedInstance, parameterList);
    }

    /// <summary>
    /// Forwards labeled-statement members in the same way, covering AttributeLists,
    /// AddAttributeLists and WithAttributeLists together with a five-part Update. It keeps its own
    /// WrappedType and its own generic holder, so none of its delegates are shared with the
    /// interface class above.
    /// </summary>
    public static class LabeledStatementSyntaxShimExtensions
    {
        /// <summary>
        /// Read by every initializer in this class and by the nested holder, so it has to be
        /// declared before them.
        /// </summary>
        private static readonly Type WrappedType = typeof(global::Microsoft.CodeAnalysis.CSharp.Syntax.LabeledStatementSyntax);
        /// <summary>
        /// The property delegate returns a SyntaxList of AttributeListSyntax, which is a struct. No
        /// null result comes back for a node without attributes.
        /// </summary>
        private static readonly Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.LabeledStatementSyntax, global::Microsoft.CodeAnalysis.SyntaxList<global::Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>> AttributeListsAccessor = AccessorFactory.CreateProperty<Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.LabeledStatementSyntax, global::Microsoft.CodeAnalysis.SyntaxList<global::Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>>>(WrappedType, "AttributeLists");
        /// <summary>
        /// Built the same way as AddParameterListParametersAccessor, with Type.EmptyTypes and an
        /// array parameter that receives the wrapper's params items.
        /// </summary>
        private static readonly Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.LabeledStatementSyntax, global::Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[], global::Microsoft.CodeAnalysis.CSharp.Syntax.LabeledStatementSyntax> AddAttributeListsAccessor = AccessorFactory.CreateMethod<Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.LabeledStatementSyntax, global::Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[], global::Microsoft.CodeAnalysis.CSharp.Syntax.LabeledStatementSyntax>>(WrappedType, "AddAttributeLists", Type.EmptyTypes);
        /// <summary>
        /// Takes the node and an int raw kind and returns a bool.
        /// </summary>
        private static readonly Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.LabeledStatementSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.LabeledStatementSyntax, int, bool>>(WrappedType, "ContainsDirective", Type.EmptyTypes);
        /// <summary>
        /// Per-pair holder for FirstAncestorOrSelf, and independent of the holder in the interface
        /// class. Its delegate is built on first use of each TNode and TArg pair.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
        {
            /// <summary>
            /// Uses LabeledStatementSyntaxShimExtensions.WrappedType, so the generic method it
            /// targets is looked up on LabeledStatementSyntax.
            /// </summary>
            public static readonly Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.LabeledStatementSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.LabeledStatementSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(LabeledStatementSyntaxShimExtensions.WrappedType, "FirstAncestorOrSelf", new[] { typeof(TNode), typeof(TArg) });
        }
        /// <summary>
        /// Takes the node and another SyntaxNode and returns a bool.
        /// </summary>
        private static readonly Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.LabeledStatementSyntax, global::Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.LabeledStatementSyntax, global::Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo", Type.EmptyTypes);
        /// <summary>
        /// The Func takes the node plus four parts in the order attribute lists, identifier token,
        /// colon token, statement. The two SyntaxToken slots share a type, so the order must match
        /// the Update wrapper exactly.
        /// </summary>
        private static readonly Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.LabeledStatementSyntax, global::Microsoft.CodeAnalysis.SyntaxList<global::Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, global::Microsoft.CodeAnalysis.SyntaxToken, global::Microsoft.CodeAnalysis.SyntaxToken, global::Microsoft.CodeAnalysis.CSharp.Syntax.StatementSyntax, global::Microsoft.CodeAnalysis.CSharp.Syntax.LabeledStatementSyntax> UpdateAccessor = AccessorFactory.CreateMethod<Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.LabeledStatementSyntax, global::Microsoft.CodeAnalysis.SyntaxList<global::Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, global::Microsoft.CodeAnalysis.SyntaxToken, global::Microsoft.CodeAnalysis.SyntaxToken, global::Microsoft.CodeAnalysis.CSharp.Syntax.StatementSyntax, global::Microsoft.CodeAnalysis.CSharp.Syntax.LabeledStatementSyntax>>(WrappedType, "Update", Type.EmptyTypes);
        /// <summary>
        /// Takes the node and a SyntaxList of attribute lists and returns a LabeledStatementSyntax.
        /// </summary>
        private static readonly Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.LabeledStatementSyntax, global::Microsoft.CodeAnalysis.SyntaxList<global::Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, global::Microsoft.CodeAnalysis.CSharp.Syntax.LabeledStatementSyntax> WithAttributeListsAccessor = AccessorFactory.CreateMethod<Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.LabeledStatementSyntax, global::Microsoft.CodeAnalysis.SyntaxList<global::Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, global::Microsoft.CodeAnalysis.CSharp.Syntax.LabeledStatementSyntax>>(WrappedType, "WithAttributeLists", Type.EmptyTypes);
        /// <summary>
        /// A plain static method, not an extension, so it is called with the node as an ordinary
        /// argument.
        /// </summary>
        public static global::Microsoft.CodeAnalysis.SyntaxList<global::Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax> get_AttributeLists(global::Microsoft.CodeAnalysis.CSharp.Syntax.LabeledStatementSyntax wrappedInstance) =>
            AttributeListsAccessor(wrappedInstance);
        /// <summary>
        /// Forwards the params array as is. An empty call passes a zero-length array rather than
        /// null.
        /// </summary>
        public static global::Microsoft.CodeAnalysis.CSharp.Syntax.LabeledStatementSyntax AddAttributeLists(this global::Microsoft.CodeAnalysis.CSharp.Syntax.LabeledStatementSyntax wrappedInstance, params global::Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[] items) =>
            AddAttributeListsAccessor(wrappedInstance, items);
        /// <summary>
        /// Passes rawKind straight through, as the interface version does.
        /// </summary>
        public static bool ContainsDirective(this global::Microsoft.CodeAnalysis.CSharp.Syntax.LabeledStatementSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);
        /// <summary>
        /// Uses this class's holder closed over TNode and TArg, so delegates built for the
        /// interface class are never reused here.
        /// </summary>
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this global::Microsoft.CodeAnalysis.CSharp.Syntax.LabeledStatementSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
            where TNode : SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        /// <summary>
        /// Returns whatever the bound IsIncrementallyIdenticalTo reports for the node and other.
        /// </summary>
        public static bool IsIncrementallyIdenticalTo(this global::Microsoft.CodeAnalysis.CSharp.Syntax.LabeledStatementSyntax wrappedInstance, global::Microsoft.CodeAnalysis.SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
        /// <summary>
        /// Passes identifier and colonToken in that order. Both are SyntaxToken, so swapping them
        /// would still compile but would give each token the wrong role.
        /// </summary>
        public static global::Microsoft.CodeAnalysis.CSharp.Syntax.LabeledStatementSyntax Update(
            this global::Microsoft.CodeAnalysis.CSharp.Syntax.LabeledStatementSyntax wrappedInstance,
            global::Microsoft.CodeAnalysis.SyntaxList<global::Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax> attributeLists,
            global::Microsoft.CodeAnalysis.SyntaxToken identifier,
            global::Microsoft.CodeAnalysis.SyntaxToken colonToken,
            global::Microsoft.CodeAnalysis.CSharp.Syntax.StatementSyntax statement) =>
            UpdateAccessor(wrappedInstance, attributeLists, identifier, colonToken, statement);
        /// <summary>
        /// Returns the node the delegate builds with the given attribute lists, which callers must
        /// keep in place of the receiver.
        /// </summary>
        public static global::Microsoft.CodeAnalysis.CSharp.Syntax.LabeledStatementSyntax WithAttributeLists(this global::Microsoft.CodeAnalysis.CSharp.Syntax.LabeledStatementSyntax wrappedInstance, global::Microsoft.CodeAnalysis.SyntaxList<global::Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax> attributeLists) =>
            WithAttributeListsAccessor(wrappedInstance, attributeLists);
    }
}
