/*
 * Wraps a Roslyn node of type ThrowExpressionSyntax in a struct whose only field is typed as
 * ExpressionSyntax, with the concrete type looked up by name through TypeRegister.LatestType when
 * the struct is first initialized. Members declared on ExpressionSyntax or SyntaxNode are
 * forwarded straight to the wrapped node. The throw-specific members (Expression, ThrowKeyword,
 * Update, WithExpression, WithThrowKeyword) and ContainsDirective, IsIncrementallyIdenticalTo and
 * the two-type-argument FirstAncestorOrSelf go through delegates. AccessorFactory builds each
 * delegate once against that looked-up type and keeps it in a static field. Callers get instances
 * through From, FromOrDefault or the explicit cast, each of which checks IsInstance first.
 */
namespace ObteLin.ShimLayer
{
  /// <summary>
  /// A value type holding one reference, so copies are cheap and share the same node. Equality and
  /// hashing are defined entirely by that node. A default instance holds null: hashing and equality
  /// accept it, but every forwarded member dereferences the field and throws
  /// NullReferenceException.
  /// </summary>
  public struct ThrowExpressionSyntaxWrapper : IWrapper, System.IEquatable<ThrowExpressionSyntaxWrapper>
  {
    /// <summary>
    /// Must stay the first static field. Static initializers run in textual order, and every
    /// accessor field below passes WrappedType to AccessorFactory. If this line moved below them,
    /// they would see null. The null type-argument array is passed as written to LatestType.
    /// </summary>
    private static readonly System.Type WrappedType = ObteLin.ShimLayer.Common.TypeRegister.LatestType("Microsoft.CodeAnalysis.CSharp.Syntax.ThrowExpressionSyntax", default(System.Type[]?));
    /// <summary>
    /// One cache shared by every IsInstance call on this wrapper type. It is handed to
    /// TypeExtensions.CanWrap together with WrappedType, keyed by a System.Type with a bool answer.
    /// The concurrent dictionary allows calls from several threads at once.
    /// </summary>
    private static readonly System.Collections.Concurrent.ConcurrentDictionary<System.Type, bool> CanWrapCache = new System.Collections.Concurrent.ConcurrentDictionary<System.Type, bool>();

    /// <summary>
    /// Typed as the base ExpressionSyntax rather than the concrete throw-expression type.
    /// Throw-specific members therefore cannot be called on it directly and are reached through the
    /// accessor delegates below.
    /// </summary>
    private readonly Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax wrappedInstance;
    /// <summary>
    /// Private, so outside code cannot wrap an arbitrary expression. The factory methods below run
    /// IsInstance before calling it; this constructor performs no check of its own.
    /// </summary>
    private ThrowExpressionSyntaxWrapper(Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax wrappedInstance)
    {
      this.wrappedInstance = wrappedInstance;
    }
    /// <summary>
    /// Returns the wrapped node as ExpressionSyntax. On a default wrapper this is null.
    /// </summary>
    public Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax WrappedInstance { get { return this.wrappedInstance; } }

    /// <summary>
    /// Explicit interface form returning object. Equals(object) reads this from any IWrapper, so a
    /// wrapper of a different type that holds the same node compares equal to this one.
    /// </summary>
    object IWrapper.WrappedInstance { get { return this.wrappedInstance; } }

    /// <summary>
    /// Hashes the wrapped node, so wrappers around the same node hash alike. A default wrapper
    /// yields 0 through the null-conditional and the coalesce.
    /// </summary>
    public override int GetHashCode()
    {
      return this.wrappedInstance?.GetHashCode() ?? default(int);
    }

    /// <summary>
    /// The &amp;&amp; binds tighter than the ||. The result is true either when obj is any IWrapper
    /// whose wrapped instance equals this node, or when obj itself equals this node. A bare syntax
    /// node therefore compares equal to a wrapper around it. Two default wrappers are also equal,
    /// because the static object.Equals returns true for two nulls.
    /// </summary>
    public override bool Equals(object obj)
    {
      var wrapper = obj as IWrapper;
      return wrapper != null && object.Equals(this.wrappedInstance, wrapper.WrappedInstance) || object.Equals(this.wrappedInstance, obj);
    }

