/*
 * Wraps a Roslyn TypeSyntax node that is meant to be a TupleTypeSyntax, giving callers that
 * class's members through a small value type. Members that TypeSyntax, SyntaxNode or
 * CSharpSyntaxNode declare are called directly through a cast, while the rest run through static
 * delegates that AccessorFactory builds once, by member name, against the type
 * TypeRegister.LatestType resolves. Wrappers are made only by From, FromOrDefault or the explicit
 * cast, each of which checks IsInstance first, and they unwrap implicitly back to TypeSyntax.
 * Equality and hashing follow the wrapped node, so a wrapper equals any IWrapper or raw node
 * holding the same node.
 */
namespace ObteLin.ShimLayer
{
    /// <summary>
    /// A readonly struct-like facade holding one node reference; its default value holds null, and
    /// every member that casts or passes wrappedInstance onward needs a wrapper made from a real
    /// node.
    /// </summary>
    public struct TupleTypeSyntaxWrapper : ObteLin.ShimLayer.IWrapper, System.IEquatable<TupleTypeSyntaxWrapper>
    {
        /// <summary>
        /// Must stay the first static field: C# runs static field initializers in textual order,
        /// and every accessor below reads WrappedType while it is built, so moving this line down
        /// would hand them null.
        /// </summary>
        private static readonly System.Type WrappedType = ObteLin.ShimLayer.Common.TypeRegister.LatestType("Microsoft.CodeAnalysis.CSharp.Syntax.TupleTypeSyntax", null);
        /// <summary>
        /// Shared by every IsInstance call, from any thread, for the life of the process;
        /// IsInstance hands it to TypeExtensions.CanWrap together with WrappedType, and the
        /// concurrent dictionary lets those calls run in parallel.
        /// </summary>
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<System.Type, bool> CanWrapCache = new();
        /// <summary>
        /// Each CreateProperty field binds one property of WrappedType, looked up by the name
        /// string given, to a delegate that takes the node typed as TypeSyntax; renaming a string
        /// here changes which member is bound, not just a label.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, Microsoft.CodeAnalysis.SyntaxToken> CloseParenTokenAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, Microsoft.CodeAnalysis.SyntaxToken>>(WrappedType, "CloseParenToken");
        /// <summary>
        /// Typed to return the list wrapper directly, so Elements hands callers wrapped
        /// TupleElementSyntax items with no conversion in this struct.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, ObteLin.ShimLayer.Common.SeparatedSyntaxListWrapper<ObteLin.ShimLayer.TupleElementSyntaxWrapper>> ElementsAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, ObteLin.ShimLayer.Common.SeparatedSyntaxListWrapper<ObteLin.ShimLayer.TupleElementSyntaxWrapper>>>(WrappedType, "Elements");
        /// <summary>
        /// IsNint, IsNotNull, IsNuint and IsUnmanaged are read through accessors on WrappedType
        /// rather than through the compile-time TypeSyntax members that IsVar uses below.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, bool> IsNintAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, bool>>(WrappedType, "IsNint");
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, bool> IsNotNullAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, bool>>(WrappedType, "IsNotNull");
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, bool> IsNuintAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, bool>>(WrappedType, "IsNuint");
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, bool> IsUnmanagedAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, bool>>(WrappedType, "IsUnmanaged");
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, Microsoft.CodeAnalysis.SyntaxToken> OpenParenTokenAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, Microsoft.CodeAnalysis.SyntaxToken>>(WrappedType, "OpenParenToken");
        /// <summary>
        /// CreateMethod fields bind a method of WrappedType by name; their delegate signatures
        /// return TupleTypeSyntaxWrapper, so each wrapping method below returns a new wrapper
        /// without calling From.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, ObteLin.ShimLayer.TupleElementSyntaxWrapper[], ObteLin.ShimLayer.TupleTypeSyntaxWrapper> AddElementsAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, ObteLin.ShimLayer.TupleElementSyntaxWrapper[], ObteLin.ShimLayer.TupleTypeSyntaxWrapper>>(WrappedType, "AddElements");
        /// <summary>
        /// Bound so that ContainsDirective takes the raw kind as an int rather than a SyntaxKind.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, int, bool> ContainsDirectiveAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, int, bool>>(WrappedType, "ContainsDirective");
        /// <summary>
        /// A generic static holder gives one accessor per closed TNode and TArg pair, built the
        /// first time that pair is used, since a single static field cannot hold a delegate for
        /// every generic instantiation.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode: Microsoft.CodeAnalysis.SyntaxNode
        {
            /// <summary>
            /// The extra Type array passes TNode and TArg so AccessorFactory can pick the matching
            /// generic method on WrappedType; for example FirstAncestorOrSelf&lt;BlockSyntax,
            /// int&gt; gets its own field, built from typeof(BlockSyntax) and typeof(int).
            /// </summary>
            public static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, System.Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, System.Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", new System.Type[] { typeof(TNode), typeof(TArg) });
        }
        /// <summary>
        /// IsIncrementallyIdenticalTo goes through this accessor, not a cast to SyntaxNode, so the
        /// call is bound against WrappedType at run time.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");
        /// <summary>
        /// Update binds the three-argument form, open paren, elements and close paren, matching the
        /// parameter order of the Update method below.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, Microsoft.CodeAnalysis.SyntaxToken, ObteLin.ShimLayer.Common.SeparatedSyntaxListWrapper<ObteLin.ShimLayer.TupleElementSyntaxWrapper>, Microsoft.CodeAnalysis.SyntaxToken, ObteLin.ShimLayer.TupleTypeSyntaxWrapper> UpdateAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, Microsoft.CodeAnalysis.SyntaxToken, ObteLin.ShimLayer.Common.SeparatedSyntaxListWrapper<ObteLin.ShimLayer.TupleElementSyntaxWrapper>, Microsoft.CodeAnalysis.SyntaxToken, ObteLin.ShimLayer.TupleTypeSyntaxWrapper>>(WrappedType, "Update");
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, Microsoft.CodeAnalysis.SyntaxToken, ObteLin.ShimLayer.TupleTypeSyntaxWrapper> WithCloseParenTokenAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, Microsoft.CodeAnalysis.SyntaxToken, ObteLin.ShimLayer.TupleTypeSyntaxWrapper>>(WrappedType, "WithCloseParenToken");
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, ObteLin.ShimLayer.Common.SeparatedSyntaxListWrapper<ObteLin.ShimLayer.TupleElementSyntaxWrapper>, ObteLin.ShimLayer.TupleTypeSyntaxWrapper> WithElementsAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, ObteLin.ShimLayer.Common.SeparatedSyntaxListWrapper<ObteLin.ShimLayer.TupleElementSyntaxWrapper>, ObteLin.ShimLayer.TupleTypeSyntaxWrapper>>(WrappedType, "WithElements");
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, Microsoft.CodeAnalysis.SyntaxToken, ObteLin.ShimLayer.TupleTypeSyntaxWrapper> WithOpenParenTokenAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, Microsoft.CodeAnalysis.SyntaxToken, ObteLin.ShimLayer.TupleTypeSyntaxWrapper>>(WrappedType, "WithOpenParenToken");

