/*
 * Wraps a syntax node of the type named
 * "Microsoft.CodeAnalysis.CSharp.Syntax.PositionalPatternClauseSyntax" in a value-type handle.
 * That type is resolved by name at runtime through TypeRegister, so callers can use its members
 * without compiling against it. General node members forward to the stored CSharpSyntaxNode, most
 * by casting it to SyntaxNode. Clause-specific members (the paren tokens, Subpatterns, the
 * Add/With/Update methods and a few node methods) call static delegates that AccessorFactory
 * builds against WrappedType. From, FromOrDefault and the explicit cast all check IsInstance
 * before wrapping.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Text;
using System.Collections;
using System.Text;
using System.Threading;
using ObteLin.ShimLayer.Common;
using System.Linq.Expressions;
using ObteLin.ShimLayer.Extensions;
using System.IO;

#pragma warning disable
namespace ObteLin.ShimLayer
{
    /// <summary>
    /// Equality follows the wrapped node, not the struct. Two wrappers are equal when they hold
    /// equal nodes, and a wrapper also equals its own bare node. The default value holds a null
    /// node; only construction through From or FromOrDefault gives a usable instance.
    /// </summary>
    public struct PositionalPatternClauseSyntaxWrapper : IWrapper, IEquatable<PositionalPatternClauseSyntaxWrapper>
    {
        /// <summary>
        /// This is null in a default wrapper and otherwise holds a node that passed IsInstance,
        /// because the only constructor calls sit behind that check. Nearly every member
        /// dereferences it.
        /// </summary>
        private readonly Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode wrappedInstance;

        /// <summary>
        /// The constructor is private, so code outside this struct cannot wrap an arbitrary
        /// CSharpSyntaxNode. It must go through From, FromOrDefault or the explicit cast, which
        /// verify the runtime type first.
        /// </summary>
        private PositionalPatternClauseSyntaxWrapper(Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode wrappedInstance) =>
            this.wrappedInstance = wrappedInstance;

        public Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode WrappedInstance =>
            this.wrappedInstance;

        /// <summary>
        /// The IWrapper view returns the same node as object, which lets Equals compare this
        /// wrapper against wrappers of other types through the interface.
        /// </summary>
        object IWrapper.WrappedInstance => this.wrappedInstance;

        /// <summary>
        /// A default wrapper hashes to 0. Otherwise the hash is the node's own, so a wrapper and
        /// its bare node land in the same bucket, matching the Equals(object) rule that treats them
        /// as equal.
        /// </summary>
        public override int GetHashCode()
        {
            return this.wrappedInstance?.GetHashCode() ?? 0;
        }

        /// <summary>
        /// There are two ways to be equal. If obj is any IWrapper, its WrappedInstance is compared
        /// with this node. Otherwise obj itself is compared with the node. For example, a wrapper
        /// around node N equals another wrapper around N and also equals N. A wrapper around null
        /// equals a null obj because object.Equals(null, null) is true.
        /// </summary>
        public override bool Equals(object obj)
        {
            var wrapper = obj as IWrapper;
            return (wrapper != null && object.Equals(this.wrappedInstance, wrapper.WrappedInstance)) || object.Equals(this.wrappedInstance, obj);
        }

        /// <summary>
        /// Two default wrappers compare equal here, since both fields are null and
        /// object.Equals(null, null) returns true.
        /// </summary>
        public bool Equals(PositionalPatternClauseSyntaxWrapper other)
        {
            return object.Equals(this.wrappedInstance, other.wrappedInstance);
        }

        /// <summary>
        /// The operators use the same node comparison as the typed Equals and never go through
        /// IWrapper, so they only relate two wrappers of this exact struct.
        /// </summary>
        public static bool operator ==(PositionalPatternClauseSyntaxWrapper left, PositionalPatternClauseSyntaxWrapper right)
        {
            return object.Equals(left.wrappedInstance, right.wrappedInstance);
        }

        public static bool operator !=(PositionalPatternClauseSyntaxWrapper left, PositionalPatternClauseSyntaxWrapper right)
        {
            return !object.Equals(left.wrappedInstance, right.wrappedInstance);
        }

        /// <summary>
        /// Each of these properties casts the stored node to SyntaxNode and reads the same-named
        /// member. On a default wrapper the cast gives null and the read throws
        /// NullReferenceException, so a wrapper must come from a real node first.
        /// </summary>
        public bool ContainsAnnotations =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).ContainsAnnotations;

        public bool ContainsDiagnostics =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).ContainsDiagnostics;

        public bool ContainsDirectives =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).ContainsDirectives;

        public bool ContainsSkippedText =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).ContainsSkippedText;

        /// <summary>
        /// FullSpan covers leading and trailing trivia, while Span below excludes them. SpanStart
        /// is Span's start, not FullSpan's.
        /// </summary>
        public Microsoft.CodeAnalysis.Text.TextSpan FullSpan =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).FullSpan;

        public bool HasLeadingTrivia =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).HasLeadingTrivia;

        public bool HasStructuredTrivia =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).HasStructuredTrivia;

        public bool HasTrailingTrivia =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).HasTrailingTrivia;

        public bool IsMissing =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).IsMissing;

        public bool IsStructuredTrivia =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).IsStructuredTrivia;

        public string Language =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).Language;

        public Microsoft.CodeAnalysis.SyntaxNode Parent =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).Parent;

        public Microsoft.CodeAnalysis.SyntaxTrivia ParentTrivia =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).ParentTrivia;

        /// <summary>
        /// RawKind is the plain integer kind from SyntaxNode. Kind() further down returns the same
        /// value typed as the C# SyntaxKind enum.
        /// </summary>
        public int RawKind =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).RawKind;

        public Microsoft.CodeAnalysis.Text.TextSpan Span =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).Span;

        public int SpanStart =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).SpanStart;

        /// <summary>
        /// The two paren tokens and Subpatterns are not read from the base node types. They call
        /// delegates built by AccessorFactory from the property names on WrappedType, so the names
        /// passed at their field declarations must match properties of that type.
        /// </summary>
        public Microsoft.CodeAnalysis.SyntaxToken CloseParenToken =>
            CloseParenTokenAccessor(this.wrappedInstance);

        public Microsoft.CodeAnalysis.SyntaxToken OpenParenToken =>
            OpenParenTokenAccessor(this.wrappedInstance);

        /// <summary>
        /// Subpatterns arrives already wrapped as a SeparatedSyntaxListWrapper of
        /// SubpatternSyntaxWrapper. This is the shape the delegate type declares, so the elements
        /// need no further wrapping by callers.
        /// </summary>
        public ObteLin.ShimLayer.Common.SeparatedSyntaxListWrapper<SubpatternSyntaxWrapper> Subpatterns =>
            SubpatternsAccessor(this.wrappedInstance);

        /// <summary>
        /// The visitor overloads call the C#-specific Accept on the stored CSharpSyntaxNode
        /// directly, without the SyntaxNode cast used elsewhere. The typed overload returns
        /// whatever the visitor returns for this node.
        /// </summary>
        public void Accept(Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor visitor) =>
            this.wrappedInstance.Accept(visitor);

        public TResult Accept<TResult>(Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor<TResult> visitor) =>
            this.wrappedInstance.Accept(visitor);

        /// <summary>
        /// The traversal and search members from here on pass their arguments unchanged to the
        /// SyntaxNode methods of the same names. Spans, predicates and the trivia flags keep
        /// exactly the meanings SyntaxNode gives them.
        /// </summary>
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> Ancestors(bool ascendOutOfTrivia) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).Ancestors(ascendOutOfTrivia);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> AncestorsAndSelf(bool ascendOutOfTrivia) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).AncestorsAndSelf(ascendOutOfTrivia);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> ChildNodes() =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).ChildNodes();

        public Microsoft.CodeAnalysis.ChildSyntaxList ChildNodesAndTokens() =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).ChildNodesAndTokens();

        public Microsoft.CodeAnalysis.SyntaxNodeOrToken ChildThatContainsPosition(int position) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).ChildThatContainsPosition(position);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxToken> ChildTokens() =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).ChildTokens();

        public bool Contains(Microsoft.CodeAnalysis.SyntaxNode node) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).Contains(node);

        public T CopyAnnotationsTo<T>(T node) where T : Microsoft.CodeAnalysis.SyntaxNode =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).CopyAnnotationsTo<T>(node);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> DescendantNodes(Microsoft.CodeAnalysis.Text.TextSpan span, System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).DescendantNodes(span, descendIntoChildren, descendIntoTrivia);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> DescendantNodes(System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).DescendantNodes(descendIntoChildren, descendIntoTrivia);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> DescendantNodesAndSelf(Microsoft.CodeAnalysis.Text.TextSpan span, System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).DescendantNodesAndSelf(span, descendIntoChildren, descendIntoTrivia);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> DescendantNodesAndSelf(System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).DescendantNodesAndSelf(descendIntoChildren, descendIntoTrivia);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> DescendantNodesAndTokens(Microsoft.CodeAnalysis.Text.TextSpan span, System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).DescendantNodesAndTokens(span, descendIntoChildren, descendIntoTrivia);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> DescendantNodesAndTokens(System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).DescendantNodesAndTokens(descendIntoChildren, descendIntoTrivia);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> DescendantNodesAndTokensAndSelf(Microsoft.CodeAnalysis.Text.TextSpan span, System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).DescendantNodesAndTokensAndSelf(span, descendIntoChildren, descendIntoTrivia);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> DescendantNodesAndTokensAndSelf(System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).DescendantNodesAndTokensAndSelf(descendIntoChildren, descendIntoTrivia);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxToken> DescendantTokens(Microsoft.CodeAnalysis.Text.TextSpan span, System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).DescendantTokens(span, descendIntoChildren, descendIntoTrivia);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxToken> DescendantTokens(System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).DescendantTokens(descendIntoChildren, descendIntoTrivia);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxTrivia> DescendantTrivia(Microsoft.CodeAnalysis.Text.TextSpan span, System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).DescendantTrivia(span, descendIntoChildren, descendIntoTrivia);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxTrivia> DescendantTrivia(System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).DescendantTrivia(descendIntoChildren, descendIntoTrivia);

        public Microsoft.CodeAnalysis.SyntaxNode FindNode(Microsoft.CodeAnalysis.Text.TextSpan span, bool findInsideTrivia, bool getInnermostNodeForTie) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).FindNode(span, findInsideTrivia, getInnermostNodeForTie);

        /// <summary>
        /// FindToken, FindTrivia, GetDiagnostics, the directive and first/last-token lookups, the
        /// trivia getters, GetLocation and Kind are called on the stored CSharpSyntaxNode itself
        /// rather than through the SyntaxNode cast.
        /// </summary>
        public Microsoft.CodeAnalysis.SyntaxToken FindToken(int position, bool findInsideTrivia) =>
            this.wrappedInstance.FindToken(position, findInsideTrivia);

        public Microsoft.CodeAnalysis.SyntaxTrivia FindTrivia(int position, bool findInsideTrivia) =>
            this.wrappedInstance.FindTrivia(position, findInsideTrivia);

        public Microsoft.CodeAnalysis.SyntaxTrivia FindTrivia(int position, System.Func<Microsoft.CodeAnalysis.SyntaxTrivia, bool> stepInto) =>
            this.wrappedInstance.FindTrivia(position, stepInto);

        public TNode FirstAncestorOrSelf<TNode>(System.Func<TNode, bool> predicate, bool ascendOutOfTrivia) where TNode : Microsoft.CodeAnalysis.SyntaxNode =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).FirstAncestorOrSelf<TNode>(predicate, ascendOutOfTrivia);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> GetAnnotatedNodes(Microsoft.CodeAnalysis.SyntaxAnnotation syntaxAnnotation) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).GetAnnotatedNodes(syntaxAnnotation);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> GetAnnotatedNodes(string annotationKind) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).GetAnnotatedNodes(annotationKind);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> GetAnnotatedNodesAndTokens(Microsoft.CodeAnalysis.SyntaxAnnotation annotation) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).GetAnnotatedNodesAndTokens(annotation);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> GetAnnotatedNodesAndTokens(string annotationKind) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).GetAnnotatedNodesAndTokens(annotationKind);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> GetAnnotatedNodesAndTokens(params string[] annotationKinds) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).GetAnnotatedNodesAndTokens(annotationKinds);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxToken> GetAnnotatedTokens(Microsoft.CodeAnalysis.SyntaxAnnotation syntaxAnnotation) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).GetAnnotatedTokens(syntaxAnnotation);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxToken> GetAnnotatedTokens(string annotationKind) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).GetAnnotatedTokens(annotationKind);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxTrivia> GetAnnotatedTrivia(Microsoft.CodeAnalysis.SyntaxAnnotation annotation) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).GetAnnotatedTrivia(annotation);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxTrivia> GetAnnotatedTrivia(string annotationKind) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).GetAnnotatedTrivia(annotationKind);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxTrivia> GetAnnotatedTrivia(params string[] annotationKinds) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).GetAnnotatedTrivia(annotationKinds);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxAnnotation> GetAnnotations(System.Collections.Generic.IEnumerable<string> annotationKinds) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).GetAnnotations(annotationKinds);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxAnnotation> GetAnnotations(string annotationKind) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).GetAnnotations(annotationKind);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.Diagnostic> GetDiagnostics() =>
            this.wrappedInstance.GetDiagnostics();

        public Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax GetFirstDirective(System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, bool> predicate) =>
            this.wrappedInstance.GetFirstDirective(predicate);

        public Microsoft.CodeAnalysis.SyntaxToken GetFirstToken(bool includeZeroWidth, bool includeSkipped, bool includeDirectives, bool includeDocumentationComments) =>
            this.wrappedInstance.GetFirstToken(includeZeroWidth, includeSkipped, includeDirectives, includeDocumentationComments);

        public Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax GetLastDirective(System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, bool> predicate) =>
            this.wrappedInstance.GetLastDirective(predicate);

        public Microsoft.CodeAnalysis.SyntaxToken GetLastToken(bool includeZeroWidth, bool includeSkipped, bool includeDirectives, bool includeDocumentationComments) =>
            this.wrappedInstance.GetLastToken(includeZeroWidth, includeSkipped, includeDirectives, includeDocumentationComments);

        public Microsoft.CodeAnalysis.SyntaxTriviaList GetLeadingTrivia() =>
            this.wrappedInstance.GetLeadingTrivia();

        public Microsoft.CodeAnalysis.Location GetLocation() =>
            this.wrappedInstance.GetLocation();

        public Microsoft.CodeAnalysis.SyntaxReference GetReference() =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).GetReference();

        public Microsoft.CodeAnalysis.Text.SourceText GetText(System.Text.Encoding encoding, Microsoft.CodeAnalysis.Text.SourceHashAlgorithm checksumAlgorithm) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).GetText(encoding, checksumAlgorithm);

        public Microsoft.CodeAnalysis.SyntaxTriviaList GetTrailingTrivia() =>
            this.wrappedInstance.GetTrailingTrivia();

        public bool HasAnnotation(Microsoft.CodeAnalysis.SyntaxAnnotation annotation) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).HasAnnotation(annotation);

        public bool HasAnnotations(System.Collections.Generic.IEnumerable<string> annotationKinds) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).HasAnnotations(annotationKinds);

        public bool HasAnnotations(string annotationKind) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).HasAnnotations(annotationKind);

        /// <summary>
        /// The single-argument IsEquivalentTo compares structure with another node. The second
        /// overload's topLevel flag is forwarded unchanged.
        /// </summary>
        public bool IsEquivalentTo(Microsoft.CodeAnalysis.SyntaxNode other) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).IsEquivalentTo(other);

        public bool IsEquivalentTo(Microsoft.CodeAnalysis.SyntaxNode node, bool topLevel) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).IsEquivalentTo(node, topLevel);

        public bool IsPartOfStructuredTrivia() =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).IsPartOfStructuredTrivia();

        public Microsoft.CodeAnalysis.CSharp.SyntaxKind Kind() =>
            this.wrappedInstance.Kind();

        /// <summary>
        /// The attribute passes true for its error argument, so any code that calls SerializeTo
        /// fails to compile. The forwarding body remains only so the member exists with this
        /// signature.
        /// </summary>
        [System.Obsolete("Syntax serialization support is no longer supported", true)]
        public void SerializeTo(System.IO.Stream stream, System.Threading.CancellationToken cancellationToken) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).SerializeTo(stream, cancellationToken);

        public string ToFullString() =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).ToFullString();

        public void WriteTo(System.IO.TextWriter writer) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).WriteTo(writer);

        /// <summary>
        /// The params array goes straight to the AddSubpatterns delegate. Calling it with no items
        /// passes a zero-length array, and the result comes back already typed as this wrapper
        /// through the delegate's signature.
        /// </summary>
        public PositionalPatternClauseSyntaxWrapper AddSubpatterns(params SubpatternSyntaxWrapper[] items) =>
            AddSubpatternsAccessor(this.wrappedInstance, items);

        /// <summary>
        /// ContainsDirective and IsIncrementallyIdenticalTo are reached through name-bound
        /// delegates on WrappedType, like the clause members, rather than through the SyntaxNode
        /// cast used by the properties above.
        /// </summary>
        public bool ContainsDirective(int rawKind) =>
            ContainsDirectiveAccessor(this.wrappedInstance, rawKind);

        /// <summary>
        /// This overload takes an extra argument that is handed to the predicate. Its delegate
        /// lives in a nested generic static class, so each distinct pair of TNode and TArg gets its
        /// own delegate field, created when that pair's class is first initialized.
        /// </summary>
        public TNode FirstAncestorOrSelf<TNode, TArg>(System.Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : Microsoft.CodeAnalysis.SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(this.wrappedInstance, predicate, argument, ascendOutOfTrivia);

        public bool IsIncrementallyIdenticalTo(Microsoft.CodeAnalysis.SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(this.wrappedInstance, other);

        /// <summary>
        /// Update takes all three parts at once: open paren, subpatterns and close paren. The With
        /// methods below each replace one part. All of them return a new wrapper from the delegate
        /// rather than changing this one.
        /// </summary>
        public PositionalPatternClauseSyntaxWrapper Update(Microsoft.CodeAnalysis.SyntaxToken openParenToken, ObteLin.ShimLayer.Common.SeparatedSyntaxListWrapper<SubpatternSyntaxWrapper> subpatterns, Microsoft.CodeAnalysis.SyntaxToken closeParenToken) =>
            UpdateAccessor(this.wrappedInstance, openParenToken, subpatterns, closeParenToken);

        /// <summary>
        /// These replace a single token or list through the matching With method on WrappedType.
        /// The other two parts come from the current node.
        /// </summary>
        public PositionalPatternClauseSyntaxWrapper WithCloseParenToken(Microsoft.CodeAnalysis.SyntaxToken closeParenToken) =>
            WithCloseParenTokenAccessor(this.wrappedInstance, closeParenToken);

        public PositionalPatternClauseSyntaxWrapper WithOpenParenToken(Microsoft.CodeAnalysis.SyntaxToken openParenToken) =>
            WithOpenParenTokenAccessor(this.wrappedInstance, openParenToken);

        public PositionalPatternClauseSyntaxWrapper WithSubpatterns(ObteLin.ShimLayer.Common.SeparatedSyntaxListWrapper<SubpatternSyntaxWrapper> subpatterns) =>
            WithSubpatternsAccessor(this.wrappedInstance, subpatterns);

        /// <summary>
        /// The explicit cast behaves exactly like From. A null node gives a default wrapper, and a
        /// node of any other type throws InvalidCastException instead of yielding a wrapper.
        /// </summary>
        public static explicit operator PositionalPatternClauseSyntaxWrapper(Microsoft.CodeAnalysis.SyntaxNode instance)
        {
            return PositionalPatternClauseSyntaxWrapper.From(instance);
        }

        /// <summary>
        /// The implicit conversion hands back the stored node, so a wrapper can be passed wherever
        /// a CSharpSyntaxNode is expected. A default wrapper converts to null.
        /// </summary>
        public static implicit operator Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode(PositionalPatternClauseSyntaxWrapper wrapper)
        {
            return wrapper.wrappedInstance;
        }

        /// <summary>
        /// FromOrDefault is the non-throwing counterpart of From. It returns null, rather than
        /// throwing, when IsInstance rejects the node, so callers can test the result with
        /// HasValue.
        /// </summary>
        internal static PositionalPatternClauseSyntaxWrapper? FromOrDefault(Microsoft.CodeAnalysis.SyntaxNode instance)
        {
            if (!PositionalPatternClauseSyntaxWrapper.IsInstance(instance))
            {
                return null;
            }
            return new PositionalPatternClauseSyntaxWrapper((Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode)instance);
        }

        /// <summary>
        /// As and To are passed through from the stored node unchanged.
        /// </summary>
        public SyntaxNodeAs As =>
            this.wrappedInstance.As;

        public SyntaxNodeTo To =>
            this.wrappedInstance.To;

        /// <summary>
        /// From has three outcomes. A null node returns the default wrapper, a node passing
        /// IsInstance is wrapped, and any other node throws InvalidCastException naming its runtime
        /// type. Null is handled before IsInstance, so IsInstance is never asked about null here.
        /// </summary>
        public static PositionalPatternClauseSyntaxWrapper From(Microsoft.CodeAnalysis.SyntaxNode instance)
        {
            if (instance == null)
            {
                return default;
            }

            if (PositionalPatternClauseSyntaxWrapper.IsInstance(instance))
            {
                return new PositionalPatternClauseSyntaxWrapper((Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode)instance);
            }
            throw new System.InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.CSharp.Syntax.PositionalPatternClauseSyntax'");
        }

        /// <summary>
        /// IsInstance passes the shared CanWrapCache, keyed by Type, to CanWrap together with the
        /// node, so the type test is made against WrappedType, the runtime-resolved clause type.
        /// </summary>
        public static bool IsInstance(Microsoft.CodeAnalysis.SyntaxNode instance) =>
            WrappedType
                .CanWrap(CanWrapCache, instance);

        /// <summary>
        /// WrappedType is declared before every accessor field on purpose. Static initializers run
        /// in textual order, so moving it below them would hand AccessorFactory a null type while
        /// the accessors are built.
        /// </summary>
        private static readonly Type WrappedType =
            TypeRegister.LatestType("Microsoft.CodeAnalysis.CSharp.Syntax.PositionalPatternClauseSyntax");

        /// <summary>
        /// One dictionary is shared by every caller of IsInstance. ConcurrentDictionary permits
        /// concurrent reads and writes from many threads without extra locking here.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();

        /// <summary>
        /// Each accessor field below is built once during static initialization from a member name
        /// on WrappedType. Its delegate type fixes the parameter and return types that the wrapper
        /// members above rely on, with the stored CSharpSyntaxNode always as the first parameter.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, Microsoft.CodeAnalysis.SyntaxToken> CloseParenTokenAccessor =
            AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, Microsoft.CodeAnalysis.SyntaxToken>>(WrappedType, "CloseParenToken");

        private static readonly Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, Microsoft.CodeAnalysis.SyntaxToken> OpenParenTokenAccessor =
            AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, Microsoft.CodeAnalysis.SyntaxToken>>(WrappedType, "OpenParenToken");

        private static readonly Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, ObteLin.ShimLayer.Common.SeparatedSyntaxListWrapper<SubpatternSyntaxWrapper>> SubpatternsAccessor =
            AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, ObteLin.ShimLayer.Common.SeparatedSyntaxListWrapper<SubpatternSyntaxWrapper>>>(WrappedType, "Subpatterns");

        /// <summary>
        /// The With, Update and Add delegates are declared to return
        /// PositionalPatternClauseSyntaxWrapper directly, so the public members that call them need
        /// no wrapping step of their own.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, SubpatternSyntaxWrapper[], PositionalPatternClauseSyntaxWrapper> AddSubpatternsAccessor =
            AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, SubpatternSyntaxWrapper[], PositionalPatternClauseSyntaxWrapper>>(WrappedType, "AddSubpatterns");

        private static readonly Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, int, bool> ContainsDirectiveAccessor =
            AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, int, bool>>(WrappedType, "ContainsDirective");

        private static readonly Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor =
            AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

        /// <summary>
        /// The Update delegate takes its arguments in the order open paren, subpatterns, close
        /// paren. The public Update passes them in that same order, so the two signatures must
        /// change together.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, Microsoft.CodeAnalysis.SyntaxToken, ObteLin.ShimLayer.Common.SeparatedSyntaxListWrapper<SubpatternSyntaxWrapper>, Microsoft.CodeAnalysis.SyntaxToken, PositionalPatternClauseSyntaxWrapper> UpdateAccessor =
            AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, Microsoft.CodeAnalysis.SyntaxToken, ObteLin.ShimLayer.Common.SeparatedSyntaxListWrapper<SubpatternSyntaxWrapper>, Microsoft.CodeAnalysis.SyntaxToken, PositionalPatternClauseSyntaxWrapper>>(WrappedType, "Update");

        private static readonly Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, Microsoft.CodeAnalysis.SyntaxToken, PositionalPatternClauseSyntaxWrapper> WithCloseParenTokenAccessor =
            AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, Microsoft.CodeAnalysis.SyntaxToken, PositionalPatternClauseSyntaxWrapper>>(WrappedType, "WithCloseParenToken");

        private static readonly Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, Microsoft.CodeAnalysis.SyntaxToken, PositionalPatternClauseSyntaxWrapper> WithOpenParenTokenAccessor =
            AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, Microsoft.CodeAnalysis.SyntaxToken, PositionalPatternClauseSyntaxWrapper>>(WrappedType, "WithOpenParenToken");

        private static readonly Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, ObteLin.ShimLayer.Common.SeparatedSyntaxListWrapper<SubpatternSyntaxWrapper>, PositionalPatternClauseSyntaxWrapper> WithSubpatternsAccessor =
            AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, ObteLin.ShimLayer.Common.SeparatedSyntaxListWrapper<SubpatternSyntaxWrapper>, PositionalPatternClauseSyntaxWrapper>>(WrappedType, "WithSubpatterns");

        /// <summary>
        /// Static fields of a generic class exist separately for each closed type. This class
        /// therefore caches one FirstAncestorOrSelf delegate per TNode and TArg combination, built
        /// on first use of that combination.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            /// <summary>
            /// The Type array gives the factory the two generic arguments, TNode then TArg,
            /// alongside the method name. This lets it pick the generic FirstAncestorOrSelf closed
            /// over the same types as the caller's predicate.
            /// </summary>
            public static readonly Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor =
                AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", new Type[2]
                {
                    typeof(TNode),
                    typeof(TArg)
                });
        }
    }
}