    /// <summary>
    /// Typed overload used through IEquatable. It compares the two wrapped nodes with the static
    /// object.Equals, so two default wrappers are equal and a default never equals a non-default.
    /// </summary>
    public bool Equals(ThrowExpressionSyntaxWrapper other)
    {
      return object.Equals(this.wrappedInstance, other.wrappedInstance);
    }

    /// <summary>
    /// Compares the two wrapped nodes with the static two-argument Equals reached through
    /// SyntaxNode, rather than calling either node's instance method.
    /// </summary>
    public static bool operator==(ThrowExpressionSyntaxWrapper left, ThrowExpressionSyntaxWrapper right)
    {
      return Microsoft.CodeAnalysis.SyntaxNode.Equals(left.wrappedInstance, right.wrappedInstance);
    }

    /// <summary>
    /// Negation of the same comparison used by the == operator, so the two operators always give
    /// opposite answers.
    /// </summary>
    public static bool operator!=(ThrowExpressionSyntaxWrapper left, ThrowExpressionSyntaxWrapper right)
    {
      return !(Microsoft.CodeAnalysis.SyntaxNode.Equals(left.wrappedInstance, right.wrappedInstance));
    }

    /// <summary>
    /// This and the following properties read straight from the wrapped node. Each one throws
    /// NullReferenceException on a default wrapper.
    /// </summary>
    public bool ContainsAnnotations
    {
      get
      {
        return this.wrappedInstance.ContainsAnnotations;
      }
    }

    public bool ContainsDiagnostics
    {
      get
      {
        return this.wrappedInstance.ContainsDiagnostics;
      }
    }

    public bool ContainsDirectives
    {
      get
      {
        return this.wrappedInstance.ContainsDirectives;
      }
    }

    public bool ContainsSkippedText
    {
      get
      {
        return this.wrappedInstance.ContainsSkippedText;
      }
    }

    /// <summary>
    /// Getter delegate for the Expression property, looked up on WrappedType because
    /// ExpressionSyntax does not declare it. It is created once, during static initialization, and
    /// after that each read costs only a delegate call.
    /// </summary>
    private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax> ExpressionAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax>>(ThrowExpressionSyntaxWrapper.WrappedType, "Expression");
    public Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax Expression
    {
      get
      {
        // Forwards through the delegate with the stored node. Whether a null node is rejected
        // depends on the delegate AccessorFactory produced.
        return ExpressionAccessor.Invoke(this.wrappedInstance);
      }
    }

    /// <summary>
    /// FullSpan covers the node together with its leading and trailing trivia, whereas Span below
    /// excludes that trivia.
    /// </summary>
    public Microsoft.CodeAnalysis.Text.TextSpan FullSpan
    {
      get
      {
        return this.wrappedInstance.FullSpan;
      }
    }

    public bool HasLeadingTrivia
    {
      get
      {
        return this.wrappedInstance.HasLeadingTrivia;
      }
    }

    public bool HasStructuredTrivia
    {
      get
      {
        return this.wrappedInstance.HasStructuredTrivia;
      }
    }

    public bool HasTrailingTrivia
    {
      get
      {
        return this.wrappedInstance.HasTrailingTrivia;
      }
    }

    public bool IsMissing
    {
      get
      {
        return this.wrappedInstance.IsMissing;
      }
    }

    public bool IsStructuredTrivia
    {
      get
      {
        return this.wrappedInstance.IsStructuredTrivia;
      }
    }

    public string Language
    {
      get
      {
        return this.wrappedInstance.Language;
      }
    }

    /// <summary>
    /// Null when the wrapped node is the root of its tree.
    /// </summary>
    public Microsoft.CodeAnalysis.SyntaxNode? Parent
    {
      get
      {
        return this.wrappedInstance.Parent;
      }
    }

    public Microsoft.CodeAnalysis.SyntaxTrivia ParentTrivia
    {
      get
      {
        return this.wrappedInstance.ParentTrivia;
      }
    }

