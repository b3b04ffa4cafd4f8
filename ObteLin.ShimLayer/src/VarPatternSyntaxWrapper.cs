/*
 * Wraps a C# syntax node whose runtime type is the one resolved from the VarPatternSyntax name,
 * and exposes that node through a strongly typed struct. General node queries forward straight to
 * the stored CSharpSyntaxNode. The var-pattern members, plus ContainsDirective,
 * IsIncrementallyIdenticalTo and the two-argument FirstAncestorOrSelf, go through delegates that
 * are built once from WrappedType and a member name. Callers get a wrapper through From,
 * FromOrDefault or a conversion operator, and each of these checks IsInstance first. Equality,
 * hashing and the conversions to and from the pattern wrappers all work on the single wrapped
 * node.
 */
namespace ObteLin.ShimLayer;

/// <summary>
/// As a readonly struct with one reference field, the wrapper is cheap to copy, and copies share
/// the same node. Its default value holds a null node, and From also returns that value for null
/// input.
/// </summary>
public readonly struct VarPatternSyntaxWrapper : IWrapper, IEquatable<VarPatternSyntaxWrapper>
{
    /// <summary>
    /// All the accessor delegates below are created from this type, so it must be resolved first.
    /// Static readonly initializers run in textual order, which ensures this.
    /// </summary>
    private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.CSharp.Syntax.VarPatternSyntax");
    /// <summary>
    /// The cache is shared by all calls to IsInstance and keyed by Type. This lets CanWrap keep one
    /// answer per runtime node type across threads.
    /// </summary>
    private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new();
    /// <summary>
    /// Each accessor is created once per process when the struct's statics initialize, and every
    /// call then reuses it. The delegate takes the raw node as its first argument and returns the
    /// already wrapped Designation.
    /// </summary>
    private static readonly Func<CSharpSyntaxNode, VariableDesignationSyntaxWrapper> DesignationAccessor = AccessorFactory.CreateProperty<Func<CSharpSyntaxNode, VariableDesignationSyntaxWrapper>>(WrappedType, "Designation");
    private static readonly Func<CSharpSyntaxNode, SyntaxToken> VarKeywordAccessor = AccessorFactory.CreateProperty<Func<CSharpSyntaxNode, SyntaxToken>>(WrappedType, "VarKeyword");
    /// <summary>
    /// Here the method is reached through a delegate rather than a direct call on CSharpSyntaxNode.
    /// The same holds for IsIncrementallyIdenticalTo on the next line.
    /// </summary>
    private static readonly Func<CSharpSyntaxNode, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<CSharpSyntaxNode, int, bool>>(WrappedType, "ContainsDirective");
    private static readonly Func<CSharpSyntaxNode, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<CSharpSyntaxNode, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");
    /// <summary>
    /// The Update, WithDesignation and WithVarKeyword delegates return a VarPatternSyntaxWrapper
    /// directly, so callers never see the raw result node.
    /// </summary>
    private static readonly Func<CSharpSyntaxNode, SyntaxToken, VariableDesignationSyntaxWrapper, VarPatternSyntaxWrapper> UpdateAccessor = AccessorFactory.CreateMethod<Func<CSharpSyntaxNode, SyntaxToken, VariableDesignationSyntaxWrapper, VarPatternSyntaxWrapper>>(WrappedType, "Update");
    private static readonly Func<CSharpSyntaxNode, VariableDesignationSyntaxWrapper, VarPatternSyntaxWrapper> WithDesignationAccessor = AccessorFactory.CreateMethod<Func<CSharpSyntaxNode, VariableDesignationSyntaxWrapper, VarPatternSyntaxWrapper>>(WrappedType, "WithDesignation");
    private static readonly Func<CSharpSyntaxNode, SyntaxToken, VarPatternSyntaxWrapper> WithVarKeywordAccessor = AccessorFactory.CreateMethod<Func<CSharpSyntaxNode, SyntaxToken, VarPatternSyntaxWrapper>>(WrappedType, "WithVarKeyword");
    /// <summary>
    /// This is the only instance state. It is null only for the default wrapper, because the
    /// private constructor is reached only after an IsInstance check.
    /// </summary>
    private readonly CSharpSyntaxNode wrappedInstance;

    /// <summary>
    /// The constructor is private, so every wrapper outside this struct comes from From,
    /// FromOrDefault or a conversion operator. Each of those validates the node type first.
    /// </summary>
    private VarPatternSyntaxWrapper(CSharpSyntaxNode wrappedInstance) =>
        this.wrappedInstance = wrappedInstance;

    /// <summary>
    /// Returns null for a default wrapper.
    /// </summary>
    public CSharpSyntaxNode WrappedInstance => wrappedInstance;
    /// <summary>
    /// The untyped view used by Equals(object) to compare against any other IWrapper.
    /// </summary>
    object IWrapper.WrappedInstance => wrappedInstance;

    /// <summary>
    /// A default wrapper hashes to 0. Any other wrapper hashes as its node does, so a wrapper and
    /// its raw node land in the same hash bucket.
    /// </summary>
    public override int GetHashCode() =>
        wrappedInstance?.GetHashCode() ?? 0;

    /// <summary>
    /// Because &amp;&amp; binds tighter than ||, this is true when obj is a wrapper over an equal
    /// node, or when obj is the raw node itself. For example, a wrapper over node N equals both
    /// another wrapper over N and N itself.
    /// </summary>
    public override bool Equals(object obj) =>
        obj is IWrapper wrapper && Equals(wrappedInstance, wrapper.WrappedInstance) || Equals(wrappedInstance, obj);

    /// <summary>
    /// The two-argument Equals here is object.Equals, which handles nulls. Two default wrappers are
    /// therefore equal, and a default wrapper never equals a wrapper holding a node.
    /// </summary>
    public bool Equals(VarPatternSyntaxWrapper other) =>
        Equals(wrappedInstance, other.wrappedInstance);

    /// <summary>
    /// This uses the same null-tolerant comparison as Equals, so == and != agree with it.
    /// </summary>
    public static bool operator ==(VarPatternSyntaxWrapper left, VarPatternSyntaxWrapper right) =>
        Equals(left.wrappedInstance, right.wrappedInstance);

    public static bool operator !=(VarPatternSyntaxWrapper left, VarPatternSyntaxWrapper right) =>
        !Equals(left.wrappedInstance, right.wrappedInstance);

    /// <summary>
    /// These forwarders need a non-null node. On a default wrapper they throw
    /// NullReferenceException.
    /// </summary>
    public bool ContainsAnnotations => wrappedInstance.ContainsAnnotations;
    public bool ContainsDiagnostics => wrappedInstance.ContainsDiagnostics;
    public bool ContainsDirectives => wrappedInstance.ContainsDirectives;
    public bool ContainsSkippedText => wrappedInstance.ContainsSkippedText;
    public TextSpan FullSpan => wrappedInstance.FullSpan;
    public bool HasLeadingTrivia => wrappedInstance.HasLeadingTrivia;
    public bool HasStructuredTrivia => wrappedInstance.HasStructuredTrivia;
    public bool HasTrailingTrivia => wrappedInstance.HasTrailingTrivia;
    public bool IsMissing => wrappedInstance.IsMissing;
    public bool IsStructuredTrivia => wrappedInstance.IsStructuredTrivia;
    public string Language => wrappedInstance.Language;
    public SyntaxNode Parent => wrappedInstance.Parent;
    public SyntaxTrivia ParentTrivia => wrappedInstance.ParentTrivia;
    public int RawKind => wrappedInstance.RawKind;
    public TextSpan Span => wrappedInstance.Span;
    public int SpanStart => wrappedInstance.SpanStart;
    /// <summary>
    /// This invokes the delegate on the stored node, so the result is typed as the designation
    /// wrapper rather than as a raw node.
    /// </summary>
    public VariableDesignationSyntaxWrapper Designation => DesignationAccessor(wrappedInstance);
    public SyntaxToken VarKeyword => VarKeywordAccessor(wrappedInstance);
    public void Accept(CSharpSyntaxVisitor visitor) =>
        wrappedInstance.Accept(visitor);

    public TResult Accept<TResult>(CSharpSyntaxVisitor<TResult> visitor) =>
        wrappedInstance.Accept(visitor);

    public IEnumerable<SyntaxNode> Ancestors(bool ascendOutOfTrivia) =>
        wrappedInstance.Ancestors(ascendOutOfTrivia);

    public IEnumerable<SyntaxNode> AncestorsAndSelf(bool ascendOutOfTrivia) =>
        wrappedInstance.AncestorsAndSelf(ascendOutOfTrivia);

    public IEnumerable<SyntaxNode> ChildNodes() =>
        wrappedInstance.ChildNodes();

    public ChildSyntaxList ChildNodesAndTokens() =>
        wrappedInstance.ChildNodesAndTokens();

    public SyntaxNodeOrToken ChildThatContainsPosition(int position) =>
        wrappedInstance.ChildThatContainsPosition(position);

    public IEnumerable<SyntaxToken> ChildTokens() =>
        wrappedInstance.ChildTokens();

    public bool Contains(SyntaxNode node) =>
        wrappedInstance.Contains(node);

    public T CopyAnnotationsTo<T>(T node) where T : SyntaxNode =>
        wrappedInstance.CopyAnnotationsTo(node);

    public IEnumerable<SyntaxNode> DescendantNodes(TextSpan span, Func<SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
        wrappedInstance.DescendantNodes(span, descendIntoChildren, descendIntoTrivia);

    public IEnumerable<SyntaxNode> DescendantNodes(Func<SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
        wrappedInstance.DescendantNodes(descendIntoChildren, descendIntoTrivia);

    public IEnumerable<SyntaxNode> DescendantNodesAndSelf(TextSpan span, Func<SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
        wrappedInstance.DescendantNodesAndSelf(span, descendIntoChildren, descendIntoTrivia);

    public IEnumerable<SyntaxNode> DescendantNodesAndSelf(Func<SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
        wrappedInstance.DescendantNodesAndSelf(descendIntoChildren, descendIntoTrivia);

    public IEnumerable<SyntaxNodeOrToken> DescendantNodesAndTokens(TextSpan span, Func<SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
        wrappedInstance.DescendantNodesAndTokens(span, descendIntoChildren, descendIntoTrivia);

    public IEnumerable<SyntaxNodeOrToken> DescendantNodesAndTokens(Func<SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
        wrappedInstance.DescendantNodesAndTokens(descendIntoChildren, descendIntoTrivia);

    public IEnumerable<SyntaxNodeOrToken> DescendantNodesAndTokensAndSelf(TextSpan span, Func<SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
        wrappedInstance.DescendantNodesAndTokensAndSelf(span, descendIntoChildren, descendIntoTrivia);

    public IEnumerable<SyntaxNodeOrToken> DescendantNodesAndTokensAndSelf(Func<SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
        wrappedInstance.DescendantNodesAndTokensAndSelf(descendIntoChildren, descendIntoTrivia);

    public IEnumerable<SyntaxToken> DescendantTokens(TextSpan span, Func<SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
        wrappedInstance.DescendantTokens(span, descendIntoChildren, descendIntoTrivia);

    public IEnumerable<SyntaxToken> DescendantTokens(Func<SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
        wrappedInstance.DescendantTokens(descendIntoChildren, descendIntoTrivia);

    public IEnumerable<SyntaxTrivia> DescendantTrivia(TextSpan span, Func<SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
        wrappedInstance.DescendantTrivia(span, descendIntoChildren, descendIntoTrivia);

    public IEnumerable<SyntaxTrivia> DescendantTrivia(Func<SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
        wrappedInstance.DescendantTrivia(descendIntoChildren, descendIntoTrivia);

    public SyntaxNode FindNode(TextSpan span, bool findInsideTrivia, bool getInnermostNodeForTie) =>
        wrappedInstance.FindNode(span, findInsideTrivia, getInnermostNodeForTie);

    public SyntaxToken FindToken(int position, bool findInsideTrivia) =>
        wrappedInstance.FindToken(position, findInsideTrivia);

    public SyntaxTrivia FindTrivia(int position, bool findInsideTrivia) =>
        wrappedInstance.FindTrivia(position, findInsideTrivia);

    public SyntaxTrivia FindTrivia(int position, Func<SyntaxTrivia, bool> stepInto) =>
        wrappedInstance.FindTrivia(position, stepInto);

    public TNode FirstAncestorOrSelf<TNode>(Func<TNode, bool> predicate, bool ascendOutOfTrivia) where TNode : SyntaxNode =>
        wrappedInstance.FirstAncestorOrSelf(predicate, ascendOutOfTrivia);

    public IEnumerable<SyntaxNode> GetAnnotatedNodes(SyntaxAnnotation syntaxAnnotation) =>
        wrappedInstance.GetAnnotatedNodes(syntaxAnnotation);

    public IEnumerable<SyntaxNode> GetAnnotatedNodes(string annotationKind) =>
        wrappedInstance.GetAnnotatedNodes(annotationKind);

    public IEnumerable<SyntaxNodeOrToken> GetAnnotatedNodesAndTokens(SyntaxAnnotation annotation) =>
        wrappedInstance.GetAnnotatedNodesAndTokens(annotation);

    public IEnumerable<SyntaxNodeOrToken> GetAnnotatedNodesAndTokens(string annotationKind) =>
        wrappedInstance.GetAnnotatedNodesAndTokens(annotationKind);

    public IEnumerable<SyntaxNodeOrToken> GetAnnotatedNodesAndTokens(params string[] annotationKinds) =>
        wrappedInstance.GetAnnotatedNodesAndTokens(annotationKinds);

    public IEnumerable<SyntaxToken> GetAnnotatedTokens(SyntaxAnnotation syntaxAnnotation) =>
        wrappedInstance.GetAnnotatedTokens(syntaxAnnotation);

    public IEnumerable<SyntaxToken> GetAnnotatedTokens(string annotationKind) =>
        wrappedInstance.GetAnnotatedTokens(annotationKind);

    public IEnumerable<SyntaxTrivia> GetAnnotatedTrivia(SyntaxAnnotation annotation) =>
        wrappedInstance.GetAnnotatedTrivia(annotation);

    public IEnumerable<SyntaxTrivia> GetAnnotatedTrivia(string annotationKind) =>
        wrappedInstance.GetAnnotatedTrivia(annotationKind);

    public IEnumerable<SyntaxTrivia> GetAnnotatedTrivia(params string[] annotationKinds) =>
        wrappedInstance.GetAnnotatedTrivia(annotationKinds);

    public IEnumerable<SyntaxAnnotation> GetAnnotations(IEnumerable<string> annotationKinds) =>
        wrappedInstance.GetAnnotations(annotationKinds);

    public IEnumerable<SyntaxAnnotation> GetAnnotations(string annotationKind) =>
        wrappedInstance.GetAnnotations(annotationKind);

    public IEnumerable<Diagnostic> GetDiagnostics() =>
        wrappedInstance.GetDiagnostics();

    public DirectiveTriviaSyntax GetFirstDirective(Func<DirectiveTriviaSyntax, bool> predicate) =>
        wrappedInstance.GetFirstDirective(predicate);

    public SyntaxToken GetFirstToken(bool includeZeroWidth, bool includeSkipped, bool includeDirectives, bool includeDocumentationComments) =>
        wrappedInstance.GetFirstToken(includeZeroWidth, includeSkipped, includeDirectives, includeDocumentationComments);

    /// <summary>
    /// The rawKind argument is passed through unchanged to the delegate built for
    /// ContainsDirective.
    /// </summary>
    public bool ContainsDirective(int rawKind) =>
        ContainsDirectiveAccessor(wrappedInstance, rawKind);

    public DirectiveTriviaSyntax GetLastDirective(Func<DirectiveTriviaSyntax, bool> predicate) =>
        wrappedInstance.GetLastDirective(predicate);

    public SyntaxToken GetLastToken(bool includeZeroWidth, bool includeSkipped, bool includeDirectives, bool includeDocumentationComments) =>
        wrappedInstance.GetLastToken(includeZeroWidth, includeSkipped, includeDirectives, includeDocumentationComments);

    public SyntaxTriviaList GetLeadingTrivia() =>
        wrappedInstance.GetLeadingTrivia();

    public Location GetLocation() =>
        wrappedInstance.GetLocation();

    public SyntaxReference GetReference() =>
        wrappedInstance.GetReference();

    /// <summary>
    /// The delegate comes from a nested generic holder. Each TNode and TArg pair therefore gets its
    /// own delegate, built on the first call with that pair.
    /// </summary>
    public TNode FirstAncestorOrSelf<TNode, TArg>(Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : SyntaxNode =>
        FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

    public SourceText GetText(Encoding encoding, SourceHashAlgorithm checksumAlgorithm) =>
        wrappedInstance.GetText(encoding, checksumAlgorithm);

    public SyntaxTriviaList GetTrailingTrivia() =>
        wrappedInstance.GetTrailingTrivia();

    public bool HasAnnotation(SyntaxAnnotation annotation) =>
        wrappedInstance.HasAnnotation(annotation);

    public bool HasAnnotations(IEnumerable<string> annotationKinds) =>
        wrappedInstance.HasAnnotations(annotationKinds);

    public bool HasAnnotations(string annotationKind) =>
        wrappedInstance.HasAnnotations(annotationKind);

    public bool IsEquivalentTo(SyntaxNode other) =>
        wrappedInstance.IsEquivalentTo(other);

    /// <summary>
    /// The result comes from the delegate, not from a direct call on the node, so it reflects the
    /// member found on WrappedType.
    /// </summary>
    public bool IsIncrementallyIdenticalTo(SyntaxNode other) =>
        IsIncrementallyIdenticalToAccessor(wrappedInstance, other);

    public bool IsEquivalentTo(SyntaxNode node, bool topLevel) =>
        wrappedInstance.IsEquivalentTo(node, topLevel);

    public bool IsPartOfStructuredTrivia() =>
        wrappedInstance.IsPartOfStructuredTrivia();

    public SyntaxKind Kind() =>
        wrappedInstance.Kind();

    /// <summary>
    /// The error flag makes any call to this member a compile error. The body can only be reached
    /// through reflection.
    /// </summary>
    [Obsolete("Syntax serialization support is no longer supported", error: true)]
    public void SerializeTo(Stream stream, CancellationToken cancellationToken) =>
        wrappedInstance.SerializeTo(stream, cancellationToken);

    /// <summary>
    /// Roslyn syntax nodes are immutable, so the node held by this wrapper is left unchanged. The
    /// caller must use the returned wrapper.
    /// </summary>
    public VarPatternSyntaxWrapper Update(SyntaxToken varKeyword, VariableDesignationSyntaxWrapper designation) =>
        UpdateAccessor(wrappedInstance, varKeyword, designation);

    public string ToFullString() =>
        wrappedInstance.ToFullString();

    /// <summary>
    /// Like Update, this leaves the current wrapper and node as they are and returns a wrapper from
    /// the delegate.
    /// </summary>
    public VarPatternSyntaxWrapper WithDesignation(VariableDesignationSyntaxWrapper designation) =>
        WithDesignationAccessor(wrappedInstance, designation);

    public VarPatternSyntaxWrapper WithVarKeyword(SyntaxToken varKeyword) =>
        WithVarKeywordAccessor(wrappedInstance, varKeyword);

    public void WriteTo(TextWriter writer) =>
        wrappedInstance.WriteTo(writer);

    /// <summary>
    /// Conversion from any SyntaxNode has the same rules as From: null becomes the default wrapper,
    /// and a node of another type throws.
    /// </summary>
    public static explicit operator VarPatternSyntaxWrapper(SyntaxNode instance) =>
        From(instance);

    /// <summary>
    /// Unwrapping a default wrapper yields null rather than throwing.
    /// </summary>
    public static implicit operator CSharpSyntaxNode(VarPatternSyntaxWrapper wrapper) =>
        wrapper.wrappedInstance;

    /// <summary>
    /// Unlike From, this reports a mismatch by returning null instead of throwing. It is internal,
    /// so callers outside the assembly must use From or IsInstance.
    /// </summary>
    internal static VarPatternSyntaxWrapper? FromOrDefault(SyntaxNode instance) =>
        IsInstance(instance) ? new VarPatternSyntaxWrapper((CSharpSyntaxNode)instance) : null;

    public SyntaxNodeAs As => wrappedInstance.As;
    public SyntaxNodeTo To => wrappedInstance.To;

    /// <summary>
    /// There are three cases. A null instance gives default, a matching node is wrapped, and
    /// anything else throws InvalidCastException naming the node's runtime type. For example,
    /// passing an identifier name node throws with that node class's full name.
    /// </summary>
    public static VarPatternSyntaxWrapper From(SyntaxNode instance) =>
        instance is null
            ? default
            : IsInstance(instance)
                ? new VarPatternSyntaxWrapper((CSharpSyntaxNode)instance)
                : throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.CSharp.Syntax.VarPatternSyntax'");

    /// <summary>
    /// The type test is delegated to CanWrap with the shared cache, so repeated checks on the same
    /// runtime type can reuse a stored answer.
    /// </summary>
    public static bool IsInstance(SyntaxNode instance) =>
        WrappedType.CanWrap(CanWrapCache, instance);

    /// <summary>
    /// Generic static fields exist once per closed type. This holder gives the generic
    /// FirstAncestorOrSelf one cached delegate for each type-argument pair.
    /// </summary>
    private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
    {
        /// <summary>
        /// The type arguments are passed along with the member name, so the delegate is built for
        /// the generic method instantiated with TNode and TArg.
        /// </summary>
        public static readonly Func<CSharpSyntaxNode, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor =
            AccessorFactory.CreateMethod<Func<CSharpSyntaxNode, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
    }
    /// <summary>
    /// Upcasting goes through PatternSyntaxWrapper.From on the same node, so both wrappers share
    /// one node.
    /// </summary>
    public static implicit operator PatternSyntaxWrapper(VarPatternSyntaxWrapper up) =>
        PatternSyntaxWrapper.From(up.WrappedInstance);
    /// <summary>
    /// Downcasting calls From again, so a pattern wrapper whose node is not a var pattern throws
    /// InvalidCastException here.
    /// </summary>
    public static explicit operator VarPatternSyntaxWrapper(PatternSyntaxWrapper down) =>
        From(down.WrappedInstance);
    public static implicit operator ExpressionOrPatternSyntaxWrapper(VarPatternSyntaxWrapper up) =>
        ExpressionOrPatternSyntaxWrapper.From(up.WrappedInstance);
    /// <summary>
    /// This goes through the same From check as the pattern downcast, so an expression node inside
    /// the wrapper throws InvalidCastException.
    /// </summary>
    public static explicit operator VarPatternSyntaxWrapper(ExpressionOrPatternSyntaxWrapper down) =>
        From(down.WrappedInstance);
}
