/*
 * Lets code read and rebuild a Roslyn PrimaryConstructorBaseTypeSyntax node without naming that
 * type at compile time: the node is held as its base class, BaseTypeSyntax, and the concrete type
 * is looked up by its full name. Members inherited from BaseTypeSyntax or SyntaxNode forward
 * straight to the held node. ArgumentList and the methods that return a new wrapper go through
 * delegates that AccessorFactory builds from the looked-up type. Wrappers come only from From,
 * FromOrDefault or the explicit cast, which all check the node with IsInstance first. Equality and
 * hashing depend only on the held node.
 */
namespace ObteLin.ShimLayer
{
    /// <summary>
    /// A readonly value type holding one node reference, so copies are cheap and share that node. A
    /// default instance holds null: equality and GetHashCode still work, but every forwarding
    /// member then throws NullReferenceException.
    /// </summary>
    [ShimWrapper]
    public readonly struct PrimaryConstructorBaseTypeSyntaxWrapper : IWrapper, IEquatable<PrimaryConstructorBaseTypeSyntaxWrapper>
    {
#pragma warning disable IDE0004
        /// <summary>
        /// Looked up once, when the type is first initialised. Static field initialisers run in
        /// textual order, so this field must stay above the accessor fields, which read it when
        /// they are built. If it is moved below them, they are built from a null type.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.CSharp.Syntax.PrimaryConstructorBaseTypeSyntax");
#pragma warning restore IDE0004
        /// <summary>
        /// Shared by every wrapper and every thread and handed to CanWrap in IsInstance, mapping a
        /// runtime node Type to a bool. The concurrent dictionary lets IsInstance run from parallel
        /// analysis without a lock.
        /// </summary>
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<Type, bool> CanWrapCache = new();
        /// <summary>
        /// Typed as BaseTypeSyntax because that is the closest type the code can name. From has
        /// already checked that the node is the looked-up type, or the field is null for a default
        /// wrapper.
        /// </summary>
        private readonly Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeSyntax wrappedInstance;

        /// <summary>
        /// Private, so the only way to get a non-default wrapper is through From or FromOrDefault,
        /// which run the IsInstance check before casting.
        /// </summary>
        private PrimaryConstructorBaseTypeSyntaxWrapper(Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeSyntax wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        public Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeSyntax WrappedInstance => wrappedInstance;
        object IWrapper.WrappedInstance => wrappedInstance;
        /// <summary>
        /// A default wrapper hashes to 0. This matches Equals, where two default wrappers are equal
        /// because static object.Equals(null, null) is true.
        /// </summary>
        public override int GetHashCode() => wrappedInstance is not null ? wrappedInstance.GetHashCode() : 0;

        /// <summary>
        /// A wrapper compares equal to any IWrapper holding an equal node, including wrappers of
        /// other types, and also to the raw node itself. For example, wrapper.Equals(node) is true
        /// when node is the instance it wraps. The two-argument Equals here is the static
        /// object.Equals, which calls the node's own Equals after its null checks.
        /// </summary>
        public override bool Equals(object obj)
            => obj is IWrapper wrapper
                ? Equals(wrappedInstance, wrapper.WrappedInstance)
                : Equals(wrappedInstance, obj);

        /// <summary>
        /// Compares only the held nodes, so two wrappers made separately from the same node are
        /// equal.
        /// </summary>
        public bool Equals(PrimaryConstructorBaseTypeSyntaxWrapper other) => Equals(wrappedInstance, other.wrappedInstance);

        /// <summary>
        /// Same comparison as Equals, so == and Equals always agree, including for two default
        /// wrappers.
        /// </summary>
        public static bool operator ==(PrimaryConstructorBaseTypeSyntaxWrapper left, PrimaryConstructorBaseTypeSyntaxWrapper right) => Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(PrimaryConstructorBaseTypeSyntaxWrapper left, PrimaryConstructorBaseTypeSyntaxWrapper right) => !Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// The properties from here down to Type read the held node directly, because they exist on
        /// BaseTypeSyntax or SyntaxNode. None of them checks for null.
        /// </summary>
        public bool ContainsAnnotations => wrappedInstance.ContainsAnnotations;
        public bool ContainsDiagnostics => wrappedInstance.ContainsDiagnostics;
        public bool ContainsDirectives => wrappedInstance.ContainsDirectives;
        public bool ContainsSkippedText => wrappedInstance.ContainsSkippedText;
        public Microsoft.CodeAnalysis.Text.TextSpan FullSpan => wrappedInstance.FullSpan;
        public bool HasLeadingTrivia => wrappedInstance.HasLeadingTrivia;
        public bool HasStructuredTrivia => wrappedInstance.HasStructuredTrivia;
        public bool HasTrailingTrivia => wrappedInstance.HasTrailingTrivia;
        public bool IsMissing => wrappedInstance.IsMissing;
        public bool IsStructuredTrivia => wrappedInstance.IsStructuredTrivia;
        public string Language => wrappedInstance.Language;
        public Microsoft.CodeAnalysis.SyntaxNode Parent => wrappedInstance.Parent;
        public Microsoft.CodeAnalysis.SyntaxTrivia ParentTrivia => wrappedInstance.ParentTrivia;
        public int RawKind => wrappedInstance.RawKind;
        public Microsoft.CodeAnalysis.Text.TextSpan Span => wrappedInstance.Span;
        public int SpanStart => wrappedInstance.SpanStart;
        public Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax Type => wrappedInstance.Type;
        /// <summary>
        /// ArgumentList is not a member of BaseTypeSyntax, so it is read through the delegate built
        /// for the looked-up type. It can be declared above that delegate because the delegate is
        /// assigned during type initialisation, before any instance exists.
        /// </summary>
        public Microsoft.CodeAnalysis.CSharp.Syntax.ArgumentListSyntax ArgumentList => ArgumentListAccessor.Invoke(wrappedInstance);

        /// <summary>
        /// Each accessor takes the held node as a BaseTypeSyntax receiver and is built once from
        /// WrappedType and a member name. If the name or signature does not match the looked-up
        /// type, the failure comes from AccessorFactory when this type initialises, not at the
        /// call.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ArgumentListSyntax> ArgumentListAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ArgumentListSyntax>>(WrappedType, "ArgumentList");
        /// <summary>
        /// The methods that rebuild the node are declared to return the wrapper type. Callers get
        /// the new node already wrapped and never handle the concrete type.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ArgumentSyntax[], PrimaryConstructorBaseTypeSyntaxWrapper> AddArgumentListArgumentsAccessor = AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ArgumentSyntax[], PrimaryConstructorBaseTypeSyntaxWrapper>>(WrappedType, "AddArgumentListArguments");
        /// <summary>
        /// ContainsDirective and IsIncrementallyIdenticalTo return plain values but still go
        /// through delegates instead of being called on BaseTypeSyntax.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeSyntax, int, bool>>(WrappedType, "ContainsDirective");
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");
        /// <summary>
        /// Update takes both children, the type and the argument list, in that order, and yields a
        /// wrapper of the rebuilt node.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ArgumentListSyntax, PrimaryConstructorBaseTypeSyntaxWrapper> UpdateAccessor = AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ArgumentListSyntax, PrimaryConstructorBaseTypeSyntaxWrapper>>(WrappedType, "Update");
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ArgumentListSyntax, PrimaryConstructorBaseTypeSyntaxWrapper> WithArgumentListAccessor = AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ArgumentListSyntax, PrimaryConstructorBaseTypeSyntaxWrapper>>(WrappedType, "WithArgumentList");
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, PrimaryConstructorBaseTypeSyntaxWrapper> WithTypeAccessor = AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, PrimaryConstructorBaseTypeSyntaxWrapper>>(WrappedType, "WithType");
        /// <summary>
        /// The methods from here down to FirstAncestorOrSelf forward to the held node with their
        /// arguments and defaults unchanged. The optional parameters repeat the node's own
        /// defaults, so callers that leave them out get the same behaviour as calling the node.
        /// </summary>
        public void Accept(Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor visitor) => wrappedInstance.Accept(visitor);
        public TResult Accept<TResult>(Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor<TResult> visitor) => wrappedInstance.Accept<TResult>(visitor);
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> Ancestors(bool ascendOutOfTrivia = true) => wrappedInstance.Ancestors(ascendOutOfTrivia);
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> AncestorsAndSelf(bool ascendOutOfTrivia = true) => wrappedInstance.AncestorsAndSelf(ascendOutOfTrivia);
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> ChildNodes() => wrappedInstance.ChildNodes();
        public Microsoft.CodeAnalysis.ChildSyntaxList ChildNodesAndTokens() => wrappedInstance.ChildNodesAndTokens();
        public Microsoft.CodeAnalysis.SyntaxNodeOrToken ChildThatContainsPosition(int position) => wrappedInstance.ChildThatContainsPosition(position);
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxToken> ChildTokens() => wrappedInstance.ChildTokens();
        public bool Contains(Microsoft.CodeAnalysis.SyntaxNode node) => wrappedInstance.Contains(node);
        public T CopyAnnotationsTo<T>(T node) where T : Microsoft.CodeAnalysis.SyntaxNode => wrappedInstance.CopyAnnotationsTo(node);
        /// <summary>
        /// Each Descendant method has two overloads. One limits the walk to a TextSpan; the other
        /// walks the whole node. The descendIntoChildren predicate and the descendIntoTrivia flag
        /// pass through unchanged.
        /// </summary>
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> DescendantNodes(Microsoft.CodeAnalysis.Text.TextSpan span, System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren = null, bool descendIntoTrivia = false) => wrappedInstance.DescendantNodes(span, descendIntoChildren, descendIntoTrivia);
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> DescendantNodes(System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren = null, bool descendIntoTrivia = false) => wrappedInstance.DescendantNodes(descendIntoChildren, descendIntoTrivia);
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> DescendantNodesAndSelf(Microsoft.CodeAnalysis.Text.TextSpan span, System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren = null, bool descendIntoTrivia = false) => wrappedInstance.DescendantNodesAndSelf(span, descendIntoChildren, descendIntoTrivia);
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> DescendantNodesAndSelf(System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren = null, bool descendIntoTrivia = false) => wrappedInstance.DescendantNodesAndSelf(descendIntoChildren, descendIntoTrivia);
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> DescendantNodesAndTokens(Microsoft.CodeAnalysis.Text.TextSpan span, System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren = null, bool descendIntoTrivia = false) => wrappedInstance.DescendantNodesAndTokens(span, descendIntoChildren, descendIntoTrivia);
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> DescendantNodesAndTokens(System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren = null, bool descendIntoTrivia = false) => wrappedInstance.DescendantNodesAndTokens(descendIntoChildren, descendIntoTrivia);
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> DescendantNodesAndTokensAndSelf(Microsoft.CodeAnalysis.Text.TextSpan span, System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren = null, bool descendIntoTrivia = false) => wrappedInstance.DescendantNodesAndTokensAndSelf(span, descendIntoChildren, descendIntoTrivia);
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> DescendantNodesAndTokensAndSelf(System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren = null, bool descendIntoTrivia = false) => wrappedInstance.DescendantNodesAndTokensAndSelf(descendIntoChildren, descendIntoTrivia);
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxToken> DescendantTokens(Microsoft.CodeAnalysis.Text.TextSpan span, System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren = null, bool descendIntoTrivia = false) => wrappedInstance.DescendantTokens(span, descendIntoChildren, descendIntoTrivia);
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxToken> DescendantTokens(System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren = null, bool descendIntoTrivia = false) => wrappedInstance.DescendantTokens(descendIntoChildren, descendIntoTrivia);
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxTrivia> DescendantTrivia(Microsoft.CodeAnalysis.Text.TextSpan span, System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren = null, bool descendIntoTrivia = false) => wrappedInstance.DescendantTrivia(span, descendIntoChildren, descendIntoTrivia);
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxTrivia> DescendantTrivia(System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren = null, bool descendIntoTrivia = false) => wrappedInstance.DescendantTrivia(descendIntoChildren, descendIntoTrivia);
        public Microsoft.CodeAnalysis.SyntaxNode FindNode(Microsoft.CodeAnalysis.Text.TextSpan span, bool findInsideTrivia, bool getInnermostNodeForTie = false) => wrappedInstance.FindNode(span, findInsideTrivia, getInnermostNodeForTie);
        public Microsoft.CodeAnalysis.SyntaxToken FindToken(int position, bool findInsideTrivia = false) => wrappedInstance.FindToken(position, findInsideTrivia);
        public Microsoft.CodeAnalysis.SyntaxTrivia FindTrivia(int position, bool findInsideTrivia) => wrappedInstance.FindTrivia(position, findInsideTrivia);
        public Microsoft.CodeAnalysis.SyntaxTrivia FindTrivia(int position, System.Func<Microsoft.CodeAnalysis.SyntaxTrivia, bool> stepInto) => wrappedInstance.FindTrivia(position, stepInto);
        public TNode FirstAncestorOrSelf<TNode>(System.Func<TNode, bool> predicate, bool ascendOutOfTrivia = true) where TNode : Microsoft.CodeAnalysis.SyntaxNode => wrappedInstance.FirstAncestorOrSelf(predicate, ascendOutOfTrivia);

        /// <summary>
        /// This overload is generic in two type parameters, so no single delegate field can hold
        /// it. It reads a delegate from a nested generic static class, and each TNode and TArg pair
        /// gets its own delegate, built on the first call with that pair and reused afterwards.
        /// </summary>
        public TNode FirstAncestorOrSelf<TNode, TArg>(System.Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia = true)
            where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor.Invoke(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        }

        /// <summary>
        /// A static field of a generic class exists once for each closed type, such as the pair
        /// (IdentifierNameSyntax, int). It is initialised the first time that pair is used. Passing
        /// typeof(TNode) and typeof(TArg) lets CreateMethod pick the generic FirstAncestorOrSelf
        /// method with those arguments.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            public static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeSyntax, System.Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeSyntax, System.Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", new Type[] { typeof(TNode), typeof(TArg) });
        }

        /// <summary>
        /// The annotation queries forward unchanged. Each has overloads taking a SyntaxAnnotation
        /// instance, one kind string, or, for some, several kinds.
        /// </summary>
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> GetAnnotatedNodes(Microsoft.CodeAnalysis.SyntaxAnnotation syntaxAnnotation) => wrappedInstance.GetAnnotatedNodes(syntaxAnnotation);
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> GetAnnotatedNodes(string annotationKind) => wrappedInstance.GetAnnotatedNodes(annotationKind);
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> GetAnnotatedNodesAndTokens(Microsoft.CodeAnalysis.SyntaxAnnotation annotation) => wrappedInstance.GetAnnotatedNodesAndTokens(annotation);
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> GetAnnotatedNodesAndTokens(string annotationKind) => wrappedInstance.GetAnnotatedNodesAndTokens(annotationKind);
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> GetAnnotatedNodesAndTokens(params string[] annotationKinds) => wrappedInstance.GetAnnotatedNodesAndTokens(annotationKinds);
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxToken> GetAnnotatedTokens(Microsoft.CodeAnalysis.SyntaxAnnotation syntaxAnnotation) => wrappedInstance.GetAnnotatedTokens(syntaxAnnotation);
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxToken> GetAnnotatedTokens(string annotationKind) => wrappedInstance.GetAnnotatedTokens(annotationKind);
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxTrivia> GetAnnotatedTrivia(Microsoft.CodeAnalysis.SyntaxAnnotation annotation) => wrappedInstance.GetAnnotatedTrivia(annotation);
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxTrivia> GetAnnotatedTrivia(string annotationKind) => wrappedInstance.GetAnnotatedTrivia(annotationKind);
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxTrivia> GetAnnotatedTrivia(params string[] annotationKinds) => wrappedInstance.GetAnnotatedTrivia(annotationKinds);
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxAnnotation> GetAnnotations(System.Collections.Generic.IEnumerable<string> annotationKinds) => wrappedInstance.GetAnnotations(annotationKinds);
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxAnnotation> GetAnnotations(string annotationKind) => wrappedInstance.GetAnnotations(annotationKind);
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.Diagnostic> GetDiagnostics() => wrappedInstance.GetDiagnostics();
        public Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax GetFirstDirective(System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, bool> predicate = null) => wrappedInstance.GetFirstDirective(predicate);
        /// <summary>
        /// The four flags pass straight through, and leaving them all false keeps the node's
        /// default choice of first token. GetLastToken mirrors this for the last token.
        /// </summary>
        public Microsoft.CodeAnalysis.SyntaxToken GetFirstToken(bool includeZeroWidth = false, bool includeSkipped = false, bool includeDirectives = false, bool includeDocumentationComments = false) => wrappedInstance.GetFirstToken(includeZeroWidth, includeSkipped, includeDirectives, includeDocumentationComments);
        public Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax GetLastDirective(System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, bool> predicate = null) => wrappedInstance.GetLastDirective(predicate);
        public Microsoft.CodeAnalysis.SyntaxToken GetLastToken(bool includeZeroWidth = false, bool includeSkipped = false, bool includeDirectives = false, bool includeDocumentationComments = false) => wrappedInstance.GetLastToken(includeZeroWidth, includeSkipped, includeDirectives, includeDocumentationComments);
        public Microsoft.CodeAnalysis.SyntaxTriviaList GetLeadingTrivia() => wrappedInstance.GetLeadingTrivia();
        public Microsoft.CodeAnalysis.Location GetLocation() => wrappedInstance.GetLocation();
        public Microsoft.CodeAnalysis.SyntaxReference GetReference() => wrappedInstance.GetReference();
        /// <summary>
        /// Without arguments, the encoding is null and the checksum algorithm is the enum default,
        /// the same as calling GetText on the node.
        /// </summary>
        public Microsoft.CodeAnalysis.Text.SourceText GetText(System.Text.Encoding encoding = null, Microsoft.CodeAnalysis.Text.SourceHashAlgorithm checksumAlgorithm = default) => wrappedInstance.GetText(encoding, checksumAlgorithm);
        public Microsoft.CodeAnalysis.SyntaxTriviaList GetTrailingTrivia() => wrappedInstance.GetTrailingTrivia();
        public bool HasAnnotation(Microsoft.CodeAnalysis.SyntaxAnnotation annotation) => wrappedInstance.HasAnnotation(annotation);
        public bool HasAnnotations(System.Collections.Generic.IEnumerable<string> annotationKinds) => wrappedInstance.HasAnnotations(annotationKinds);
        public bool HasAnnotations(string annotationKind) => wrappedInstance.HasAnnotations(annotationKind);
        public bool IsEquivalentTo(Microsoft.CodeAnalysis.SyntaxNode other) => wrappedInstance.IsEquivalentTo(other);
        /// <summary>
        /// A call with one argument binds to the overload above, because C# prefers a candidate
        /// that needs no default values filled in. So IsEquivalentTo(x) never reaches this
        /// overload; only a call passing topLevel does.
        /// </summary>
        public bool IsEquivalentTo(Microsoft.CodeAnalysis.SyntaxNode node, bool topLevel = false) => wrappedInstance.IsEquivalentTo(node, topLevel);
        public bool IsPartOfStructuredTrivia() => wrappedInstance.IsPartOfStructuredTrivia();
        public Microsoft.CodeAnalysis.CSharp.SyntaxKind Kind() => wrappedInstance.Kind();

        /// <summary>
        /// The error flag makes any call to this member a compile error, so the forwarding body can
        /// only be reached by code that bypasses the compiler's check.
        /// </summary>
        [Obsolete("Syntax serialization support is no longer supported", true)]
        public void SerializeTo(System.IO.Stream stream, System.Threading.CancellationToken cancellationToken = default) => wrappedInstance.SerializeTo(stream, cancellationToken);

        public string ToFullString() => wrappedInstance.ToFullString();
        public void WriteTo(System.IO.TextWriter writer) => wrappedInstance.WriteTo(writer);
        /// <summary>
        /// The params array goes to the delegate as one array argument. Called with no items, it
        /// passes an empty array and still yields a wrapper of whatever the delegate returns.
        /// </summary>
        public PrimaryConstructorBaseTypeSyntaxWrapper AddArgumentListArguments(params Microsoft.CodeAnalysis.CSharp.Syntax.ArgumentSyntax[] items) => AddArgumentListArgumentsAccessor.Invoke(wrappedInstance, items);
        public bool ContainsDirective(int rawKind) => ContainsDirectiveAccessor.Invoke(wrappedInstance, rawKind);

        public bool IsIncrementallyIdenticalTo(Microsoft.CodeAnalysis.SyntaxNode other) => IsIncrementallyIdenticalToAccessor.Invoke(wrappedInstance, other);
        /// <summary>
        /// Roslyn nodes are immutable, so Update, WithArgumentList and WithType return a wrapper of
        /// a new node and leave this wrapper's node unchanged. Callers must use the returned value.
        /// </summary>
        public PrimaryConstructorBaseTypeSyntaxWrapper Update(Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax type, Microsoft.CodeAnalysis.CSharp.Syntax.ArgumentListSyntax argumentList) => UpdateAccessor.Invoke(wrappedInstance, type, argumentList);
        public PrimaryConstructorBaseTypeSyntaxWrapper WithArgumentList(Microsoft.CodeAnalysis.CSharp.Syntax.ArgumentListSyntax argumentList) => WithArgumentListAccessor.Invoke(wrappedInstance, argumentList);
        public PrimaryConstructorBaseTypeSyntaxWrapper WithType(Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax type) => WithTypeAccessor.Invoke(wrappedInstance, type);

        /// <summary>
        /// Explicit because the conversion can fail: it goes through From, so a null node gives a
        /// default wrapper and a node of another type throws InvalidCastException.
        /// </summary>
        public static explicit operator PrimaryConstructorBaseTypeSyntaxWrapper(Microsoft.CodeAnalysis.SyntaxNode instance) => From(instance);
        /// <summary>
        /// Unwrapping cannot fail, so it is implicit. A default wrapper converts to a null
        /// BaseTypeSyntax.
        /// </summary>
        public static implicit operator Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeSyntax(PrimaryConstructorBaseTypeSyntaxWrapper wrapper) => wrapper.wrappedInstance;
        /// <summary>
        /// Returns a null Nullable instead of throwing when IsInstance rejects the node. Unlike
        /// From, it has no null check of its own, so a null node is passed straight to IsInstance.
        /// </summary>
        internal static PrimaryConstructorBaseTypeSyntaxWrapper? FromOrDefault(Microsoft.CodeAnalysis.SyntaxNode instance) => IsInstance(instance) ? new PrimaryConstructorBaseTypeSyntaxWrapper((Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeSyntax)instance) : null;

        public SyntaxNodeAs As => wrappedInstance.As;
        public SyntaxNodeTo To => wrappedInstance.To;

        /// <summary>
        /// Handles three cases in order: a null node, a node IsInstance accepts, and any other
        /// node. The null check comes first, so a null node never reaches IsInstance or GetType.
        /// </summary>
        public static PrimaryConstructorBaseTypeSyntaxWrapper From(Microsoft.CodeAnalysis.SyntaxNode instance)
        {
            if (instance is null)
            {
                // A null node gives a default wrapper rather than an exception, so code can
                // convert optional children without its own null test. That wrapper's forwarding
                // members will throw if used.
                return default;
            }
            else if (IsInstance(instance))
            {
                // The cast to BaseTypeSyntax only checks the static type. IsInstance has already
                // matched the looked-up type.
                return new PrimaryConstructorBaseTypeSyntaxWrapper((Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeSyntax)instance);
            }
            else
            {
                // The message names the node's actual runtime type. For example, passing an
                // IdentifierNameSyntax reports
                // 'Microsoft.CodeAnalysis.CSharp.Syntax.IdentifierNameSyntax' as the type that
                // could not be cast.
                throw new System.InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.CSharp.Syntax.PrimaryConstructorBaseTypeSyntax'");
            }
        }

        /// <summary>
        /// The single type check behind From, FromOrDefault and the explicit cast. It passes the
        /// looked-up type, the shared cache and the node to CanWrap, so all three entry points
        /// accept exactly the same nodes.
        /// </summary>
        public static bool IsInstance(Microsoft.CodeAnalysis.SyntaxNode instance) => WrappedType.CanWrap(CanWrapCache, instance);
    }
}