    /// <summary>
    /// The numeric syntax kind. Kind() further down returns the same kind as the C# SyntaxKind
    /// enum.
    /// </summary>
    public int RawKind
    {
      get
      {
        return this.wrappedInstance.RawKind;
      }
    }

    public Microsoft.CodeAnalysis.Text.TextSpan Span
    {
      get
      {
        return this.wrappedInstance.Span;
      }
    }

    /// <summary>
    /// Start position of Span, which excludes leading trivia. It can therefore differ from
    /// FullSpan.Start.
    /// </summary>
    public int SpanStart
    {
      get
      {
        return this.wrappedInstance.SpanStart;
      }
    }

    /// <summary>
    /// Getter delegate for the ThrowKeyword token, bound by name on WrappedType in the same way as
    /// the Expression accessor.
    /// </summary>
    private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.SyntaxToken> ThrowKeywordAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.SyntaxToken>>(ThrowExpressionSyntaxWrapper.WrappedType, "ThrowKeyword");
    public Microsoft.CodeAnalysis.SyntaxToken ThrowKeyword
    {
      get
      {
        return ThrowKeywordAccessor.Invoke(this.wrappedInstance);
      }
    }

    /// <summary>
    /// Visitor dispatch is left to the wrapped node, so a CSharpSyntaxVisitor sees the real
    /// throw-expression node, not this wrapper.
    /// </summary>
    public void Accept(Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor visitor)
    {
      this.wrappedInstance.Accept(visitor);
    }

    public TResult Accept<TResult>(Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor<TResult> visitor)
    {
      return this.wrappedInstance.Accept<TResult>(visitor);
    }

    /// <summary>
    /// ascendOutOfTrivia defaults to true: when the node sits inside structured trivia, the walk
    /// continues into the token that owns the trivia.
    /// </summary>
    public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> Ancestors(bool ascendOutOfTrivia = true)
    {
      return this.wrappedInstance.Ancestors(ascendOutOfTrivia);
    }

    public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> AncestorsAndSelf(bool ascendOutOfTrivia = true)
    {
      return this.wrappedInstance.AncestorsAndSelf(ascendOutOfTrivia);
    }

    public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> ChildNodes()
    {
      return this.wrappedInstance.ChildNodes();
    }

    /// <summary>
    /// Returns child nodes and tokens together, in source order, as Roslyn's ChildSyntaxList value.
    /// </summary>
    public Microsoft.CodeAnalysis.ChildSyntaxList ChildNodesAndTokens()
    {
      return this.wrappedInstance.ChildNodesAndTokens();
    }

    /// <summary>
    /// Forwards the position unchanged; any range check on it happens in the wrapped node.
    /// </summary>
    public Microsoft.CodeAnalysis.SyntaxNodeOrToken ChildThatContainsPosition(int position)
    {
      return this.wrappedInstance.ChildThatContainsPosition(position);
    }

    public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxToken> ChildTokens()
    {
      return this.wrappedInstance.ChildTokens();
    }

    public bool Contains(Microsoft.CodeAnalysis.SyntaxNode node)
    {
      return this.wrappedInstance.Contains(node);
    }

    /// <summary>
    /// Copies annotations from the wrapped node onto node and returns the result typed as T. The
    /// wrapped node itself is not changed.
    /// </summary>
    public T CopyAnnotationsTo<T>(T node)
      where T : Microsoft.CodeAnalysis.SyntaxNode
    {
      return this.wrappedInstance.CopyAnnotationsTo<T>(node);
    }

    /// <summary>
    /// The overloads taking a span limit the walk to that text span. When descendIntoChildren is
    /// non-null, it decides for each node whether to walk beneath it. descendIntoTrivia defaults to
    /// false, so structured trivia is skipped unless requested. Every descendant overload below
    /// forwards these three arguments unchanged.
    /// </summary>
    public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> DescendantNodes(Microsoft.CodeAnalysis.Text.TextSpan span, System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool>? descendIntoChildren = default(System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool>?), bool descendIntoTrivia = false)
    {
      return this.wrappedInstance.DescendantNodes(span, descendIntoChildren, descendIntoTrivia);
    }

