/*
 * Wraps a CSharpSyntaxNode as a struct standing for the syntax type that TypeRegister.LatestType
 * resolves by name, so callers get a typed handle on that node kind. From, FromOrDefault and the
 * explicit cast check a node with IsInstance before wrapping it, and the implicit conversion hands
 * the node back. Most members forward straight to the held node. ContainsDirective, the
 * two-type-argument FirstAncestorOrSelf and IsIncrementallyIdenticalTo instead go through
 * delegates that AccessorFactory.CreateMethod builds against the resolved type. The resolved type,
 * the CanWrap cache and the delegates are static and shared by every wrapper; the generic delegate
 * is built once per type-argument pair.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using Microsoft.CodeAnalysis.Text;
using ObteLin.ShimLayer;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{
    /// <summary>
    /// A readonly struct holding one reference, so copying a wrapper copies only that reference;
    /// default(VariableDesignationSyntaxWrapper) is a legal value whose held node is null.
    /// </summary>
    public readonly struct VariableDesignationSyntaxWrapper : IWrapper, IEquatable<VariableDesignationSyntaxWrapper>
    {
        /// <summary>
        /// Read by every accessor initializer below, so it must stay the first static field;
        /// initializers run in textual order, and any later position would hand them null.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.CSharp.Syntax.VariableDesignationSyntax");
        /// <summary>
        /// One dictionary shared across all wrappers and threads, keyed by Type with a bool per
        /// key; IsInstance passes it to CanWrap on every call.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();
        /// <summary>
        /// The first delegate parameter is CSharpSyntaxNode, the type of the held field, so the
        /// delegate can be called on wrappedInstance without a cast.
        /// </summary>
        private static readonly Func<CSharpSyntaxNode, Int32, Boolean> ContainsDirectiveAccessor =
            AccessorFactory.CreateMethod<Func<CSharpSyntaxNode, Int32, Boolean>>(WrappedType, "ContainsDirective");
        private static readonly Func<CSharpSyntaxNode, SyntaxNode, Boolean> IsIncrementallyIdenticalToAccessor =
            AccessorFactory.CreateMethod<Func<CSharpSyntaxNode, SyntaxNode, Boolean>>(WrappedType, "IsIncrementallyIdenticalTo");
        /// <summary>
        /// Each closed TNode/TArg pair gets its own static field, so CreateMethod runs once per
        /// pair, on first use, with both types passed as the generic arguments to bind.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : SyntaxNode
        {
            public static readonly Func<CSharpSyntaxNode, Func<TNode, TArg, Boolean>, TArg, Boolean, TNode> FirstAncestorOrSelfAccessor =
                AccessorFactory.CreateMethod<Func<CSharpSyntaxNode, Func<TNode, TArg, Boolean>, TArg, Boolean, TNode>>(VariableDesignationSyntaxWrapper.WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }
        /// <summary>
        /// Null only in a default or From(null) wrapper; a member that dereferences it directly
        /// then throws NullReferenceException, while GetHashCode, Equals, the operators and the
        /// implicit conversion still work.
        /// </summary>
        private readonly CSharpSyntaxNode wrappedInstance;

        /// <summary>
        /// The explicit interface member returns the node as object for code that handles wrappers
        /// generically; the public property returns it typed.
        /// </summary>
        object IWrapper.WrappedInstance => wrappedInstance;
        public CSharpSyntaxNode WrappedInstance => wrappedInstance;
        /// <summary>
        /// Private so that instances come only from From, FromOrDefault or the explicit cast, and
        /// each of those runs IsInstance first; default(...) is the one way around that check and
        /// yields a null node.
        /// </summary>
        private VariableDesignationSyntaxWrapper(CSharpSyntaxNode wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        /// <summary>
        /// Hashes the held node, so a wrapper hashes like the node it wraps; a null node gives 0.
        /// </summary>
        public override int GetHashCode() =>
            this.wrappedInstance?.GetHashCode() ?? 0;
        /// <summary>
        /// Calls the two-argument static object.Equals, which returns true for the same reference,
        /// false if exactly one side is null, and otherwise the node's own Equals. It first
        /// compares with another wrapper's node and then with obj itself, so a wrapper around node
        /// N also equals N passed as a raw SyntaxNode.
        /// </summary>
        public override bool Equals(object obj) =>
            (obj is IWrapper wrapper && Equals(this.wrappedInstance, wrapper.WrappedInstance))
            || Equals(this.wrappedInstance, obj);
        public bool Equals(VariableDesignationSyntaxWrapper other) =>
            Equals(this.wrappedInstance, other.wrappedInstance);
        /// <summary>
        /// Two default wrappers compare equal because object.Equals(null, null) is true; a default
        /// wrapper never equals one that holds a node.
        /// </summary>
        public static bool operator ==(VariableDesignationSyntaxWrapper left, VariableDesignationSyntaxWrapper right) =>
            Equals(left.wrappedInstance, right.wrappedInstance);
        public static bool operator !=(VariableDesignationSyntaxWrapper left, VariableDesignationSyntaxWrapper right) =>
            !Equals(left.wrappedInstance, right.wrappedInstance);
        /// <summary>
        /// Each of these properties reads the held node's own value directly; none goes through the
        /// delegate accessors.
        /// </summary>
        public Boolean ContainsAnnotations =>
            wrappedInstance.ContainsAnnotations;
        public Boolean ContainsDiagnostics =>
            wrappedInstance.ContainsDiagnostics;
        public Boolean ContainsDirectives =>
            wrappedInstance.ContainsDirectives;
        public Boolean ContainsSkippedText =>
            wrappedInstance.ContainsSkippedText;
        public Microsoft.CodeAnalysis.Text.TextSpan FullSpan =>
            wrappedInstance.FullSpan;
        public Boolean HasLeadingTrivia =>
            wrappedInstance.HasLeadingTrivia;
        public Boolean HasStructuredTrivia =>
            wrappedInstance.HasStructuredTrivia;
        public Boolean HasTrailingTrivia =>
            wrappedInstance.HasTrailingTrivia;
        public Boolean IsMissing =>
            wrappedInstance.IsMissing;
        public Boolean IsStructuredTrivia =>
            wrappedInstance.IsStructuredTrivia;
        public String Language =>
            wrappedInstance.Language;
        /// <summary>
        /// Parent is the raw containing node, not a wrapper; pass it to From or FromOrDefault to
        /// get a typed view.
        /// </summary>
        public Microsoft.CodeAnalysis.SyntaxNode Parent =>
            wrappedInstance.Parent;
        public Microsoft.CodeAnalysis.SyntaxTrivia ParentTrivia =>
            wrappedInstance.ParentTrivia;
        public Int32 RawKind =>
            wrappedInstance.RawKind;
        /// <summary>
        /// Span leaves out leading and trailing trivia, unlike FullSpan, and SpanStart is the start
        /// of Span, not of FullSpan.
        /// </summary>
        public Microsoft.CodeAnalysis.Text.TextSpan Span =>
            wrappedInstance.Span;
        public Int32 SpanStart =>
            wrappedInstance.SpanStart;
        public SyntaxNodeAs As =>
            wrappedInstance.As;
        public SyntaxNodeTo To =>
            wrappedInstance.To;
        /// <summary>
        /// Dispatch runs on the held node, so the visitor's callbacks receive the node under its
        /// own type and never this wrapper.
        /// </summary>
        public void Accept(CSharpSyntaxVisitor visitor) =>
            wrappedInstance.Accept(visitor);
        public TResult Accept<TResult>(CSharpSyntaxVisitor<TResult> visitor) =>
            wrappedInstance.Accept<TResult>(visitor);
        /// <summary>
        /// Ancestors starts at the parent and AncestorsAndSelf at the held node; when
        /// ascendOutOfTrivia is true, the walk continues out of structured trivia into the token
        /// that carries it.
        /// </summary>
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> Ancestors(Boolean ascendOutOfTrivia) =>
            wrappedInstance.Ancestors(ascendOutOfTrivia);
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> AncestorsAndSelf(Boolean ascendOutOfTrivia) =>
            wrappedInstance.AncestorsAndSelf(ascendOutOfTrivia);
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> ChildNodes() =>
            wrappedInstance.ChildNodes();
        public Microsoft.CodeAnalysis.ChildSyntaxList ChildNodesAndTokens() =>
            wrappedInstance.ChildNodesAndTokens();
        public Microsoft.CodeAnalysis.SyntaxNodeOrToken ChildThatContainsPosition(Int32 position) =>
            wrappedInstance.ChildThatContainsPosition(position);
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxToken> ChildTokens() =>
            wrappedInstance.ChildTokens();
        public Boolean Contains(Microsoft.CodeAnalysis.SyntaxNode node) =>
            wrappedInstance.Contains(node);
        /// <summary>
        /// Syntax nodes are immutable, so this returns a new node of type T that carries the held
        /// node's annotations; the argument itself stays unchanged.
        /// </summary>
        public T CopyAnnotationsTo<T>(T node)
            where T : Microsoft.CodeAnalysis.SyntaxNode =>
            wrappedInstance.CopyAnnotationsTo(node);
        /// <summary>
        /// The span overloads visit only descendants whose full span intersects span.
        /// descendIntoChildren, when given, decides for each node whether its children are visited,
        /// and descendIntoTrivia controls entry into structured trivia.
        /// </summary>
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> DescendantNodes(Microsoft.CodeAnalysis.Text.TextSpan span, Func<Microsoft.CodeAnalysis.SyntaxNode, Boolean> descendIntoChildren, Boolean descendIntoTrivia) =>
            wrappedInstance.DescendantNodes(span, descendIntoChildren, descendIntoTrivia);
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> DescendantNodes(Func<Microsoft.CodeAnalysis.SyntaxNode, Boolean> descendIntoChildren, Boolean descendIntoTrivia) =>
            wrappedInstance.DescendantNodes(descendIntoChildren, descendIntoTrivia);
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> DescendantNodesAndSelf(Microsoft.CodeAnalysis.Text.TextSpan span, Func<Microsoft.CodeAnalysis.SyntaxNode, Boolean> descendIntoChildren, Boolean descendIntoTrivia) =>
            wrappedInstance.DescendantNodesAndSelf(span, descendIntoChildren, descendIntoTrivia);
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> DescendantNodesAndSelf(Func<Microsoft.CodeAnalysis.SyntaxNode, Boolean> descendIntoChildren, Boolean descendIntoTrivia) =>
            wrappedInstance.DescendantNodesAndSelf(descendIntoChildren, descendIntoTrivia);
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> DescendantNodesAndTokens(Microsoft.CodeAnalysis.Text.TextSpan span, Func<Microsoft.CodeAnalysis.SyntaxNode, Boolean> descendIntoChildren, Boolean descendIntoTrivia) =>
            wrappedInstance.DescendantNodesAndTokens(span, descendIntoChildren, descendIntoTrivia);
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> DescendantNodesAndTokens(Func<Microsoft.CodeAnalysis.SyntaxNode, Boolean> descendIntoChildren, Boolean descendIntoTrivia) =>
            wrappedInstance.DescendantNodesAndTokens(descendIntoChildren, descendIntoTrivia);
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> DescendantNodesAndTokensAndSelf(Microsoft.CodeAnalysis.Text.TextSpan span, Func<Microsoft.CodeAnalysis.SyntaxNode, Boolean> descendIntoChildren, Boolean descendIntoTrivia) =>
            wrappedInstance.DescendantNodesAndTokensAndSelf(span, descendIntoChildren, descendIntoTrivia);
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> DescendantNodesAndTokensAndSelf(Func<Microsoft.CodeAnalysis.SyntaxNode, Boolean> descendIntoChildren, Boolean descendIntoTrivia) =>
            wrappedInstance.DescendantNodesAndTokensAndSelf(descendIntoChildren, descendIntoTrivia);
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxToken> DescendantTokens(Microsoft.CodeAnalysis.Text.TextSpan span, Func<Microsoft.CodeAnalysis.SyntaxNode, Boolean> descendIntoChildren, Boolean descendIntoTrivia) =>
            wrappedInstance.DescendantTokens(span, descendIntoChildren, descendIntoTrivia);
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxToken> DescendantTokens(Func<Microsoft.CodeAnalysis.SyntaxNode, Boolean> descendIntoChildren, Boolean descendIntoTrivia) =>
            wrappedInstance.DescendantTokens(descendIntoChildren, descendIntoTrivia);
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxTrivia> DescendantTrivia(Microsoft.CodeAnalysis.Text.TextSpan span, Func<Microsoft.CodeAnalysis.SyntaxNode, Boolean> descendIntoChildren, Boolean descendIntoTrivia) =>
            wrappedInstance.DescendantTrivia(span, descendIntoChildren, descendIntoTrivia);
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxTrivia> DescendantTrivia(Func<Microsoft.CodeAnalysis.SyntaxNode, Boolean> descendIntoChildren, Boolean descendIntoTrivia) =>
            wrappedInstance.DescendantTrivia(descendIntoChildren, descendIntoTrivia);
        /// <summary>
        /// getInnermostNodeForTie picks the deepest node when several nodes share exactly the span
        /// asked for.
        /// </summary>
        public Microsoft.CodeAnalysis.SyntaxNode FindNode(Microsoft.CodeAnalysis.Text.TextSpan span, Boolean findInsideTrivia, Boolean getInnermostNodeForTie) =>
            wrappedInstance.FindNode(span, findInsideTrivia, getInnermostNodeForTie);
        /// <summary>
        /// Positions are absolute offsets into the tree's text, on the same scale as SpanStart, not
        /// offsets relative to this node.
        /// </summary>
        public Microsoft.CodeAnalysis.SyntaxToken FindToken(Int32 position, Boolean findInsideTrivia) =>
            wrappedInstance.FindToken(position, findInsideTrivia);
        public Microsoft.CodeAnalysis.SyntaxTrivia FindTrivia(Int32 position, Boolean findInsideTrivia) =>
            wrappedInstance.FindTrivia(position, findInsideTrivia);
        public Microsoft.CodeAnalysis.SyntaxTrivia FindTrivia(Int32 position, Func<Microsoft.CodeAnalysis.SyntaxTrivia, Boolean> stepInto) =>
            wrappedInstance.FindTrivia(position, stepInto);
        /// <summary>
        /// This one-type-argument form binds to the node's method at compile time, unlike the
        /// two-type-argument form further down, which goes through a cached delegate.
        /// </summary>
        public TNode FirstAncestorOrSelf<TNode>(Func<TNode, Boolean> predicate, Boolean ascendOutOfTrivia)
            where TNode : Microsoft.CodeAnalysis.SyntaxNode => wrappedInstance.FirstAncestorOrSelf<TNode>(predicate, ascendOutOfTrivia);
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> GetAnnotatedNodes(Microsoft.CodeAnalysis.SyntaxAnnotation syntaxAnnotation) =>
            wrappedInstance.GetAnnotatedNodes(syntaxAnnotation);
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> GetAnnotatedNodes(String annotationKind) =>
            wrappedInstance.GetAnnotatedNodes(annotationKind);
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> GetAnnotatedNodesAndTokens(Microsoft.CodeAnalysis.SyntaxAnnotation annotation) =>
            wrappedInstance.GetAnnotatedNodesAndTokens(annotation);
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> GetAnnotatedNodesAndTokens(String annotationKind) =>
            wrappedInstance.GetAnnotatedNodesAndTokens(annotationKind);
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> GetAnnotatedNodesAndTokens(params String[] annotationKinds) =>
            wrappedInstance.GetAnnotatedNodesAndTokens(annotationKinds);
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxToken> GetAnnotatedTokens(Microsoft.CodeAnalysis.SyntaxAnnotation syntaxAnnotation) =>
            wrappedInstance.GetAnnotatedTokens(syntaxAnnotation);
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxToken> GetAnnotatedTokens(String annotationKind) =>
            wrappedInstance.GetAnnotatedTokens(annotationKind);
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxTrivia> GetAnnotatedTrivia(Microsoft.CodeAnalysis.SyntaxAnnotation annotation) =>
            wrappedInstance.GetAnnotatedTrivia(annotation);
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxTrivia> GetAnnotatedTrivia(String annotationKind) =>
            wrappedInstance.GetAnnotatedTrivia(annotationKind);
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxTrivia> GetAnnotatedTrivia(params String[] annotationKinds) =>
            wrappedInstance.GetAnnotatedTrivia(annotationKinds);
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxAnnotation> GetAnnotations(System.Collections.Generic.IEnumerable<String> annotationKinds) =>
            wrappedInstance.GetAnnotations(annotationKinds);
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxAnnotation> GetAnnotations(String annotationKind) =>
            wrappedInstance.GetAnnotations(annotationKind);
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.Diagnostic> GetDiagnostics() =>
            wrappedInstance.GetDiagnostics();
        public Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax GetFirstDirective(Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, Boolean> predicate) =>
            wrappedInstance.GetFirstDirective(predicate);
        /// <summary>
        /// The four flags widen which tokens count: zero-width missing tokens, skipped tokens, and
        /// tokens inside directives and documentation comments.
        /// </summary>
        public Microsoft.CodeAnalysis.SyntaxToken GetFirstToken(Boolean includeZeroWidth, Boolean includeSkipped, Boolean includeDirectives, Boolean includeDocumentationComments) =>
            wrappedInstance.GetFirstToken(includeZeroWidth, includeSkipped, includeDirectives, includeDocumentationComments);
        public Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax GetLastDirective(Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, Boolean> predicate) =>
            wrappedInstance.GetLastDirective(predicate);
        public Microsoft.CodeAnalysis.SyntaxToken GetLastToken(Boolean includeZeroWidth, Boolean includeSkipped, Boolean includeDirectives, Boolean includeDocumentationComments) =>
            wrappedInstance.GetLastToken(includeZeroWidth, includeSkipped, includeDirectives, includeDocumentationComments);
        public Microsoft.CodeAnalysis.SyntaxTriviaList GetLeadingTrivia() =>
            wrappedInstance.GetLeadingTrivia();
        public Microsoft.CodeAnalysis.Location GetLocation() =>
            wrappedInstance.GetLocation();
        public Microsoft.CodeAnalysis.SyntaxReference GetReference() =>
            wrappedInstance.GetReference();
        /// <summary>
        /// Builds source text from the node's full text, trivia included; encoding and
        /// checksumAlgorithm only shape the resulting SourceText.
        /// </summary>
        public Microsoft.CodeAnalysis.Text.SourceText GetText(System.Text.Encoding encoding, Microsoft.CodeAnalysis.Text.SourceHashAlgorithm checksumAlgorithm) =>
            wrappedInstance.GetText(encoding, checksumAlgorithm);
        public Microsoft.CodeAnalysis.SyntaxTriviaList GetTrailingTrivia() =>
            wrappedInstance.GetTrailingTrivia();
        public Boolean HasAnnotation(Microsoft.CodeAnalysis.SyntaxAnnotation annotation) =>
            wrappedInstance.HasAnnotation(annotation);
        public Boolean HasAnnotations(System.Collections.Generic.IEnumerable<String> annotationKinds) =>
            wrappedInstance.HasAnnotations(annotationKinds);
        public Boolean HasAnnotations(String annotationKind) =>
            wrappedInstance.HasAnnotations(annotationKind);
        public Boolean IsEquivalentTo(Microsoft.CodeAnalysis.SyntaxNode other) =>
            wrappedInstance.IsEquivalentTo(other);
        public Boolean IsEquivalentTo(Microsoft.CodeAnalysis.SyntaxNode node, Boolean topLevel) =>
            wrappedInstance.IsEquivalentTo(node, topLevel);
        public Boolean IsPartOfStructuredTrivia() =>
            wrappedInstance.IsPartOfStructuredTrivia();
        public Microsoft.CodeAnalysis.CSharp.SyntaxKind Kind() =>
            wrappedInstance.Kind();
        /// <summary>
        /// With error set to true, any call to this from other code is a compile error, not a
        /// warning.
        /// </summary>
        [Obsolete("Syntax serialization support is no longer supported", error: true)]
        public void SerializeTo(System.IO.Stream stream, System.Threading.CancellationToken cancellationToken) =>
            wrappedInstance.SerializeTo(stream, cancellationToken);
        /// <summary>
        /// Includes leading and trailing trivia, unlike the trivia-free Span text.
        /// </summary>
        public String ToFullString() =>
            wrappedInstance.ToFullString();
        public void WriteTo(System.IO.TextWriter writer) =>
            wrappedInstance.WriteTo(writer);
        /// <summary>
        /// Forwards through the delegate built at type initialization, with the held node as
        /// receiver; rawKind is a plain int, e.g. (int)SyntaxKind.IfDirectiveTrivia.
        /// </summary>
        public Boolean ContainsDirective(Int32 rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);
        /// <summary>
        /// Reads the delegate from the nested store for this TNode/TArg pair, so the first call
        /// with a new pair also pays for the CreateMethod call that builds it.
        /// </summary>
        public TNode FirstAncestorOrSelf<TNode, TArg>(Func<TNode, TArg, Boolean> predicate, TArg argument, Boolean ascendOutOfTrivia)
            where TNode : SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        /// <summary>
        /// Also routed through a cached delegate, with the held node as receiver and other passed
        /// through unchanged.
        /// </summary>
        public Boolean IsIncrementallyIdenticalTo(SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
        /// <summary>
        /// Explicit because it can fail; it behaves exactly like From, so a null node gives a
        /// default wrapper and a node of another kind throws InvalidCastException.
        /// </summary>
        public static explicit operator VariableDesignationSyntaxWrapper(Microsoft.CodeAnalysis.SyntaxNode instance) =>
            From(instance);
        /// <summary>
        /// Implicit because it cannot fail; on a default wrapper it yields null rather than
        /// throwing.
        /// </summary>
        public static implicit operator Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode(VariableDesignationSyntaxWrapper wrapper) =>
            wrapper.wrappedInstance;
        /// <summary>
        /// Runs the same check as From, but returns null instead of throwing for a node that
        /// IsInstance rejects; internal, so only this assembly can call it.
        /// </summary>
        internal static VariableDesignationSyntaxWrapper? FromOrDefault(Microsoft.CodeAnalysis.SyntaxNode instance) =>
            IsInstance(instance) ? new VariableDesignationSyntaxWrapper((CSharpSyntaxNode)instance) : (VariableDesignationSyntaxWrapper?)null;
        /// <summary>
        /// Handles three cases in order. Null gives default(...) with no type check, a node that
        /// passes IsInstance is cast to CSharpSyntaxNode and wrapped, and any other node throws
        /// with its runtime type name. Checking null first keeps instance.GetType() in the message
        /// from being reached with null.
        /// </summary>
        public static VariableDesignationSyntaxWrapper From(Microsoft.CodeAnalysis.SyntaxNode instance) =>
            instance is null
            ? default(VariableDesignationSyntaxWrapper)
            : IsInstance(instance)
                ? new VariableDesignationSyntaxWrapper((CSharpSyntaxNode)instance)
                : throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.CSharp.Syntax.VariableDesignationSyntax'");
        /// <summary>
        /// Defers to CanWrap on the resolved type and passes it the shared cache; From,
        /// FromOrDefault and the explicit cast all cast to CSharpSyntaxNode on a true answer, so
        /// they rely on it.
        /// </summary>
        public static bool IsInstance(Microsoft.CodeAnalysis.SyntaxNode instance) =>
            WrappedType.CanWrap(CanWrapCache, instance);
    }
}
