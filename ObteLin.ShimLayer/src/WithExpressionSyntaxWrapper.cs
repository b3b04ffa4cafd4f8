/*
 * Gives the wrapped with-expression node the member surface that callers expect from a syntax
 * node. Members that exist on SyntaxNode or CSharpSyntaxNode are forwarded by casting the held
 * node to that base type and calling it directly. The three parts specific to the wrapped type,
 * and the builder methods that replace them, go through the static delegates built from
 * WrappedType. The held field is readonly, so builder methods return a new wrapper and never alter
 * this one. A caller chains them and keeps the last result.
 */
#pragma warning disable
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;

namespace ObteLin.ShimLayer
{
    public partial struct WithExpressionSyntaxWrapper
        : IWrapper
    {
        /// <summary>
        /// These getters read the held node through an upcast that cannot fail for a non-null node.
        /// On a default wrapper, whose node is null, each getter throws NullReferenceException.
        /// </summary>
        public bool ContainsAnnotations => ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).ContainsAnnotations;
        public bool ContainsDiagnostics => ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).ContainsDiagnostics;
        /// <summary>
        /// Answers for directives of any kind, whereas ContainsDirective below tests one raw kind
        /// through a delegate.
        /// </summary>
        public bool ContainsDirectives => ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).ContainsDirectives;
        public bool ContainsSkippedText => ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).ContainsSkippedText;
        /// <summary>
        /// FullSpan covers the node plus its leading and trailing trivia. Take a node whose full
        /// text is "  p with { X = 1 } " starting at position 0: FullSpan is [0..19) while Span is
        /// [2..18).
        /// </summary>
        public Microsoft.CodeAnalysis.Text.TextSpan FullSpan => ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).FullSpan;
        public bool HasLeadingTrivia => ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).HasLeadingTrivia;
        public bool HasStructuredTrivia => ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).HasStructuredTrivia;
        public bool HasTrailingTrivia => ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).HasTrailingTrivia;
        /// <summary>
        /// True for a node that the parser inserted where source text was absent; such a node has a
        /// zero-width Span.
        /// </summary>
        public bool IsMissing => ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).IsMissing;
        public bool IsStructuredTrivia => ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).IsStructuredTrivia;
        public string Language => ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).Language;
        /// <summary>
        /// Null when the node is the root of its tree.
        /// </summary>
        public Microsoft.CodeAnalysis.SyntaxNode Parent => ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).Parent;
        /// <summary>
        /// Non-default only when the node is itself structured trivia, which IsStructuredTrivia
        /// reports.
        /// </summary>
        public Microsoft.CodeAnalysis.SyntaxTrivia ParentTrivia => ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).ParentTrivia;
        /// <summary>
        /// The numeric kind, which Kind() below converts to the C# SyntaxKind enum.
        /// </summary>
        public int RawKind => ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).RawKind;
        public Microsoft.CodeAnalysis.Text.TextSpan Span => ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).Span;
        /// <summary>
        /// Equals Span.Start, so for a node with two spaces of leading trivia starting at 0, it is
        /// 2.
        /// </summary>
        public int SpanStart => ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).SpanStart;

        /// <summary>
        /// The copied value, read through ExpressionAccessor because the held field is typed only
        /// as ExpressionSyntax.
        /// </summary>
        public ExpressionSyntax Expression => ExpressionAccessor(wrappedInstance);
        public InitializerExpressionSyntax Initializer => InitializerAccessor(wrappedInstance);
        /// <summary>
        /// Returned by value as a token struct, so a different keyword needs WithWithKeyword, which
        /// yields a new node.
        /// </summary>
        public Microsoft.CodeAnalysis.SyntaxToken WithKeyword => WithKeywordAccessor(wrappedInstance);

        /// <summary>
        /// Double dispatch: the node calls the visitor's visit method for its own concrete kind, so
        /// no type test is needed here.
        /// </summary>
        public void Accept(CSharpSyntaxVisitor visitor) =>
            ((CSharpSyntaxNode)wrappedInstance).Accept(visitor);

        /// <summary>
        /// Same dispatch, returning whatever the chosen visit method returns.
        /// </summary>
        public TResult Accept<TResult>(CSharpSyntaxVisitor<TResult> visitor) =>
            ((CSharpSyntaxNode)wrappedInstance).Accept(visitor);

        /// <summary>
        /// Walks parents starting above the node. With ascendOutOfTrivia true, the walk continues
        /// from structured trivia into the token that holds it.
        /// </summary>
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> Ancestors(bool ascendOutOfTrivia) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).Ancestors(ascendOutOfTrivia);

        /// <summary>
        /// Same walk, but the node itself comes first.
        /// </summary>
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> AncestorsAndSelf(bool ascendOutOfTrivia) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).AncestorsAndSelf(ascendOutOfTrivia);

        /// <summary>
        /// Appends to the initializer's expression list; a call with no items passes an empty
        /// array. The delegate's declared result is the wrapper, so the new node comes back already
        /// wrapped.
        /// </summary>
        public WithExpressionSyntaxWrapper AddInitializerExpressions(params ExpressionSyntax[] items) =>
            AddInitializerExpressionsAccessor(wrappedInstance, items);

        /// <summary>
        /// Direct child nodes only, with tokens skipped; ChildNodesAndTokens below keeps both in
        /// source order.
        /// </summary>
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> ChildNodes() =>
            ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).ChildNodes();

        public Microsoft.CodeAnalysis.ChildSyntaxList ChildNodesAndTokens() =>
            ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).ChildNodesAndTokens();

        /// <summary>
        /// Returns the child node or token whose full span contains position. Roslyn throws
        /// ArgumentOutOfRangeException when position lies outside this node's FullSpan.
        /// </summary>
        public Microsoft.CodeAnalysis.SyntaxNodeOrToken ChildThatContainsPosition(int position) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).ChildThatContainsPosition(position);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxToken> ChildTokens() =>
            ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).ChildTokens();

        public bool Contains(Microsoft.CodeAnalysis.SyntaxNode node) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).Contains(node);

        /// <summary>
        /// Syntax nodes cannot change in place, so this returns a copy of node that carries this
        /// node's annotations. T keeps the caller's static type.
        /// </summary>
        public T CopyAnnotationsTo<T>(T node) where T : Microsoft.CodeAnalysis.SyntaxNode =>
            ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).CopyAnnotationsTo(node);

        /// <summary>
        /// Unlike ContainsDirectives, this calls through ContainsDirectiveAccessor with the raw
        /// kind, so it runs the resolved type's member.
        /// </summary>
        public bool ContainsDirective(int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);

        /// <summary>
        /// Visits nodes depth-first in source order. The span overload keeps only nodes whose full
        /// span intersects span, and a null descendIntoChildren descends into every child.
        /// </summary>
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> DescendantNodes(Microsoft.CodeAnalysis.Text.TextSpan span, System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).DescendantNodes(span, descendIntoChildren, descendIntoTrivia);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> DescendantNodes(System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).DescendantNodes(descendIntoChildren, descendIntoTrivia);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> DescendantNodesAndSelf(Microsoft.CodeAnalysis.Text.TextSpan span, System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).DescendantNodesAndSelf(span, descendIntoChildren, descendIntoTrivia);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> DescendantNodesAndSelf(System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).DescendantNodesAndSelf(descendIntoChildren, descendIntoTrivia);

        /// <summary>
        /// Yields nodes and tokens interleaved as SyntaxNodeOrToken values; the other parameters
        /// act as in DescendantNodes.
        /// </summary>
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> DescendantNodesAndTokens(Microsoft.CodeAnalysis.Text.TextSpan span, System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).DescendantNodesAndTokens(span, descendIntoChildren, descendIntoTrivia);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> DescendantNodesAndTokens(System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).DescendantNodesAndTokens(descendIntoChildren, descendIntoTrivia);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> DescendantNodesAndTokensAndSelf(Microsoft.CodeAnalysis.Text.TextSpan span, System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).DescendantNodesAndTokensAndSelf(span, descendIntoChildren, descendIntoTrivia);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> DescendantNodesAndTokensAndSelf(System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).DescendantNodesAndTokensAndSelf(descendIntoChildren, descendIntoTrivia);

        /// <summary>
        /// Tokens only, in source order. With descendIntoTrivia true, the walk also reaches tokens
        /// inside structured trivia such as directives.
        /// </summary>
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxToken> DescendantTokens(Microsoft.CodeAnalysis.Text.TextSpan span, System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).DescendantTokens(span, descendIntoChildren, descendIntoTrivia);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxToken> DescendantTokens(System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).DescendantTokens(descendIntoChildren, descendIntoTrivia);

        /// <summary>
        /// Yields the trivia attached to the tokens under the node, including leading trivia of the
        /// first token and trailing trivia of the last.
        /// </summary>
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxTrivia> DescendantTrivia(Microsoft.CodeAnalysis.Text.TextSpan span, System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).DescendantTrivia(span, descendIntoChildren, descendIntoTrivia);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxTrivia> DescendantTrivia(System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).DescendantTrivia(descendIntoChildren, descendIntoTrivia);

        /// <summary>
        /// Finds the node covering span. getInnermostNodeForTie picks the deepest node when a
        /// parent and a child share the same span.
        /// </summary>
        public Microsoft.CodeAnalysis.SyntaxNode FindNode(Microsoft.CodeAnalysis.Text.TextSpan span, bool findInsideTrivia, bool getInnermostNodeForTie) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).FindNode(span, findInsideTrivia, getInnermostNodeForTie);

        /// <summary>
        /// This cast goes to CSharpSyntaxNode, which ExpressionSyntax derives from, to reach the C#
        /// overloads; it cannot fail for a non-null node either.
        /// </summary>
        public Microsoft.CodeAnalysis.SyntaxToken FindToken(int position, bool findInsideTrivia) =>
            ((Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode)wrappedInstance).FindToken(position, findInsideTrivia);

        /// <summary>
        /// Returns the trivia at position, or a default trivia when position falls inside a token.
        /// </summary>
        public Microsoft.CodeAnalysis.SyntaxTrivia FindTrivia(int position, bool findInsideTrivia) =>
            ((Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode)wrappedInstance).FindTrivia(position, findInsideTrivia);

        /// <summary>
        /// stepInto is asked for each structured trivia met, and decides whether the search enters
        /// it.
        /// </summary>
        public Microsoft.CodeAnalysis.SyntaxTrivia FindTrivia(int position, System.Func<Microsoft.CodeAnalysis.SyntaxTrivia, bool> stepInto) =>
            ((Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode)wrappedInstance).FindTrivia(position, stepInto);

        /// <summary>
        /// Checks the node itself first, then each ancestor, and returns the first TNode that the
        /// predicate accepts, or null when none does.
        /// </summary>
        public TNode FirstAncestorOrSelf<TNode>(System.Func<TNode, bool> predicate, bool ascendOutOfTrivia) where TNode : Microsoft.CodeAnalysis.SyntaxNode =>
            ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).FirstAncestorOrSelf(predicate, ascendOutOfTrivia);

        /// <summary>
        /// The overload taking an extra argument calls through the delegate stored for this TNode
        /// and TArg pair, which is created on the first call with that pair.
        /// </summary>
        public TNode FirstAncestorOrSelf<TNode, TArg>(
            System.Func<TNode, TArg, bool> predicate,
            TArg argument,
            bool ascendOutOfTrivia) where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        }

        /// <summary>
        /// The annotation searches cover the node and its whole subtree.
        /// </summary>
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> GetAnnotatedNodes(Microsoft.CodeAnalysis.SyntaxAnnotation syntaxAnnotation) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).GetAnnotatedNodes(syntaxAnnotation);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> GetAnnotatedNodes(string annotationKind) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).GetAnnotatedNodes(annotationKind);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> GetAnnotatedNodesAndTokens(Microsoft.CodeAnalysis.SyntaxAnnotation annotation) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).GetAnnotatedNodesAndTokens(annotation);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> GetAnnotatedNodesAndTokens(string annotationKind) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).GetAnnotatedNodesAndTokens(annotationKind);

        /// <summary>
        /// A node or token matches when it carries an annotation of any of the given kinds.
        /// </summary>
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> GetAnnotatedNodesAndTokens(params string[] annotationKinds) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).GetAnnotatedNodesAndTokens(annotationKinds);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxToken> GetAnnotatedTokens(Microsoft.CodeAnalysis.SyntaxAnnotation syntaxAnnotation) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).GetAnnotatedTokens(syntaxAnnotation);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxToken> GetAnnotatedTokens(string annotationKind) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).GetAnnotatedTokens(annotationKind);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxTrivia> GetAnnotatedTrivia(Microsoft.CodeAnalysis.SyntaxAnnotation annotation) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).GetAnnotatedTrivia(annotation);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxTrivia> GetAnnotatedTrivia(string annotationKind) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).GetAnnotatedTrivia(annotationKind);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxTrivia> GetAnnotatedTrivia(params string[] annotationKinds) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).GetAnnotatedTrivia(annotationKinds);

        /// <summary>
        /// Returns only annotations on this node itself, unlike the GetAnnotated searches above.
        /// </summary>
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxAnnotation> GetAnnotations(System.Collections.Generic.IEnumerable<string> annotationKinds) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).GetAnnotations(annotationKinds);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxAnnotation> GetAnnotations(string annotationKind) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).GetAnnotations(annotationKind);

        /// <summary>
        /// Diagnostics for this node and its descendants.
        /// </summary>
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.Diagnostic> GetDiagnostics() =>
            ((Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode)wrappedInstance).GetDiagnostics();

        public Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax GetFirstDirective(System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, bool> predicate) =>
            ((Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode)wrappedInstance).GetFirstDirective(predicate);

        /// <summary>
        /// The four flags widen the search to zero-width tokens, skipped tokens, tokens inside
        /// directives and tokens inside documentation comments. GetLastToken takes the same flags
        /// but searches from the end.
        /// </summary>
        public Microsoft.CodeAnalysis.SyntaxToken GetFirstToken(bool includeZeroWidth, bool includeSkipped, bool includeDirectives, bool includeDocumentationComments) =>
            ((Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode)wrappedInstance).GetFirstToken(includeZeroWidth, includeSkipped, includeDirectives, includeDocumentationComments);

        public Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax GetLastDirective(System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, bool> predicate) =>
            ((Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode)wrappedInstance).GetLastDirective(predicate);

        public Microsoft.CodeAnalysis.SyntaxToken GetLastToken(bool includeZeroWidth, bool includeSkipped, bool includeDirectives, bool includeDocumentationComments) =>
            ((Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode)wrappedInstance).GetLastToken(includeZeroWidth, includeSkipped, includeDirectives, includeDocumentationComments);

        /// <summary>
        /// Leading trivia of the first token, which lies inside FullSpan but outside Span.
        /// </summary>
        public Microsoft.CodeAnalysis.SyntaxTriviaList GetLeadingTrivia() =>
            ((Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode)wrappedInstance).GetLeadingTrivia();

        /// <summary>
        /// Built from Span, so the location excludes trivia.
        /// </summary>
        public Microsoft.CodeAnalysis.Location GetLocation() =>
            ((Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode)wrappedInstance).GetLocation();

        /// <summary>
        /// A handle from which the node can be fetched again later through its GetSyntax method.
        /// </summary>
        public Microsoft.CodeAnalysis.SyntaxReference GetReference() =>
            ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).GetReference();

        /// <summary>
        /// The text includes trivia, as ToFullString does, and encoding and checksumAlgorithm are
        /// recorded on the returned SourceText.
        /// </summary>
        public Microsoft.CodeAnalysis.Text.SourceText GetText(System.Text.Encoding encoding, Microsoft.CodeAnalysis.Text.SourceHashAlgorithm checksumAlgorithm) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).GetText(encoding, checksumAlgorithm);

        public Microsoft.CodeAnalysis.SyntaxTriviaList GetTrailingTrivia() =>
            ((Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode)wrappedInstance).GetTrailingTrivia();

        public bool HasAnnotation(Microsoft.CodeAnalysis.SyntaxAnnotation annotation) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).HasAnnotation(annotation);

        public bool HasAnnotations(System.Collections.Generic.IEnumerable<string> annotationKinds) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).HasAnnotations(annotationKinds);

        public bool HasAnnotations(string annotationKind) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).HasAnnotations(annotationKind);

        /// <summary>
        /// Structural comparison that ignores trivia. This differs from == on wrappers, which
        /// compares the nodes with object.Equals.
        /// </summary>
        public bool IsEquivalentTo(Microsoft.CodeAnalysis.SyntaxNode other) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).IsEquivalentTo(other);

        /// <summary>
        /// With topLevel true, differences inside bodies and initializers are ignored, and only
        /// declaration-level structure is compared.
        /// </summary>
        public bool IsEquivalentTo(Microsoft.CodeAnalysis.SyntaxNode node, bool topLevel) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).IsEquivalentTo(node, topLevel);

        /// <summary>
        /// Goes through a delegate; it is true when both nodes share the same underlying green
        /// node.
        /// </summary>
        public bool IsIncrementallyIdenticalTo(Microsoft.CodeAnalysis.SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);

        /// <summary>
        /// True when some ancestor is structured trivia, such as a directive.
        /// </summary>
        public bool IsPartOfStructuredTrivia() =>
            ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).IsPartOfStructuredTrivia();

        /// <summary>
        /// For a node of the wrapped type this is SyntaxKind.WithExpression.
        /// </summary>
        public Microsoft.CodeAnalysis.CSharp.SyntaxKind Kind() =>
            ((Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode)wrappedInstance).Kind();

        /// <summary>
        /// Passing true to Obsolete turns any call into a compile error, so compiled callers never
        /// reach this body.
        /// </summary>
        [System.Obsolete("Syntax serialization support is no longer supported", true)]
        public void SerializeTo(System.IO.Stream stream, System.Threading.CancellationToken cancellationToken) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).SerializeTo(stream, cancellationToken);

        /// <summary>
        /// Includes leading and trailing trivia, while the node's ToString gives the text without
        /// them.
        /// </summary>
        public string ToFullString() =>
            ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).ToFullString();

        /// <summary>
        /// Writes the same text as ToFullString to writer without building a string first.
        /// </summary>
        public void WriteTo(System.IO.TextWriter writer) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).WriteTo(writer);

        /// <summary>
        /// Replaces all three parts at once, in the same argument order as the target method.
        /// Roslyn returns the current node when every argument equals the present part, and a new
        /// node otherwise.
        /// </summary>
        public WithExpressionSyntaxWrapper Update(ExpressionSyntax expression, Microsoft.CodeAnalysis.SyntaxToken withKeyword, InitializerExpressionSyntax initializer) =>
            UpdateAccessor(wrappedInstance, expression, withKeyword, initializer);

        /// <summary>
        /// For p with { X = 1 }, WithExpression(q) yields a wrapper around q with { X = 1 }, and
        /// this wrapper is unchanged.
        /// </summary>
        public WithExpressionSyntaxWrapper WithExpression(ExpressionSyntax expression) =>
            WithExpressionAccessor(wrappedInstance, expression);

        /// <summary>
        /// Keeps the operand and keyword and swaps in the new braced list.
        /// </summary>
        public WithExpressionSyntaxWrapper WithInitializer(InitializerExpressionSyntax initializer) =>
            WithInitializerAccessor(wrappedInstance, initializer);

        /// <summary>
        /// Keeps both other parts; only the keyword token, with its trivia, is replaced.
        /// </summary>
        public WithExpressionSyntaxWrapper WithWithKeyword(Microsoft.CodeAnalysis.SyntaxToken withKeyword) =>
            WithWithKeywordAccessor(wrappedInstance, withKeyword);

    }
}
#pragma warning restore