    public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> DescendantNodes(System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool>? descendIntoChildren = default(System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool>?), bool descendIntoTrivia = false)
    {
      return this.wrappedInstance.DescendantNodes(descendIntoChildren, descendIntoTrivia);
    }

    public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> DescendantNodesAndSelf(Microsoft.CodeAnalysis.Text.TextSpan span, System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool>? descendIntoChildren = default(System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool>?), bool descendIntoTrivia = false)
    {
      return this.wrappedInstance.DescendantNodesAndSelf(span, descendIntoChildren, descendIntoTrivia);
    }

    public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> DescendantNodesAndSelf(System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool>? descendIntoChildren = default(System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool>?), bool descendIntoTrivia = false)
    {
      return this.wrappedInstance.DescendantNodesAndSelf(descendIntoChildren, descendIntoTrivia);
    }

    public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> DescendantNodesAndTokens(Microsoft.CodeAnalysis.Text.TextSpan span, System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool>? descendIntoChildren = default(System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool>?), bool descendIntoTrivia = false)
    {
      return this.wrappedInstance.DescendantNodesAndTokens(span, descendIntoChildren, descendIntoTrivia);
    }

    public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> DescendantNodesAndTokens(System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool>? descendIntoChildren = default(System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool>?), bool descendIntoTrivia = false)
    {
      return this.wrappedInstance.DescendantNodesAndTokens(descendIntoChildren, descendIntoTrivia);
    }

    public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> DescendantNodesAndTokensAndSelf(Microsoft.CodeAnalysis.Text.TextSpan span, System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool>? descendIntoChildren = default(System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool>?), bool descendIntoTrivia = false)
    {
      return this.wrappedInstance.DescendantNodesAndTokensAndSelf(span, descendIntoChildren, descendIntoTrivia);
    }

    public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> DescendantNodesAndTokensAndSelf(System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool>? descendIntoChildren = default(System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool>?), bool descendIntoTrivia = false)
    {
      return this.wrappedInstance.DescendantNodesAndTokensAndSelf(descendIntoChildren, descendIntoTrivia);
    }

    public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxToken> DescendantTokens(Microsoft.CodeAnalysis.Text.TextSpan span, System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool>? descendIntoChildren = default(System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool>?), bool descendIntoTrivia = false)
    {
      return this.wrappedInstance.DescendantTokens(span, descendIntoChildren, descendIntoTrivia);
    }

    public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxToken> DescendantTokens(System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool>? descendIntoChildren = default(System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool>?), bool descendIntoTrivia = false)
    {
      return this.wrappedInstance.DescendantTokens(descendIntoChildren, descendIntoTrivia);
    }

    public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxTrivia> DescendantTrivia(Microsoft.CodeAnalysis.Text.TextSpan span, System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool>? descendIntoChildren = default(System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool>?), bool descendIntoTrivia = false)
    {
      return this.wrappedInstance.DescendantTrivia(span, descendIntoChildren, descendIntoTrivia);
    }

    public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxTrivia> DescendantTrivia(System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool>? descendIntoChildren = default(System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool>?), bool descendIntoTrivia = false)
    {
      return this.wrappedInstance.DescendantTrivia(descendIntoChildren, descendIntoTrivia);
    }

    /// <summary>
    /// findInsideTrivia has no default here, unlike FindToken and FindTrivia.
    /// getInnermostNodeForTie chooses between nodes that share the same span.
    /// </summary>
    public Microsoft.CodeAnalysis.SyntaxNode FindNode(Microsoft.CodeAnalysis.Text.TextSpan span, bool findInsideTrivia, bool getInnermostNodeForTie = false)
    {
      return this.wrappedInstance.FindNode(span, findInsideTrivia, getInnermostNodeForTie);
    }

    public Microsoft.CodeAnalysis.SyntaxToken FindToken(int position, bool findInsideTrivia = false)
    {
      return this.wrappedInstance.FindToken(position, findInsideTrivia);
    }