        /// <summary>
        /// The only instance state; null in a default wrapper. It is typed as TypeSyntax, so
        /// TypeSyntax members such as IsVar compile directly while tuple members need accessors.
        /// </summary>
        private readonly Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax wrappedInstance;

        /// <summary>
        /// Within this struct only From and FromOrDefault call this, each after IsInstance has
        /// accepted the node, so a non-default wrapper made here always holds a node IsInstance
        /// accepted.
        /// </summary>
        private TupleTypeSyntaxWrapper(Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        /// <summary>
        /// Returns the node as TypeSyntax; null for a default wrapper.
        /// </summary>
        public Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax WrappedInstance => this.wrappedInstance;

        /// <summary>
        /// Explicit IWrapper implementation boxing the same node as object; Equals(object) reads it
        /// from other wrappers to compare nodes across wrapper types.
        /// </summary>
        object IWrapper.WrappedInstance => this.wrappedInstance;

        /// <summary>
        /// Hashes the node itself, so a wrapper and the raw node it holds hash alike, as
        /// Equals(object) requires when it treats them as equal; a default wrapper hashes to 0.
        /// </summary>
        public override int GetHashCode() => this.wrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// &amp;&amp; binds tighter than ||, so this is (IWrapper and same node) or (same node as
        /// obj itself). For a wrapper w around node n, w.Equals((object)n) is true by the second
        /// test, and so is w.Equals(x) for any other IWrapper x whose WrappedInstance is n.
        /// </summary>
        public override bool Equals(object obj) => obj is IWrapper other && Equals(this.wrappedInstance, other.WrappedInstance) || Equals(this.wrappedInstance, obj);

        /// <summary>
        /// The two-argument Equals here is the static object.Equals, so two default wrappers, both
        /// holding null, compare equal, and a default never equals a wrapper holding a node.
        /// </summary>
        public bool Equals(TupleTypeSyntaxWrapper other) => Equals(this.wrappedInstance, other.wrappedInstance);

        /// <summary>
        /// Same comparison as Equals(TupleTypeSyntaxWrapper): true when both hold the same node or
        /// both are default.
        /// </summary>
        public static bool operator ==(TupleTypeSyntaxWrapper left, TupleTypeSyntaxWrapper right) => Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(TupleTypeSyntaxWrapper left, TupleTypeSyntaxWrapper right) => !Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// This and the SyntaxNode-typed members below cast the node and forward; on a default
        /// wrapper the cast yields null and the member access throws NullReferenceException.
        /// </summary>
        public bool ContainsAnnotations => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).ContainsAnnotations;

