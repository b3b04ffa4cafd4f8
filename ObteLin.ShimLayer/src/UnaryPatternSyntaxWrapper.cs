/*
 * Wraps a Roslyn C# syntax node of the unary-pattern type in a value type. The type is looked up
 * by its full name through TypeRegister rather than referenced directly. Most members forward
 * straight to the held CSharpSyntaxNode. The pattern-specific members (OperatorToken, Pattern,
 * Update, WithOperatorToken, WithPattern) and a few node methods instead call delegates that
 * AccessorFactory builds once against the looked-up type. Wrappers are made only through From,
 * FromOrDefault or the explicit casts, each of which checks IsInstance first, and
 * default(UnaryPatternSyntaxWrapper) holds null. The conversion operators move between this
 * wrapper, the raw node and the wider pattern wrappers by re-wrapping the same node object.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.Text;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;

namespace ObteLin.ShimLayer
{
    /// <summary>
    /// Equality and hashing depend only on which node is held, so two wrappers around one node
    /// behave as the same key in dictionaries and sets.
    /// </summary>
    public struct UnaryPatternSyntaxWrapper: IWrapper, IEquatable<UnaryPatternSyntaxWrapper>
    {
        /// <summary>
        /// The held node, never reassigned after construction. It is null in a default wrapper,
        /// which is also what From returns for a null input; every member below that dereferences
        /// it directly then throws NullReferenceException.
        /// </summary>
        readonly Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode wrappedInstance;

        /// <summary>
        /// Called only from From and FromOrDefault, and only after IsInstance has accepted the
        /// node, so a non-default wrapper always holds a node of the wrapped type as IsInstance
        /// judges it.
        /// </summary>
        private UnaryPatternSyntaxWrapper(CSharpSyntaxNode wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        /// <summary>
        /// Gives the held node typed as CSharpSyntaxNode for callers that need Roslyn APIs; the
        /// IWrapper version below returns the same object as object.
        /// </summary>
        public Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode WrappedInstance
        {
            get { return this.wrappedInstance; }
        }

        /// <summary>
        /// The untyped form lets Equals compare against any IWrapper implementation without knowing
        /// its concrete wrapper type.
        /// </summary>
        object IWrapper.WrappedInstance
        {
            get { return this.wrappedInstance; }
        }

        /// <summary>
        /// Hashes the held node, or returns 0 for a default wrapper, so two wrappers around the
        /// same node always give the same hash, as Equals requires.
        /// </summary>
        public override int GetHashCode()
        {
            return ((object)this.wrappedInstance)?.GetHashCode() ?? 0;
        }

        /// <summary>
        /// Equality holds on either of two paths. The first is that obj is any IWrapper holding the
        /// same node, so a boxed copy of this struct qualifies, and so does another wrapper type
        /// around that node. The second is that obj is the raw node itself. For example,
        /// wrapper.Equals(wrapper.WrappedInstance) is true, and wrapper.Equals(anotherNode) is
        /// false.
        /// </summary>
        public override bool Equals(object obj)
        {
            // An as-cast gives null for anything that is not an IWrapper, which sends control to
            // the raw-node comparison on the next line.
            var wrapper = obj as IWrapper;
            return (wrapper != null && global::System.Object.Equals(this.wrappedInstance, wrapper.WrappedInstance))
                || global::System.Object.Equals(this.wrappedInstance, obj);
        }

        /// <summary>
        /// The typed overload avoids boxing and compares held nodes only; the raw-node path of the
        /// object overload does not apply here.
        /// </summary>
        public bool Equals(UnaryPatternSyntaxWrapper other)
        {
            return Object.Equals(this.wrappedInstance, other.wrappedInstance);
        }

        /// <summary>
        /// Object.Equals treats two nulls as equal, so two default wrappers compare equal with this
        /// operator.
        /// </summary>
        public static bool operator ==(UnaryPatternSyntaxWrapper left, UnaryPatternSyntaxWrapper right)
        {
            return Object.Equals(left.wrappedInstance, right.wrappedInstance);
        }

        /// <summary>
        /// Always the exact negation of the == operator above.
        /// </summary>
        public static bool operator !=(UnaryPatternSyntaxWrapper left, UnaryPatternSyntaxWrapper right)
        {
            return !Object.Equals(left.wrappedInstance, right.wrappedInstance);
        }

        /// <summary>
        /// This property and the ones after it, down to SpanStart, read the same-named member of
        /// the held node without adding any logic.
        /// </summary>
        public bool ContainsAnnotations
        {
            get { return this.wrappedInstance.ContainsAnnotations; }
        }

        public bool ContainsDiagnostics
        {
            get { return this.wrappedInstance.ContainsDiagnostics; }
        }

        public bool ContainsDirectives
        {
            get { return this.wrappedInstance.ContainsDirectives; }
        }

        public bool ContainsSkippedText
        {
            get { return this.wrappedInstance.ContainsSkippedText; }
        }

        public Microsoft.CodeAnalysis.Text.TextSpan FullSpan
        {
            get { return this.wrappedInstance.FullSpan; }
        }

        public bool HasLeadingTrivia
        {
            get { return this.wrappedInstance.HasLeadingTrivia; }
        }

        public bool HasStructuredTrivia
        {
            get { return this.wrappedInstance.HasStructuredTrivia; }
        }

        public bool HasTrailingTrivia
        {
            get { return this.wrappedInstance.HasTrailingTrivia; }
        }

        public bool IsMissing
        {
            get { return this.wrappedInstance.IsMissing; }
        }

        public bool IsStructuredTrivia
        {
            get { return this.wrappedInstance.IsStructuredTrivia; }
        }

        public string Language
        {
            get { return this.wrappedInstance.Language; }
        }

        public Microsoft.CodeAnalysis.SyntaxNode Parent
        {
            get { return this.wrappedInstance.Parent; }
        }

        public Microsoft.CodeAnalysis.SyntaxTrivia ParentTrivia
        {
            get { return this.wrappedInstance.ParentTrivia; }
        }

        /// <summary>
        /// The numeric form of the node kind; Kind() further down returns the same value typed as
        /// the C# SyntaxKind enum.
        /// </summary>
        public int RawKind
        {
            get { return this.wrappedInstance.RawKind; }
        }

        public Microsoft.CodeAnalysis.Text.TextSpan Span
        {
            get { return this.wrappedInstance.Span; }
        }

        public int SpanStart
        {
            get { return this.wrappedInstance.SpanStart; }
        }

        /// <summary>
        /// Resolves the wrapped type by name once, when the struct's static state first
        /// initializes. Static field initializers run in textual order, so this field must stay
        /// above every accessor field that reads it; moved below them, those fields would pass a
        /// null type to AccessorFactory.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.CSharp.Syntax.UnaryPatternSyntax", null);
        /// <summary>
        /// Handed to CanWrap on every IsInstance call and shared by all callers of this struct. A
        /// ConcurrentDictionary allows several threads to read and add entries at the same time.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();
        /// <summary>
        /// Built once against WrappedType and reused for every wrapper. The delegate takes the
        /// receiver node as its only argument, so the getter below just invokes it with the held
        /// node.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, Microsoft.CodeAnalysis.SyntaxToken> OperatorTokenAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, Microsoft.CodeAnalysis.SyntaxToken>>(WrappedType, "OperatorToken");
        /// <summary>
        /// The delegate's declared result is already a PatternSyntaxWrapper, so the child pattern
        /// comes back wrapped and the getter needs no cast or From call.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, ObteLin.ShimLayer.PatternSyntaxWrapper> PatternAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, ObteLin.ShimLayer.PatternSyntaxWrapper>>(WrappedType, "Pattern");

        /// <summary>Gets the value of the OperatorToken. Throws <see cref="InvalidOperationException"/> when the underlying property doesn't exist.</summary>
        public Microsoft.CodeAnalysis.SyntaxToken OperatorToken
        {
            // Each read goes through the cached delegate; nothing is stored per instance, so
            // repeated reads cost one delegate call each.
            get { return OperatorTokenAccessor(wrappedInstance); }
        }
        /// <summary>Gets the value of the Pattern. Throws <see cref="InvalidOperationException"/> when the underlying property doesn't exist.</summary>
        public ObteLin.ShimLayer.PatternSyntaxWrapper Pattern
        {
            get { return PatternAccessor(wrappedInstance); }
        }
        /// <summary>
        /// The visitor receives the held node itself, not this wrapper, so visitor overloads
        /// dispatch on the node's real type.
        /// </summary>
        public void Accept(CSharpSyntaxVisitor visitor)
        {
            this.wrappedInstance.Accept(visitor);
        }

        public TResult Accept<TResult>(CSharpSyntaxVisitor<TResult> visitor)
        {
            return this.wrappedInstance.Accept<TResult>(visitor);
        }

        /// <summary>
        /// This method and the navigation methods that follow return raw Roslyn nodes, tokens and
        /// trivia, not wrappers; pass a result to From to get a wrapper again.
        /// </summary>
        public IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> Ancestors(bool ascendOutOfTrivia)
        {
            return this.wrappedInstance.Ancestors(ascendOutOfTrivia);
        }

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> AncestorsAndSelf(bool ascendOutOfTrivia)
        {
            return this.wrappedInstance.AncestorsAndSelf(ascendOutOfTrivia);
        }

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> ChildNodes()
        {
            return this.wrappedInstance.ChildNodes();
        }

        public Microsoft.CodeAnalysis.ChildSyntaxList ChildNodesAndTokens()
        {
            return this.wrappedInstance.ChildNodesAndTokens();
        }

        public Microsoft.CodeAnalysis.SyntaxNodeOrToken ChildThatContainsPosition(int position)
        {
            return this.wrappedInstance.ChildThatContainsPosition(position);
        }

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxToken> ChildTokens()
        {
            return this.wrappedInstance.ChildTokens();
        }

        public bool Contains(Microsoft.CodeAnalysis.SyntaxNode node)
        {
            return this.wrappedInstance.Contains(node);
        }

        /// <summary>
        /// The annotations go onto the node the caller passes in, and that annotated node is the
        /// result; the held node is left as it was.
        /// </summary>
        public T CopyAnnotationsTo<T>(T node) where T : Microsoft.CodeAnalysis.SyntaxNode
        {
            return this.wrappedInstance.CopyAnnotationsTo<T>(node);
        }

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> DescendantNodes(Microsoft.CodeAnalysis.Text.TextSpan span, Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia)
        {
            return this.wrappedInstance.DescendantNodes(span, descendIntoChildren, descendIntoTrivia);
        }

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> DescendantNodes(Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia)
        {
            return this.wrappedInstance.DescendantNodes(descendIntoChildren, descendIntoTrivia);
        }

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> DescendantNodesAndSelf(Microsoft.CodeAnalysis.Text.TextSpan span, Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia)
        {
            return this.wrappedInstance.DescendantNodesAndSelf(span, descendIntoChildren, descendIntoTrivia);
        }

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> DescendantNodesAndSelf(Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia)
        {
            return this.wrappedInstance.DescendantNodesAndSelf(descendIntoChildren, descendIntoTrivia);
        }

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> DescendantNodesAndTokens(Microsoft.CodeAnalysis.Text.TextSpan span, Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia)
        {
            return this.wrappedInstance.DescendantNodesAndTokens(span, descendIntoChildren, descendIntoTrivia);
        }

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> DescendantNodesAndTokens(Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia)
        {
            return this.wrappedInstance.DescendantNodesAndTokens(descendIntoChildren, descendIntoTrivia);
        }

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> DescendantNodesAndTokensAndSelf(Microsoft.CodeAnalysis.Text.TextSpan span, Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia)
        {
            return this.wrappedInstance.DescendantNodesAndTokensAndSelf(span, descendIntoChildren, descendIntoTrivia);
        }

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> DescendantNodesAndTokensAndSelf(Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia)
        {
            return this.wrappedInstance.DescendantNodesAndTokensAndSelf(descendIntoChildren, descendIntoTrivia);
        }

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxToken> DescendantTokens(Microsoft.CodeAnalysis.Text.TextSpan span, Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia)
        {
            return this.wrappedInstance.DescendantTokens(span, descendIntoChildren, descendIntoTrivia);
        }

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxToken> DescendantTokens(Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia)
        {
            return this.wrappedInstance.DescendantTokens(descendIntoChildren, descendIntoTrivia);
        }

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxTrivia> DescendantTrivia(Microsoft.CodeAnalysis.Text.TextSpan span, Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia)
        {
            return this.wrappedInstance.DescendantTrivia(span, descendIntoChildren, descendIntoTrivia);
        }

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxTrivia> DescendantTrivia(Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia)
        {
            return this.wrappedInstance.DescendantTrivia(descendIntoChildren, descendIntoTrivia);
        }

        /// <summary>
        /// The search starts from the held node, so the span must lie within this node's text.
        /// </summary>
        public Microsoft.CodeAnalysis.SyntaxNode FindNode(Microsoft.CodeAnalysis.Text.TextSpan span, bool findInsideTrivia, bool getInnermostNodeForTie)
        {
            return this.wrappedInstance.FindNode(span, findInsideTrivia, getInnermostNodeForTie);
        }

        public Microsoft.CodeAnalysis.SyntaxToken FindToken(int position, bool findInsideTrivia)
        {
            return this.wrappedInstance.FindToken(position, findInsideTrivia);
        }

        public Microsoft.CodeAnalysis.SyntaxTrivia FindTrivia(int position, bool findInsideTrivia)
        {
            return this.wrappedInstance.FindTrivia(position, findInsideTrivia);
        }

        public Microsoft.CodeAnalysis.SyntaxTrivia FindTrivia(int position, Func<Microsoft.CodeAnalysis.SyntaxTrivia, bool> stepInto)
        {
            return this.wrappedInstance.FindTrivia(position, stepInto);
        }

        public TNode FirstAncestorOrSelf<TNode>(Func<TNode, bool> predicate, bool ascendOutOfTrivia) where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            return this.wrappedInstance.FirstAncestorOrSelf<TNode>(predicate, ascendOutOfTrivia);
        }

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> GetAnnotatedNodes(Microsoft.CodeAnalysis.SyntaxAnnotation syntaxAnnotation)
        {
            return this.wrappedInstance.GetAnnotatedNodes(syntaxAnnotation);
        }

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> GetAnnotatedNodes(string annotationKind)
        {
            return this.wrappedInstance.GetAnnotatedNodes(annotationKind);
        }

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> GetAnnotatedNodesAndTokens(Microsoft.CodeAnalysis.SyntaxAnnotation annotation)
        {
            return this.wrappedInstance.GetAnnotatedNodesAndTokens(annotation);
        }

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> GetAnnotatedNodesAndTokens(string annotationKind)
        {
            return this.wrappedInstance.GetAnnotatedNodesAndTokens(annotationKind);
        }

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> GetAnnotatedNodesAndTokens(params string[] annotationKinds)
        {
            return this.wrappedInstance.GetAnnotatedNodesAndTokens(annotationKinds);
        }

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxToken> GetAnnotatedTokens(Microsoft.CodeAnalysis.SyntaxAnnotation syntaxAnnotation)
        {
            return this.wrappedInstance.GetAnnotatedTokens(syntaxAnnotation);
        }

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxToken> GetAnnotatedTokens(string annotationKind)
        {
            return this.wrappedInstance.GetAnnotatedTokens(annotationKind);
        }

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxTrivia> GetAnnotatedTrivia(Microsoft.CodeAnalysis.SyntaxAnnotation annotation)
        {
            return this.wrappedInstance.GetAnnotatedTrivia(annotation);
        }

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxTrivia> GetAnnotatedTrivia(string annotationKind)
        {
            return this.wrappedInstance.GetAnnotatedTrivia(annotationKind);
        }

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxTrivia> GetAnnotatedTrivia(params string[] annotationKinds)
        {
            return this.wrappedInstance.GetAnnotatedTrivia(annotationKinds);
        }

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxAnnotation> GetAnnotations(IEnumerable<string> annotationKinds)
        {
            return this.wrappedInstance.GetAnnotations(annotationKinds);
        }

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxAnnotation> GetAnnotations(string annotationKind)
        {
            return this.wrappedInstance.GetAnnotations(annotationKind);
        }

        /// <summary>
        /// Diagnostics come from the held node, so a default wrapper throws here.
        /// </summary>
        public IEnumerable<Microsoft.CodeAnalysis.Diagnostic> GetDiagnostics()
        {
            return this.wrappedInstance.GetDiagnostics();
        }

        public Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax GetFirstDirective(Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, bool> predicate)
        {
            return this.wrappedInstance.GetFirstDirective(predicate);
        }

        public Microsoft.CodeAnalysis.SyntaxToken GetFirstToken(bool includeZeroWidth, bool includeSkipped, bool includeDirectives, bool includeDocumentationComments)
        {
            return this.wrappedInstance.GetFirstToken(includeZeroWidth, includeSkipped, includeDirectives, includeDocumentationComments);
        }

        public Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax GetLastDirective(Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, bool> predicate)
        {
            return this.wrappedInstance.GetLastDirective(predicate);
        }

        public Microsoft.CodeAnalysis.SyntaxToken GetLastToken(bool includeZeroWidth, bool includeSkipped, bool includeDirectives, bool includeDocumentationComments)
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
        /// Rebuilds source text from the held node using the given encoding and checksum algorithm.
        /// </summary>
        public Microsoft.CodeAnalysis.Text.SourceText GetText(Encoding encoding, SourceHashAlgorithm checksumAlgorithm)
        {
            return this.wrappedInstance.GetText(encoding, checksumAlgorithm);
        }

        public Microsoft.CodeAnalysis.SyntaxTriviaList GetTrailingTrivia()
        {
            return this.wrappedInstance.GetTrailingTrivia();
        }

        public bool HasAnnotation(Microsoft.CodeAnalysis.SyntaxAnnotation annotation)
        {
            return this.wrappedInstance.HasAnnotation(annotation);
        }

        public bool HasAnnotations(IEnumerable<string> annotationKinds)
        {
            return this.wrappedInstance.HasAnnotations(annotationKinds);
        }

        public bool HasAnnotations(string annotationKind)
        {
            return this.wrappedInstance.HasAnnotations(annotationKind);
        }

        public bool IsEquivalentTo(Microsoft.CodeAnalysis.SyntaxNode other)
        {
            return this.wrappedInstance.IsEquivalentTo(other);
        }

        public bool IsEquivalentTo(Microsoft.CodeAnalysis.SyntaxNode node, bool topLevel)
        {
            return this.wrappedInstance.IsEquivalentTo(node, topLevel);
        }

        public bool IsPartOfStructuredTrivia()
        {
            return this.wrappedInstance.IsPartOfStructuredTrivia();
        }

        /// <summary>
        /// Gives the C# SyntaxKind of the held node, matching the RawKind property above as an
        /// enum.
        /// </summary>
        public Microsoft.CodeAnalysis.CSharp.SyntaxKind Kind()
        {
            return this.wrappedInstance.Kind();
        }

        /// <summary>
        /// With the error flag set, any call written against this method fails to compile, so the
        /// body is reachable only through reflection.
        /// </summary>
        [Obsolete("Syntax serialization support is no longer supported", true)]
        public void SerializeTo(Stream stream, CancellationToken cancellationToken)
        {
            this.wrappedInstance.SerializeTo(stream, cancellationToken);
        }

        /// <summary>
        /// Returns the node's text with its leading and trailing trivia included, covering FullSpan
        /// rather than Span.
        /// </summary>
        public string ToFullString()
        {
            return this.wrappedInstance.ToFullString();
        }

        public void WriteTo(System.IO.TextWriter writer)
        {
            this.wrappedInstance.WriteTo(writer);
        }

        public SyntaxNodeAs As { get { return this.wrappedInstance.As; } }
        public SyntaxNodeTo To { get { return this.wrappedInstance.To; } }

        /// <summary>
        /// These delegates bind methods by name on WrappedType, while the two fields near the top
        /// bind properties. In each delegate signature the first parameter is the receiver node and
        /// the last type is the result.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, int, bool>>(WrappedType, "ContainsDirective");
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");
        /// <summary>
        /// The delegate's result type is this wrapper, so Update returns the new node already
        /// wrapped. Roslyn nodes are immutable, so the held node does not change.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, Microsoft.CodeAnalysis.SyntaxToken, ObteLin.ShimLayer.PatternSyntaxWrapper, ObteLin.ShimLayer.UnaryPatternSyntaxWrapper> UpdateAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, Microsoft.CodeAnalysis.SyntaxToken, ObteLin.ShimLayer.PatternSyntaxWrapper, ObteLin.ShimLayer.UnaryPatternSyntaxWrapper>>(WrappedType, "Update");
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, Microsoft.CodeAnalysis.SyntaxToken, ObteLin.ShimLayer.UnaryPatternSyntaxWrapper> WithOperatorTokenAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, Microsoft.CodeAnalysis.SyntaxToken, ObteLin.ShimLayer.UnaryPatternSyntaxWrapper>>(WrappedType, "WithOperatorToken");
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, ObteLin.ShimLayer.PatternSyntaxWrapper, ObteLin.ShimLayer.UnaryPatternSyntaxWrapper> WithPatternAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, ObteLin.ShimLayer.PatternSyntaxWrapper, ObteLin.ShimLayer.UnaryPatternSyntaxWrapper>>(WrappedType, "WithPattern");

        /// <summary>Returns a wrapped copy of the syntax node with the OperatorToken and Pattern properties changed to the specified values.</summary>
        /// <exception cref="InvalidOperationException">Underlying method or property doesn't exist</exception>
        public ObteLin.ShimLayer.UnaryPatternSyntaxWrapper Update(Microsoft.CodeAnalysis.SyntaxToken operatorToken, ObteLin.ShimLayer.PatternSyntaxWrapper pattern)
        {
            // Both values are passed through unchanged, together with the held node as the
            // receiver.
            return UpdateAccessor(wrappedInstance, operatorToken, pattern);
        }

        /// <summary>Returns a wrapped copy of the syntax node with the OperatorToken property changed to the specified value.</summary>
        /// <exception cref="InvalidOperationException">Underlying method or property doesn't exist</exception>
        public ObteLin.ShimLayer.UnaryPatternSyntaxWrapper WithOperatorToken(Microsoft.CodeAnalysis.SyntaxToken operatorToken)
        {
            // Forwards the held node and the token to the cached delegate and returns its wrapped
            // result.
            return WithOperatorTokenAccessor(wrappedInstance, operatorToken);
        }

        /// <summary>Returns a wrapped copy of the syntax node with the Pattern property changed to the specified value.</summary>
        /// <exception cref="InvalidOperationException">Underlying method or property doesn't exist</exception>
        public ObteLin.ShimLayer.UnaryPatternSyntaxWrapper WithPattern(ObteLin.ShimLayer.PatternSyntaxWrapper pattern)
        {
            // Like WithOperatorToken, but it replaces the child pattern instead of the operator
            // token.
            return WithPatternAccessor(wrappedInstance, pattern);
        }

        /// <summary>Returns true if there exists a directive with the specified raw kind.</summary>
        /// <exception cref="InvalidOperationException">Underlying method or property doesn't exist</exception>
        public bool ContainsDirective(int rawKind)
        {
            // rawKind is a plain int, so a C# SyntaxKind must be cast to int before it is passed.
            return ContainsDirectiveAccessor(wrappedInstance, rawKind);
        }

        /// <summary>
        /// A plain static field cannot hold this delegate, because its type depends on TNode and
        /// TArg. The nested generic class gives each closed pair of type arguments its own field.
        /// </summary>
        public TNode FirstAncestorOrSelf<TNode, TArg>(Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        }

        /// <summary>
        /// The runtime keeps separate statics for each instantiation. Calls with, for example,
        /// &lt;BlockSyntax, int&gt; and &lt;IfStatementSyntax, string&gt; each build their delegate
        /// on first use and reuse it afterwards.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            /// <summary>
            /// Passes the two type arguments to AccessorFactory along with the method name. Reading
            /// the outer WrappedType here starts the outer struct's static initialization first if
            /// it has not run yet.
            /// </summary>
            public static readonly Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, Func<TNode, TArg, bool>, TArg, bool, TNode>>(UnaryPatternSyntaxWrapper.WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }

        /// <summary>
        /// Forwards the held node as the receiver and the other node to the cached delegate, and
        /// returns its result.
        /// </summary>
        public bool IsIncrementallyIdenticalTo(Microsoft.CodeAnalysis.SyntaxNode other)
        {
            return IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
        }

        /// <summary>
        /// Goes through From, so a null node becomes a default wrapper and a node of another type
        /// throws InvalidCastException.
        /// </summary>
        public static explicit operator UnaryPatternSyntaxWrapper(Microsoft.CodeAnalysis.SyntaxNode instance) => From(instance);
        /// <summary>
        /// Hands back the held node, so converting a default wrapper gives null.
        /// </summary>
        public static implicit operator Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode(UnaryPatternSyntaxWrapper wrapper) => wrapper.wrappedInstance;

        /// <summary>
        /// This is the non-throwing form of From. It returns an empty nullable when IsInstance
        /// rejects the node, and a wrapper around the same node otherwise.
        /// </summary>
        internal static UnaryPatternSyntaxWrapper? FromOrDefault(Microsoft.CodeAnalysis.SyntaxNode instance) =>
            !IsInstance(instance) ? null : new UnaryPatternSyntaxWrapper((Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode)(object)instance);

        /// <summary>
        /// Null gives a default wrapper rather than an exception, and a node that passes IsInstance
        /// is wrapped. Any other node throws; for example, passing an identifier-name node throws
        /// with that node's runtime type name in the message.
        /// </summary>
        public static UnaryPatternSyntaxWrapper From(Microsoft.CodeAnalysis.SyntaxNode instance)
        {
            // This check runs before IsInstance, so IsInstance never sees a null here and the
            // default wrapper is returned directly.
            if (instance == null)
            {
                return default(UnaryPatternSyntaxWrapper);
            }

            if (IsInstance(instance))
            {
                // The cast runs through object and is checked at run time; it would throw
                // InvalidCastException only if the accepted node were not a CSharpSyntaxNode.
                return new UnaryPatternSyntaxWrapper((Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode)(object)instance);
            }

            // The message names the node's real runtime type, which helps tell which node kind was
            // passed in by mistake.
            throw new InvalidCastException("Cannot cast '" + instance.GetType().FullName + "' to 'Microsoft.CodeAnalysis.CSharp.Syntax.UnaryPatternSyntax'");
        }

        /// <summary>
        /// Delegates the type test to CanWrap on the looked-up type and passes the shared cache, so
        /// every path that creates a wrapper uses this one rule.
        /// </summary>
        public static bool IsInstance(Microsoft.CodeAnalysis.SyntaxNode instance) => WrappedType.CanWrap(CanWrapCache, instance);

        /// <summary>
        /// Upcasts are implicit and re-wrap the same node through the wider wrapper's From.
        /// Downcasts are explicit and go through this struct's From, so a PatternSyntaxWrapper
        /// holding another kind of pattern throws InvalidCastException.
        /// </summary>
        public static implicit operator ObteLin.ShimLayer.PatternSyntaxWrapper(UnaryPatternSyntaxWrapper up) => ObteLin.ShimLayer.PatternSyntaxWrapper.From(up.WrappedInstance);
        public static explicit operator UnaryPatternSyntaxWrapper(ObteLin.ShimLayer.PatternSyntaxWrapper down) => From(down.WrappedInstance);

        /// <summary>
        /// These follow the same rule for the broader expression-or-pattern wrapper: the implicit
        /// cast widens, and the explicit cast narrows through From and can throw.
        /// </summary>
        public static implicit operator ObteLin.ShimLayer.ExpressionOrPatternSyntaxWrapper(UnaryPatternSyntaxWrapper up) => ObteLin.ShimLayer.ExpressionOrPatternSyntaxWrapper.From(up.WrappedInstance);
        public static explicit operator UnaryPatternSyntaxWrapper(ObteLin.ShimLayer.ExpressionOrPatternSyntaxWrapper down) => From(down.WrappedInstance);
    }
}