    public Microsoft.CodeAnalysis.SyntaxTrivia FindTrivia(int position, bool findInsideTrivia = false)
    {
      return this.wrappedInstance.FindTrivia(position, findInsideTrivia);
    }

    /// <summary>
    /// This overload takes a stepInto predicate instead of a bool to decide which structured trivia
    /// to enter.
    /// </summary>
    public Microsoft.CodeAnalysis.SyntaxTrivia FindTrivia(int position, System.Func<Microsoft.CodeAnalysis.SyntaxTrivia, bool> stepInto)
    {
      return this.wrappedInstance.FindTrivia(position, stepInto);
    }

    /// <summary>
    /// This single-type-argument form is declared on SyntaxNode and is called directly. The
    /// two-type-argument form further down goes through a reflected delegate instead.
    /// </summary>
    public TNode? FirstAncestorOrSelf<TNode>(System.Func<TNode, bool>? predicate = default(System.Func<TNode, bool>?), bool ascendOutOfTrivia = true)
      where TNode : Microsoft.CodeAnalysis.SyntaxNode
    {
      return this.wrappedInstance.FirstAncestorOrSelf<TNode>(predicate, ascendOutOfTrivia);
    }

    public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> GetAnnotatedNodes(Microsoft.CodeAnalysis.SyntaxAnnotation? syntaxAnnotation)
    {
      return this.wrappedInstance.GetAnnotatedNodes(syntaxAnnotation);
    }

    public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> GetAnnotatedNodes(string? annotationKind)
    {
      return this.wrappedInstance.GetAnnotatedNodes(annotationKind);
    }

    public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> GetAnnotatedNodesAndTokens(Microsoft.CodeAnalysis.SyntaxAnnotation? annotation)
    {
      return this.wrappedInstance.GetAnnotatedNodesAndTokens(annotation);
    }

    public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> GetAnnotatedNodesAndTokens(string? annotationKind)
    {
      return this.wrappedInstance.GetAnnotatedNodesAndTokens(annotationKind);
    }

    /// <summary>
    /// params overload: the kinds can be given as separate strings or as one array.
    /// </summary>
    public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> GetAnnotatedNodesAndTokens(params string[] annotationKinds)
    {
      return this.wrappedInstance.GetAnnotatedNodesAndTokens(annotationKinds);
    }

    public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxToken> GetAnnotatedTokens(Microsoft.CodeAnalysis.SyntaxAnnotation? syntaxAnnotation)
    {
      return this.wrappedInstance.GetAnnotatedTokens(syntaxAnnotation);
    }

    public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxToken> GetAnnotatedTokens(string? annotationKind)
    {
      return this.wrappedInstance.GetAnnotatedTokens(annotationKind);
    }

    public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxTrivia> GetAnnotatedTrivia(Microsoft.CodeAnalysis.SyntaxAnnotation? annotation)
    {
      return this.wrappedInstance.GetAnnotatedTrivia(annotation);
    }

    public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxTrivia> GetAnnotatedTrivia(string? annotationKind)
    {
      return this.wrappedInstance.GetAnnotatedTrivia(annotationKind);
    }

    public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxTrivia> GetAnnotatedTrivia(params string[] annotationKinds)
    {
      return this.wrappedInstance.GetAnnotatedTrivia(annotationKinds);
    }

    public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxAnnotation> GetAnnotations(System.Collections.Generic.IEnumerable<string>? annotationKinds)
    {
      return this.wrappedInstance.GetAnnotations(annotationKinds);
    }

    public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxAnnotation> GetAnnotations(string? annotationKind)
    {
      return this.wrappedInstance.GetAnnotations(annotationKind);
    }

    /// <summary>
    /// Diagnostics come from the wrapped node only; the wrapper adds none of its own.
    /// </summary>
    public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.Diagnostic> GetDiagnostics()
    {
      return this.wrappedInstance.GetDiagnostics();
    }

    public Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax? GetFirstDirective(System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, bool>? predicate = default(System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, bool>?))
    {
      return this.wrappedInstance.GetFirstDirective(predicate);
    }