        public bool ContainsDiagnostics => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).ContainsDiagnostics;

        public bool ContainsDirectives => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).ContainsDirectives;

        public bool ContainsSkippedText => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).ContainsSkippedText;

        public Microsoft.CodeAnalysis.Text.TextSpan FullSpan => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).FullSpan;

        public bool HasLeadingTrivia => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).HasLeadingTrivia;

        public bool HasStructuredTrivia => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).HasStructuredTrivia;

        public bool HasTrailingTrivia => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).HasTrailingTrivia;

        public bool IsMissing => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).IsMissing;

        public bool IsStructuredTrivia => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).IsStructuredTrivia;

        /// <summary>
        /// Read straight from TypeSyntax, with no accessor, because IsVar is declared there.
        /// </summary>
        public bool IsVar => this.wrappedInstance.IsVar;

        public string Language => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).Language;

        public Microsoft.CodeAnalysis.SyntaxNode Parent => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).Parent;

        public Microsoft.CodeAnalysis.SyntaxTrivia ParentTrivia => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).ParentTrivia;

        public int RawKind => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).RawKind;

        public Microsoft.CodeAnalysis.Text.TextSpan Span => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).Span;

        public int SpanStart => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).SpanStart;

        /// <summary>
        /// Reads the close paren through its bound accessor each time; nothing is cached in the
        /// struct.
        /// </summary>
        public Microsoft.CodeAnalysis.SyntaxToken CloseParenToken => CloseParenTokenAccessor(this.wrappedInstance);

        /// <summary>
        /// The returned list wraps the node's element list, so callers work with
        /// TupleElementSyntaxWrapper items rather than raw nodes.
        /// </summary>
        public ObteLin.ShimLayer.Common.SeparatedSyntaxListWrapper<ObteLin.ShimLayer.TupleElementSyntaxWrapper> Elements => ElementsAccessor(this.wrappedInstance);

        /// <summary>
        /// IsNint through IsUnmanaged each call the accessor bound by name in the static fields
        /// above, passing the held node.
        /// </summary>
        public bool IsNint => IsNintAccessor(this.wrappedInstance);

        public bool IsNotNull => IsNotNullAccessor(this.wrappedInstance);

        public bool IsNuint => IsNuintAccessor(this.wrappedInstance);

        public bool IsUnmanaged => IsUnmanagedAccessor(this.wrappedInstance);

        public Microsoft.CodeAnalysis.SyntaxToken OpenParenToken => OpenParenTokenAccessor(this.wrappedInstance);

        /// <summary>
        /// Accept casts to CSharpSyntaxNode, so the visitor's dispatch follows the node's runtime
        /// type, not this wrapper.
        /// </summary>
        public void Accept(Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor visitor) => ((Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode)this.wrappedInstance).Accept(visitor);

        public TResult Accept<TResult>(Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor<TResult> visitor) => ((Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode)this.wrappedInstance).Accept<TResult>(visitor);

        /// <summary>
        /// The traversal members from here down return sequences produced by the wrapped node; they
        /// begin at the node, not at the wrapper, and parents or children come back as raw
        /// SyntaxNode values.
        /// </summary>
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> Ancestors(bool ascendOutOfTrivia) => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).Ancestors(ascendOutOfTrivia);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> AncestorsAndSelf(bool ascendOutOfTrivia) => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).AncestorsAndSelf(ascendOutOfTrivia);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> ChildNodes() => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).ChildNodes();

        public Microsoft.CodeAnalysis.ChildSyntaxList ChildNodesAndTokens() => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).ChildNodesAndTokens();

        public Microsoft.CodeAnalysis.SyntaxNodeOrToken ChildThatContainsPosition(int position) => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).ChildThatContainsPosition(position);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxToken> ChildTokens() => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).ChildTokens();

        public bool Contains(Microsoft.CodeAnalysis.SyntaxNode node) => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).Contains(node);

        public T CopyAnnotationsTo<T>(T node) where T : Microsoft.CodeAnalysis.SyntaxNode => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).CopyAnnotationsTo<T>(node);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> DescendantNodes(Microsoft.CodeAnalysis.Text.TextSpan span, System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).DescendantNodes(span, descendIntoChildren, descendIntoTrivia);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> DescendantNodes(System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).DescendantNodes(descendIntoChildren, descendIntoTrivia);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> DescendantNodesAndSelf(Microsoft.CodeAnalysis.Text.TextSpan span, System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).DescendantNodesAndSelf(span, descendIntoChildren, descendIntoTrivia);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> DescendantNodesAndSelf(System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).DescendantNodesAndSelf(descendIntoChildren, descendIntoTrivia);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> DescendantNodesAndTokens(Microsoft.CodeAnalysis.Text.TextSpan span, System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).DescendantNodesAndTokens(span, descendIntoChildren, descendIntoTrivia);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> DescendantNodesAndTokens(System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).DescendantNodesAndTokens(descendIntoChildren, descendIntoTrivia);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> DescendantNodesAndTokensAndSelf(Microsoft.CodeAnalysis.Text.TextSpan span, System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).DescendantNodesAndTokensAndSelf(span, descendIntoChildren, descendIntoTrivia);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> DescendantNodesAndTokensAndSelf(System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).DescendantNodesAndTokensAndSelf(descendIntoChildren, descendIntoTrivia);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxToken> DescendantTokens(Microsoft.CodeAnalysis.Text.TextSpan span, System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).DescendantTokens(span, descendIntoChildren, descendIntoTrivia);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxToken> DescendantTokens(System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).DescendantTokens(descendIntoChildren, descendIntoTrivia);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxTrivia> DescendantTrivia(Microsoft.CodeAnalysis.Text.TextSpan span, System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).DescendantTrivia(span, descendIntoChildren, descendIntoTrivia);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxTrivia> DescendantTrivia(System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).DescendantTrivia(descendIntoChildren, descendIntoTrivia);

        public Microsoft.CodeAnalysis.SyntaxNode FindNode(Microsoft.CodeAnalysis.Text.TextSpan span, bool findInsideTrivia, bool getInnermostNodeForTie) => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).FindNode(span, findInsideTrivia, getInnermostNodeForTie);

        /// <summary>
        /// FindToken, FindTrivia and the directive and token lookups below use the CSharpSyntaxNode
        /// overloads, reached through a cast to that type.
        /// </summary>
        public Microsoft.CodeAnalysis.SyntaxToken FindToken(int position, bool findInsideTrivia) => ((Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode)this.wrappedInstance).FindToken(position, findInsideTrivia);

        public Microsoft.CodeAnalysis.SyntaxTrivia FindTrivia(int position, bool findInsideTrivia) => ((Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode)this.wrappedInstance).FindTrivia(position, findInsideTrivia);

        public Microsoft.CodeAnalysis.SyntaxTrivia FindTrivia(int position, System.Func<Microsoft.CodeAnalysis.SyntaxTrivia, bool> stepInto) => ((Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode)this.wrappedInstance).FindTrivia(position, stepInto);

        /// <summary>
        /// The single-type-argument overload forwards to SyntaxNode directly; the two-type-argument
        /// overload further down goes through the generic accessor store.
        /// </summary>
        public TNode FirstAncestorOrSelf<TNode>(System.Func<TNode, bool> predicate, bool ascendOutOfTrivia) where TNode : Microsoft.CodeAnalysis.SyntaxNode => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).FirstAncestorOrSelf<TNode>(predicate, ascendOutOfTrivia);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> GetAnnotatedNodes(Microsoft.CodeAnalysis.SyntaxAnnotation syntaxAnnotation) => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).GetAnnotatedNodes(syntaxAnnotation);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> GetAnnotatedNodes(string annotationKind) => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).GetAnnotatedNodes(annotationKind);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> GetAnnotatedNodesAndTokens(Microsoft.CodeAnalysis.SyntaxAnnotation annotation) => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).GetAnnotatedNodesAndTokens(annotation);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> GetAnnotatedNodesAndTokens(string annotationKind) => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).GetAnnotatedNodesAndTokens(annotationKind);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> GetAnnotatedNodesAndTokens(params string[] annotationKinds) => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).GetAnnotatedNodesAndTokens(annotationKinds);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxToken> GetAnnotatedTokens(Microsoft.CodeAnalysis.SyntaxAnnotation syntaxAnnotation) => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).GetAnnotatedTokens(syntaxAnnotation);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxToken> GetAnnotatedTokens(string annotationKind) => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).GetAnnotatedTokens(annotationKind);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxTrivia> GetAnnotatedTrivia(Microsoft.CodeAnalysis.SyntaxAnnotation annotation) => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).GetAnnotatedTrivia(annotation);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxTrivia> GetAnnotatedTrivia(string annotationKind) => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).GetAnnotatedTrivia(annotationKind);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxTrivia> GetAnnotatedTrivia(params string[] annotationKinds) => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).GetAnnotatedTrivia(annotationKinds);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxAnnotation> GetAnnotations(System.Collections.Generic.IEnumerable<string> annotationKinds) => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).GetAnnotations(annotationKinds);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxAnnotation> GetAnnotations(string annotationKind) => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).GetAnnotations(annotationKind);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.Diagnostic> GetDiagnostics() => ((Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode)this.wrappedInstance).GetDiagnostics();

        public Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax GetFirstDirective(System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, bool> predicate) => ((Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode)this.wrappedInstance).GetFirstDirective(predicate);

        public Microsoft.CodeAnalysis.SyntaxToken GetFirstToken(bool includeZeroWidth, bool includeSkipped, bool includeDirectives, bool includeDocumentationComments) => ((Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode)this.wrappedInstance).GetFirstToken(includeZeroWidth, includeSkipped, includeDirectives, includeDocumentationComments);

        public Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax GetLastDirective(System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, bool> predicate) => ((Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode)this.wrappedInstance).GetLastDirective(predicate);

        public Microsoft.CodeAnalysis.SyntaxToken GetLastToken(bool includeZeroWidth, bool includeSkipped, bool includeDirectives, bool includeDocumentationComments) => ((Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode)this.wrappedInstance).GetLastToken(includeZeroWidth, includeSkipped, includeDirectives, includeDocumentationComments);

        public Microsoft.CodeAnalysis.SyntaxTriviaList GetLeadingTrivia() => ((Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode)this.wrappedInstance).GetLeadingTrivia();

        public Microsoft.CodeAnalysis.Location GetLocation() => ((Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode)this.wrappedInstance).GetLocation();

        public Microsoft.CodeAnalysis.SyntaxReference GetReference() => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).GetReference();

        public Microsoft.CodeAnalysis.Text.SourceText GetText(System.Text.Encoding encoding, Microsoft.CodeAnalysis.Text.SourceHashAlgorithm checksumAlgorithm) => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).GetText(encoding, checksumAlgorithm);

        public Microsoft.CodeAnalysis.SyntaxTriviaList GetTrailingTrivia() => ((Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode)this.wrappedInstance).GetTrailingTrivia();

        public bool HasAnnotation(Microsoft.CodeAnalysis.SyntaxAnnotation annotation) => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).HasAnnotation(annotation);

        public bool HasAnnotations(System.Collections.Generic.IEnumerable<string> annotationKinds) => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).HasAnnotations(annotationKinds);

        public bool HasAnnotations(string annotationKind) => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).HasAnnotations(annotationKind);

        public bool IsEquivalentTo(Microsoft.CodeAnalysis.SyntaxNode other) => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).IsEquivalentTo(other);

        public bool IsEquivalentTo(Microsoft.CodeAnalysis.SyntaxNode node, bool topLevel) => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).IsEquivalentTo(node, topLevel);

        /// <summary>
        /// Unlike IsEquivalentTo, this goes through the accessor bound on WrappedType, so the
        /// argument is passed to the method found at run time.
        /// </summary>
        public bool IsIncrementallyIdenticalTo(Microsoft.CodeAnalysis.SyntaxNode other) => IsIncrementallyIdenticalToAccessor(this.wrappedInstance, other);

        public bool IsPartOfStructuredTrivia() => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).IsPartOfStructuredTrivia();

        public Microsoft.CodeAnalysis.CSharp.SyntaxKind Kind() => ((Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode)this.wrappedInstance).Kind();

        /// <summary>
        /// Obsolete with error set to true, so any call to it fails to compile; the body only
        /// forwards to the node.
        /// </summary>
        [System.Obsolete("Syntax serialization support is no longer supported", true)]
        public void SerializeTo(System.IO.Stream stream, System.Threading.CancellationToken cancellationToken) => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).SerializeTo(stream, cancellationToken);

        public string ToFullString() => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).ToFullString();

        public void WriteTo(System.IO.TextWriter writer) => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).WriteTo(writer);

        /// <summary>
        /// The params array is passed to the bound AddElements as is; the result is a new wrapper
        /// around a new node, and this wrapper's node is left as it was.
        /// </summary>
        public ObteLin.ShimLayer.TupleTypeSyntaxWrapper AddElements(params ObteLin.ShimLayer.TupleElementSyntaxWrapper[] items) => AddElementsAccessor(this.wrappedInstance, items);

        /// <summary>
        /// Takes the directive kind as a raw int and asks the bound ContainsDirective whether the
        /// node holds a directive of that kind.
        /// </summary>
        public bool ContainsDirective(int rawKind) => ContainsDirectiveAccessor(this.wrappedInstance, rawKind);

        /// <summary>
        /// Touching FirstAncestorOrSelfAccessor_GenericStore&lt;TNode, TArg&gt; builds that pair's
        /// delegate on first use; later calls with the same type arguments reuse it.
        /// </summary>
        public TNode FirstAncestorOrSelf<TNode, TArg>(System.Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : Microsoft.CodeAnalysis.SyntaxNode => FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(this.wrappedInstance, predicate, argument, ascendOutOfTrivia);

        /// <summary>
        /// Passes all three parts at once; the returned wrapper holds the node the bound Update
        /// produces, and the wrapper this is called on keeps its own node.
        /// </summary>
        public ObteLin.ShimLayer.TupleTypeSyntaxWrapper Update(Microsoft.CodeAnalysis.SyntaxToken openParenToken, ObteLin.ShimLayer.Common.SeparatedSyntaxListWrapper<ObteLin.ShimLayer.TupleElementSyntaxWrapper> elements, Microsoft.CodeAnalysis.SyntaxToken closeParenToken) => UpdateAccessor(this.wrappedInstance, openParenToken, elements, closeParenToken);

        /// <summary>
        /// WithCloseParenToken, WithElements and WithOpenParenToken each replace one part through
        /// their accessor and return a new wrapper, leaving this one holding the original node.
        /// </summary>
        public ObteLin.ShimLayer.TupleTypeSyntaxWrapper WithCloseParenToken(Microsoft.CodeAnalysis.SyntaxToken closeParenToken) => WithCloseParenTokenAccessor(this.wrappedInstance, closeParenToken);

        public ObteLin.ShimLayer.TupleTypeSyntaxWrapper WithElements(ObteLin.ShimLayer.Common.SeparatedSyntaxListWrapper<ObteLin.ShimLayer.TupleElementSyntaxWrapper> elements) => WithElementsAccessor(this.wrappedInstance, elements);

        public ObteLin.ShimLayer.TupleTypeSyntaxWrapper WithOpenParenToken(Microsoft.CodeAnalysis.SyntaxToken openParenToken) => WithOpenParenTokenAccessor(this.wrappedInstance, openParenToken);

        /// <summary>
        /// Goes through From, so casting null yields a default wrapper and casting a node
        /// IsInstance rejects throws InvalidCastException.
        /// </summary>
        public static explicit operator TupleTypeSyntaxWrapper(Microsoft.CodeAnalysis.SyntaxNode instance) => From(instance);

        /// <summary>
        /// Unwraps to the held node; a default wrapper converts to null, never throwing.
        /// </summary>
        public static implicit operator Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax(ObteLin.ShimLayer.TupleTypeSyntaxWrapper wrapper) => wrapper.wrappedInstance;

        /// <summary>
        /// Returns null rather than throwing when IsInstance rejects the node, giving callers a
        /// test-and-wrap in one step; the cast to TypeSyntax runs only after that check passes.
        /// </summary>
        internal static TupleTypeSyntaxWrapper? FromOrDefault(Microsoft.CodeAnalysis.SyntaxNode instance) => IsInstance(instance) ? new TupleTypeSyntaxWrapper((Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax)instance) : null;

        /// <summary>
        /// As and To forward to the wrapped node's own As and To members, so they read from the
        /// node, not the wrapper.
        /// </summary>
        public ObteLin.ShimLayer.SyntaxNodeAs As => this.wrappedInstance.As;

        public ObteLin.ShimLayer.SyntaxNodeTo To => this.wrappedInstance.To;

        /// <summary>
        /// The checked way to wrap a node: null gives a default wrapper, an accepted node gives a
        /// wrapper around it, and any other node throws.
        /// </summary>
        public static TupleTypeSyntaxWrapper From(Microsoft.CodeAnalysis.SyntaxNode instance)
        {
            // The null test runs before IsInstance, so a null node never reaches CanWrap here. For
            // a node IsInstance rejects, the message names its runtime type, for example "Cannot
            // cast 'Microsoft.CodeAnalysis.CSharp.Syntax.IdentifierNameSyntax' to
            // 'Microsoft.CodeAnalysis.CSharp.Syntax.TupleTypeSyntax'".
            return instance == null
                       ? default
                       : IsInstance(instance)
                           ? new TupleTypeSyntaxWrapper((Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax)instance)
                           : throw new System.InvalidCastException("Cannot cast '" + instance.GetType().FullName + "' to 'Microsoft.CodeAnalysis.CSharp.Syntax.TupleTypeSyntax'");
        }

        /// <summary>
        /// The single test that From, FromOrDefault and the explicit cast depend on; it passes the
        /// type resolved in WrappedType, the shared CanWrapCache and the node to
        /// TypeExtensions.CanWrap and returns its answer.
        /// </summary>
        public static bool IsInstance(Microsoft.CodeAnalysis.SyntaxNode instance) =>
            ObteLin.ShimLayer.Extensions.TypeExtensions.CanWrap(WrappedType, CanWrapCache, instance);
    }
}