    /// <summary>
    /// All four flags default to false, so zero-width, skipped, directive and documentation-comment
    /// tokens are passed over unless asked for. GetLastToken below uses the same defaults.
    /// </summary>
    public Microsoft.CodeAnalysis.SyntaxToken GetFirstToken(bool includeZeroWidth = false, bool includeSkipped = false, bool includeDirectives = false, bool includeDocumentationComments = false)
    {
      return this.wrappedInstance.GetFirstToken(includeZeroWidth, includeSkipped, includeDirectives, includeDocumentationComments);
    }

    public Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax? GetLastDirective(System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, bool>? predicate = default(System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, bool>?))
    {
      return this.wrappedInstance.GetLastDirective(predicate);
    }

    public Microsoft.CodeAnalysis.SyntaxToken GetLastToken(bool includeZeroWidth = false, bool includeSkipped = false, bool includeDirectives = false, bool includeDocumentationComments = false)
    {
      return this.wrappedInstance.GetLastToken(includeZeroWidth, includeSkipped, includeDirectives, includeDocumentationComments);
    }

    public Microsoft.CodeAnalysis.SyntaxTriviaList GetLeadingTrivia()
    {
      return this.wrappedInstance.GetLeadingTrivia();
    }

    public Microsoft.CodeAnalysis.Location GetLocation()
    {
      return this.wrappedInstance.GetLocation();
    }

    public Microsoft.CodeAnalysis.SyntaxReference GetReference()
    {
      return this.wrappedInstance.GetReference();
    }

    /// <summary>
    /// With no encoding given, null is passed on. The checksum algorithm defaults to SHA-1.
    /// </summary>
    public Microsoft.CodeAnalysis.Text.SourceText GetText(System.Text.Encoding? encoding = default(System.Text.Encoding?), Microsoft.CodeAnalysis.Text.SourceHashAlgorithm checksumAlgorithm = Microsoft.CodeAnalysis.Text.SourceHashAlgorithm.Sha1)
    {
      return this.wrappedInstance.GetText(encoding, checksumAlgorithm);
    }

    public Microsoft.CodeAnalysis.SyntaxTriviaList GetTrailingTrivia()
    {
      return this.wrappedInstance.GetTrailingTrivia();
    }

    public bool HasAnnotation(Microsoft.CodeAnalysis.SyntaxAnnotation? annotation)
    {
      return this.wrappedInstance.HasAnnotation(annotation);
    }

    public bool HasAnnotations(System.Collections.Generic.IEnumerable<string>? annotationKinds)
    {
      return this.wrappedInstance.HasAnnotations(annotationKinds);
    }

    public bool HasAnnotations(string? annotationKind)
    {
      return this.wrappedInstance.HasAnnotations(annotationKind);
    }

    public bool IsEquivalentTo(Microsoft.CodeAnalysis.SyntaxNode? other)
    {
      return this.wrappedInstance.IsEquivalentTo(other);
    }

    /// <summary>
    /// topLevel is passed through to Roslyn's equivalence check, which then compares the node at
    /// its top level only.
    /// </summary>
    public bool IsEquivalentTo(Microsoft.CodeAnalysis.SyntaxNode? node, bool topLevel)
    {
      return this.wrappedInstance.IsEquivalentTo(node, topLevel);
    }

    public bool IsPartOfStructuredTrivia()
    {
      return this.wrappedInstance.IsPartOfStructuredTrivia();
    }

    /// <summary>
    /// Kind() is the C# extension on SyntaxNode, so it returns the C# SyntaxKind enum rather than
    /// the raw int held by RawKind.
    /// </summary>
    public Microsoft.CodeAnalysis.CSharp.SyntaxKind Kind()
    {
      return this.wrappedInstance.Kind();
    }

    /// <summary>
    /// The attribute's second argument, true, turns any call to this method into a compile error.
    /// The body is never reached from code compiled against this member.
    /// </summary>
    [System.ObsoleteAttribute("Syntax serialization support is no longer supported", true)]
    public void SerializeTo(System.IO.Stream stream, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
    {
      this.wrappedInstance.SerializeTo(stream, cancellationToken);
    }

    /// <summary>
    /// Unlike ToString, the text returned here includes the node's leading and trailing trivia.
    /// </summary>
    public string ToFullString()
    {
      return this.wrappedInstance.ToFullString();
    }

    public void WriteTo(System.IO.TextWriter writer)
    {
      this.wrappedInstance.WriteTo(writer);
    }

    /// <summary>
    /// Method delegate bound by name with an empty type-argument array, because ContainsDirective
    /// is not generic. It takes the node and a raw kind and returns whether such a directive
    /// occurs.
    /// </summary>
    private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, int, bool> ContainsDirectiveAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, int, bool>>(ThrowExpressionSyntaxWrapper.WrappedType, "ContainsDirective", System.Array.Empty<System.Type>());
    public bool ContainsDirective(int rawKind)
    {
      return ContainsDirectiveAccessor.Invoke(this.wrappedInstance, rawKind);
    }

    /// <summary>
    /// Nested generic holder for the generic FirstAncestorOrSelf accessor. The runtime keeps a
    /// separate static field for each closed TNode and TArg pair, so the delegate is built at most
    /// once per pair instead of on every call.
    /// </summary>
    private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
      where TNode : Microsoft.CodeAnalysis.SyntaxNode
    {
      /// <summary>
      /// The type array {TNode, TArg} is passed so that AccessorFactory can bind the generic method
      /// for these exact type arguments.
      /// </summary>
      internal static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, System.Func<TNode, TArg, bool>?, TArg, bool, TNode?> FirstAncestorOrSelfAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, System.Func<TNode, TArg, bool>, TArg, bool, TNode?>>(ThrowExpressionSyntaxWrapper.WrappedType, "FirstAncestorOrSelf", new System.Type[]{typeof(TNode), typeof(TArg)});
    }

    public TNode? FirstAncestorOrSelf<TNode, TArg>(System.Func<TNode, TArg, bool>? predicate, TArg argument, bool ascendOutOfTrivia = true)
      where TNode : Microsoft.CodeAnalysis.SyntaxNode
    {
      // Forwards predicate, argument and ascendOutOfTrivia unchanged through the delegate cached
      // for this TNode and TArg pair.
      return ThrowExpressionSyntaxWrapper.FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor.Invoke(this.wrappedInstance, predicate, argument, ascendOutOfTrivia);
    }

    /// <summary>
    /// Bound with an empty type-argument array like ContainsDirective. It takes one other node and
    /// returns a bool.
    /// </summary>
    private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(ThrowExpressionSyntaxWrapper.WrappedType, "IsIncrementallyIdenticalTo", System.Array.Empty<System.Type>());
    public bool IsIncrementallyIdenticalTo(Microsoft.CodeAnalysis.SyntaxNode other)
    {
      return IsIncrementallyIdenticalToAccessor.Invoke(this.wrappedInstance, other);
    }

    /// <summary>
    /// The delegate is declared to return this wrapper type directly, so Update returns a wrapper
    /// with no separate From call. The node is rebuilt from the given throw keyword and expression.
    /// </summary>
    private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, ThrowExpressionSyntaxWrapper> UpdateAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, ThrowExpressionSyntaxWrapper>>(ThrowExpressionSyntaxWrapper.WrappedType, "Update", System.Array.Empty<System.Type>());
    public ThrowExpressionSyntaxWrapper Update(Microsoft.CodeAnalysis.SyntaxToken throwKeyword, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax expression)
    {
      return UpdateAccessor.Invoke(this.wrappedInstance, throwKeyword, expression);
    }

    private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, ThrowExpressionSyntaxWrapper> WithExpressionAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, ThrowExpressionSyntaxWrapper>>(ThrowExpressionSyntaxWrapper.WrappedType, "WithExpression", System.Array.Empty<System.Type>());
    /// <summary>
    /// Returns a new wrapper with only the expression replaced. The current wrapper and its node
    /// are left as they were.
    /// </summary>
    public ThrowExpressionSyntaxWrapper WithExpression(Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax expression)
    {
      return WithExpressionAccessor.Invoke(this.wrappedInstance, expression);
    }

    private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.SyntaxToken, ThrowExpressionSyntaxWrapper> WithThrowKeywordAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.SyntaxToken, ThrowExpressionSyntaxWrapper>>(ThrowExpressionSyntaxWrapper.WrappedType, "WithThrowKeyword", System.Array.Empty<System.Type>());
    /// <summary>
    /// Returns a new wrapper with only the throw keyword token replaced. Like WithExpression, it
    /// uses a delegate that returns the wrapper type.
    /// </summary>
    public ThrowExpressionSyntaxWrapper WithThrowKeyword(Microsoft.CodeAnalysis.SyntaxToken throwKeyword)
    {
      return WithThrowKeywordAccessor.Invoke(this.wrappedInstance, throwKeyword);
    }

    /// <summary>
    /// Same rules as From: a null node gives a default wrapper, and a node of another type throws
    /// InvalidCastException.
    /// </summary>
    public static explicit operator ThrowExpressionSyntaxWrapper(Microsoft.CodeAnalysis.SyntaxNode instance)
    {
      return From(instance);
    }

    /// <summary>
    /// Unwraps without any check, so a default wrapper converts to a null ExpressionSyntax.
    /// </summary>
    public static implicit operator Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax(ThrowExpressionSyntaxWrapper wrapper)
    {
      return wrapper.wrappedInstance;
    }

    /// <summary>
    /// Non-throwing variant of From. If IsInstance rejects the node, it returns a null Nullable
    /// instead of throwing. Unlike From, it does not test for null itself and passes a null node on
    /// to IsInstance.
    /// </summary>
    internal static ThrowExpressionSyntaxWrapper? FromOrDefault(Microsoft.CodeAnalysis.SyntaxNode? instance)
    {
      return ThrowExpressionSyntaxWrapper.IsInstance(instance) ? new ThrowExpressionSyntaxWrapper((Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax)instance) : default(ThrowExpressionSyntaxWrapper?);
    }

    /// <summary>
    /// As and To are read from the wrapped node and are returned as it provides them. Both throw on
    /// a default wrapper.
    /// </summary>
    public SyntaxNodeAs As
    {
      get
      {
        return this.wrappedInstance.As;
      }
    }

    public SyntaxNodeTo To
    {
      get
      {
        return this.wrappedInstance.To;
      }
    }

    /// <summary>
    /// Three outcomes. A null node gives default(ThrowExpressionSyntaxWrapper), which is not a null
    /// reference but a wrapper holding null. A node accepted by IsInstance is wrapped. Any other
    /// node throws InvalidCastException, with a message naming its runtime type.
    /// </summary>
    public static ThrowExpressionSyntaxWrapper From(Microsoft.CodeAnalysis.SyntaxNode? instance)
    {
      if (instance == null)
      {
        return default(ThrowExpressionSyntaxWrapper);
      }
      // The cast to ExpressionSyntax only happens after IsInstance accepts the node. The message
      // uses the node's FullName through its object type.
      return ThrowExpressionSyntaxWrapper.IsInstance(instance) ? new ThrowExpressionSyntaxWrapper((Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax)instance) : throw new System.InvalidCastException($"Cannot cast '{((object)instance).GetType().FullName}' to 'Microsoft.CodeAnalysis.CSharp.Syntax.ThrowExpressionSyntax'");
    }

    /// <summary>
    /// Answers through TypeExtensions.CanWrap, using WrappedType and the shared CanWrapCache. From,
    /// FromOrDefault and the explicit cast all rely on this test before wrapping.
    /// </summary>
    public static bool IsInstance(Microsoft.CodeAnalysis.SyntaxNode instance)
    {
      return ObteLin.ShimLayer.Extensions.TypeExtensions.CanWrap(ThrowExpressionSyntaxWrapper.WrappedType, ThrowExpressionSyntaxWrapper.CanWrapCache, instance);
    }
  }
}
