/*
 * Wraps a C# syntax node so callers can treat it as a tuple expression without binding to the
 * TupleExpressionSyntax type at compile time. The node is held as an ExpressionSyntax, and the
 * target type is looked up by name once, in a static field. Members that exist on SyntaxNode or
 * CSharpSyntaxNode are reached by casting the held node. The tuple-specific members (Arguments,
 * the parenthesis tokens, AddArguments, Update and the With methods) and a few others go through
 * delegates that AccessorFactory builds against the looked-up type. Nodes enter through From,
 * FromOrDefault or the explicit conversion, all of which check IsInstance first, and leave through
 * the implicit conversion back to ExpressionSyntax; equality and hashing follow the held node.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;

namespace ObteLin.ShimLayer
{
    /// <summary>
    /// A value type holding one node reference, whose default value holds null; that default is
    /// what From returns for a null input. Every other field is static and shared by all instances,
    /// so copies of a wrapper still point to the same node.
    /// </summary>
    [CompilerGenerated]
    public struct TupleExpressionSyntaxWrapper : IWrapper, IEquatable<TupleExpressionSyntaxWrapper>
    {
        /// <summary>
        /// Resolved once, when the struct's statics initialise, from the type's full name through
        /// TypeRegister.LatestType. It must stay above every accessor field below, because C# runs
        /// static field initialisers in textual order and each accessor reads this field when it is
        /// built; placed lower, they would read it while it is still null.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.CSharp.Syntax.TupleExpressionSyntax");
        /// <summary>
        /// A ConcurrentDictionary from Type to bool that lets concurrent IsInstance calls share one
        /// cache; it is handed to CanWrap alongside the node being tested.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();

        /// <summary>
        /// Private, and every call to it in this struct comes right after an IsInstance check in
        /// From or FromOrDefault; the constructor itself checks nothing.
        /// </summary>
        private TupleExpressionSyntaxWrapper(ExpressionSyntax wrappedInstance) =>
            this.wrappedInstance = wrappedInstance;
        /// <summary>
        /// Exposes the node under its held static type, ExpressionSyntax; it is null for a default
        /// wrapper, such as the one From(null) returns.
        /// </summary>
        public ExpressionSyntax WrappedInstance => this.wrappedInstance;
        /// <summary>
        /// The object-typed interface form is what Equals(object) reads from any IWrapper, so a
        /// wrapper can compare equal to a wrapper of another type around the same node.
        /// </summary>
        object IWrapper.WrappedInstance => this.wrappedInstance;

        /// <summary>
        /// Hashes the held node, or gives 0 for a default wrapper, which keeps it consistent with
        /// Equals: wrappers around the same node share a hash, and two default wrappers both hash
        /// to 0 and compare equal.
        /// </summary>
        public override int GetHashCode() =>
            WrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// The two-argument Equals here is the static object.Equals, which is true when both values
        /// are null or when the first one's Equals accepts the second. The first branch matches any
        /// IWrapper around an equal node; the second matches the bare node itself, so
        /// wrapper.Equals(node) is true when node is the held instance.
        /// </summary>
        public override bool Equals(object obj) =>
            (obj is IWrapper wrapper && Equals(wrappedInstance, wrapper.WrappedInstance))
            || Equals(wrappedInstance, obj);

        /// <summary>
        /// The IEquatable overload compares two wrappers of this type without boxing, using the
        /// same node comparison as the operators below.
        /// </summary>
        public bool Equals(TupleExpressionSyntaxWrapper other) =>
            Equals(wrappedInstance, other.wrappedInstance);

        /// <summary>
        /// Compares the held nodes with object.Equals, so the operator agrees with Equals and two
        /// default wrappers are equal.
        /// </summary>
        public static bool operator ==(TupleExpressionSyntaxWrapper left, TupleExpressionSyntaxWrapper right) =>
            Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// The exact negation of ==, so the two operators cannot both be true for one pair.
        /// </summary>
        public static bool operator !=(TupleExpressionSyntaxWrapper left, TupleExpressionSyntaxWrapper right) =>
            !Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// This property and those that follow read the held node through an upcast to SyntaxNode.
        /// ExpressionSyntax derives from SyntaxNode, so the cast itself cannot fail, but on a
        /// default wrapper the member access throws NullReferenceException.
        /// </summary>
        public bool ContainsAnnotations => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).ContainsAnnotations;

        public bool ContainsDiagnostics => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).ContainsDiagnostics;

        public bool ContainsDirectives => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).ContainsDirectives;

        public bool ContainsSkippedText => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).ContainsSkippedText;

        /// <summary>
        /// FullSpan includes the node's leading and trailing trivia, while Span excludes them;
        /// SpanStart is the start of Span.
        /// </summary>
        public Microsoft.CodeAnalysis.Text.TextSpan FullSpan => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).FullSpan;

        public bool HasLeadingTrivia => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).HasLeadingTrivia;

        public bool HasStructuredTrivia => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).HasStructuredTrivia;

        public bool HasTrailingTrivia => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).HasTrailingTrivia;

        public bool IsMissing => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).IsMissing;

        public bool IsStructuredTrivia => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).IsStructuredTrivia;

        public string Language => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).Language;

        /// <summary>
        /// The parent comes back as a plain SyntaxNode, not wrapped.
        /// </summary>
        public Microsoft.CodeAnalysis.SyntaxNode Parent => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).Parent;

        public Microsoft.CodeAnalysis.SyntaxTrivia ParentTrivia => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).ParentTrivia;

        /// <summary>
        /// RawKind is the kind as an int; Kind() further down gives the same node's kind as the C#
        /// SyntaxKind enum.
        /// </summary>
        public int RawKind => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).RawKind;

        public Microsoft.CodeAnalysis.Text.TextSpan Span => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).Span;

        public int SpanStart => ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).SpanStart;

        /// <summary>
        /// Arguments and the two parenthesis tokens below are not members of ExpressionSyntax, so
        /// an upcast cannot reach them. Each one calls a delegate that
        /// AccessorFactory.CreateProperty built for the named property on WrappedType, passing the
        /// held node as the target.
        /// </summary>
        public Microsoft.CodeAnalysis.SeparatedSyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.ArgumentSyntax> Arguments => TupleExpressionSyntaxWrapper.ArgumentsAccessor(this.wrappedInstance);

        public Microsoft.CodeAnalysis.SyntaxToken CloseParenToken => TupleExpressionSyntaxWrapper.CloseParenTokenAccessor(this.wrappedInstance);

        public Microsoft.CodeAnalysis.SyntaxToken OpenParenToken => TupleExpressionSyntaxWrapper.OpenParenTokenAccessor(this.wrappedInstance);

        /// <summary>
        /// Accept is declared on CSharpSyntaxNode, so the cast here goes to that class instead of
        /// SyntaxNode; the visitor receives the held node, not this wrapper.
        /// </summary>
        public void Accept(Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor visitor) =>
            ((Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode)this.wrappedInstance).Accept(visitor);

        public TResult Accept<TResult>(Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor<TResult> visitor) =>
            ((Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode)this.wrappedInstance).Accept<TResult>(visitor);

        /// <summary>
        /// Like the other tree walks below, this returns raw SyntaxNode values; nothing that comes
        /// back is rewrapped.
        /// </summary>
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> Ancestors(bool ascendOutOfTrivia) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).Ancestors(ascendOutOfTrivia);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> AncestorsAndSelf(bool ascendOutOfTrivia) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).AncestorsAndSelf(ascendOutOfTrivia);

        /// <summary>
        /// Called through a delegate bound by name on WrappedType, whose declared return type is
        /// this wrapper, so the caller gets a wrapper rather than a bare node. Roslyn syntax nodes
        /// are immutable, so the result holds a new node and this wrapper keeps the old one.
        /// </summary>
        public TupleExpressionSyntaxWrapper AddArguments(params Microsoft.CodeAnalysis.CSharp.Syntax.ArgumentSyntax[] items) =>
            TupleExpressionSyntaxWrapper.AddArgumentsAccessor(this.wrappedInstance, items);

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

        /// <summary>
        /// Bound by name on WrappedType, with a delegate that takes the node and the raw kind,
        /// whereas most neighbouring members go through a cast.
        /// </summary>
        public bool ContainsDirective(int rawKind) =>
            TupleExpressionSyntaxWrapper.ContainsDirectiveAccessor(this.wrappedInstance, rawKind);

        public T CopyAnnotationsTo<T>(T node) where T : Microsoft.CodeAnalysis.SyntaxNode =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).CopyAnnotationsTo<T>(node);

        /// <summary>
        /// Each Descendant overload pair differs only in whether a TextSpan limits the walk; all
        /// arguments pass through unchanged.
        /// </summary>
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> DescendantNodes(Microsoft.CodeAnalysis.Text.TextSpan span, Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).DescendantNodes(span, descendIntoChildren, descendIntoTrivia);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> DescendantNodes(Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).DescendantNodes(descendIntoChildren, descendIntoTrivia);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> DescendantNodesAndSelf(Microsoft.CodeAnalysis.Text.TextSpan span, Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).DescendantNodesAndSelf(span, descendIntoChildren, descendIntoTrivia);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> DescendantNodesAndSelf(Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).DescendantNodesAndSelf(descendIntoChildren, descendIntoTrivia);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> DescendantNodesAndTokens(Microsoft.CodeAnalysis.Text.TextSpan span, Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).DescendantNodesAndTokens(span, descendIntoChildren, descendIntoTrivia);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> DescendantNodesAndTokens(Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).DescendantNodesAndTokens(descendIntoChildren, descendIntoTrivia);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> DescendantNodesAndTokensAndSelf(Microsoft.CodeAnalysis.Text.TextSpan span, Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).DescendantNodesAndTokensAndSelf(span, descendIntoChildren, descendIntoTrivia);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> DescendantNodesAndTokensAndSelf(Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).DescendantNodesAndTokensAndSelf(descendIntoChildren, descendIntoTrivia);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxToken> DescendantTokens(Microsoft.CodeAnalysis.Text.TextSpan span, Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).DescendantTokens(span, descendIntoChildren, descendIntoTrivia);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxToken> DescendantTokens(Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).DescendantTokens(descendIntoChildren, descendIntoTrivia);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxTrivia> DescendantTrivia(Microsoft.CodeAnalysis.Text.TextSpan span, Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).DescendantTrivia(span, descendIntoChildren, descendIntoTrivia);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxTrivia> DescendantTrivia(Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).DescendantTrivia(descendIntoChildren, descendIntoTrivia);

        public Microsoft.CodeAnalysis.SyntaxNode FindNode(Microsoft.CodeAnalysis.Text.TextSpan span, bool findInsideTrivia, bool getInnermostNodeForTie) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).FindNode(span, findInsideTrivia, getInnermostNodeForTie);

        /// <summary>
        /// FindToken and the FindTrivia overloads cast to CSharpSyntaxNode rather than SyntaxNode,
        /// so each call binds to the member CSharpSyntaxNode declares with that parameter list.
        /// </summary>
        public Microsoft.CodeAnalysis.SyntaxToken FindToken(int position, bool findInsideTrivia) =>
            ((Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode)this.wrappedInstance).FindToken(position, findInsideTrivia);

        public Microsoft.CodeAnalysis.SyntaxTrivia FindTrivia(int position, bool findInsideTrivia) =>
            ((Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode)this.wrappedInstance).FindTrivia(position, findInsideTrivia);

        public Microsoft.CodeAnalysis.SyntaxTrivia FindTrivia(int position, Func<Microsoft.CodeAnalysis.SyntaxTrivia, bool> stepInto) =>
            ((Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode)this.wrappedInstance).FindTrivia(position, stepInto);

        /// <summary>
        /// This single-type-argument overload needs no store class, because it is reached through
        /// the SyntaxNode cast.
        /// </summary>
        public TNode FirstAncestorOrSelf<TNode>(Func<TNode, bool> predicate, bool ascendOutOfTrivia) where TNode : Microsoft.CodeAnalysis.SyntaxNode =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).FirstAncestorOrSelf<TNode>(predicate, ascendOutOfTrivia);

        /// <summary>
        /// The overload with an extra argument takes its delegate from
        /// FirstAncestorOrSelfAccessor_GenericStore closed over the caller's TNode and TArg, so
        /// each type pair gets its own delegate instead of one shared field.
        /// </summary>
        public TNode FirstAncestorOrSelf<TNode, TArg>(Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : Microsoft.CodeAnalysis.SyntaxNode =>
            TupleExpressionSyntaxWrapper.FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(this.wrappedInstance, predicate, argument, ascendOutOfTrivia);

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
            ((Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode)this.wrappedInstance).GetDiagnostics();

        public Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax GetFirstDirective(Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, bool> predicate) =>
            ((Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode)this.wrappedInstance).GetFirstDirective(predicate);

        public Microsoft.CodeAnalysis.SyntaxToken GetFirstToken(bool includeZeroWidth, bool includeSkipped, bool includeDirectives, bool includeDocumentationComments) =>
            ((Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode)this.wrappedInstance).GetFirstToken(includeZeroWidth, includeSkipped, includeDirectives, includeDocumentationComments);

        public Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax GetLastDirective(Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, bool> predicate) =>
            ((Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode)this.wrappedInstance).GetLastDirective(predicate);

        public Microsoft.CodeAnalysis.SyntaxToken GetLastToken(bool includeZeroWidth, bool includeSkipped, bool includeDirectives, bool includeDocumentationComments) =>
            ((Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode)this.wrappedInstance).GetLastToken(includeZeroWidth, includeSkipped, includeDirectives, includeDocumentationComments);

        public Microsoft.CodeAnalysis.SyntaxTriviaList GetLeadingTrivia() =>
            ((Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode)this.wrappedInstance).GetLeadingTrivia();

        public Microsoft.CodeAnalysis.Location GetLocation() =>
            ((Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode)this.wrappedInstance).GetLocation();

        public Microsoft.CodeAnalysis.SyntaxReference GetReference() =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).GetReference();

        public Microsoft.CodeAnalysis.Text.SourceText GetText(System.Text.Encoding encoding, Microsoft.CodeAnalysis.Text.SourceHashAlgorithm checksumAlgorithm) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).GetText(encoding, checksumAlgorithm);

        public Microsoft.CodeAnalysis.SyntaxTriviaList GetTrailingTrivia() =>
            ((Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode)this.wrappedInstance).GetTrailingTrivia();

        public bool HasAnnotation(Microsoft.CodeAnalysis.SyntaxAnnotation annotation) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).HasAnnotation(annotation);

        public bool HasAnnotations(System.Collections.Generic.IEnumerable<string> annotationKinds) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).HasAnnotations(annotationKinds);

        public bool HasAnnotations(string annotationKind) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).HasAnnotations(annotationKind);

        /// <summary>
        /// Compares syntax structure, unlike this struct's Equals, which goes through object.Equals
        /// on the held nodes.
        /// </summary>
        public bool IsEquivalentTo(Microsoft.CodeAnalysis.SyntaxNode other) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).IsEquivalentTo(other);

        public bool IsEquivalentTo(Microsoft.CodeAnalysis.SyntaxNode node, bool topLevel) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).IsEquivalentTo(node, topLevel);

        /// <summary>
        /// Another by-name binding on WrappedType; the other node is passed through as given.
        /// </summary>
        public bool IsIncrementallyIdenticalTo(Microsoft.CodeAnalysis.SyntaxNode other) =>
            TupleExpressionSyntaxWrapper.IsIncrementallyIdenticalToAccessor(this.wrappedInstance, other);

        public bool IsPartOfStructuredTrivia() =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).IsPartOfStructuredTrivia();

        public Microsoft.CodeAnalysis.CSharp.SyntaxKind Kind() =>
            ((Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode)this.wrappedInstance).Kind();

        /// <summary>
        /// Obsolete with error set to true makes any call to this member from source a compile
        /// error.
        /// </summary>
        [System.Obsolete(@"Syntax serialization support is no longer supported", true)]
        public void SerializeTo(System.IO.Stream stream, System.Threading.CancellationToken cancellationToken) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).SerializeTo(stream, cancellationToken);

        /// <summary>
        /// The full string includes leading and trailing trivia, and WriteTo below writes that same
        /// full text to the writer.
        /// </summary>
        public string ToFullString() =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).ToFullString();

        public void WriteTo(System.IO.TextWriter writer) =>
            ((Microsoft.CodeAnalysis.SyntaxNode)this.wrappedInstance).WriteTo(writer);

        /// <summary>
        /// Replaces all three parts at once through a by-name delegate and returns a wrapper. To
        /// keep a part, pass its current value: for example, Update(OpenParenToken, newArgs,
        /// CloseParenToken) changes only the arguments.
        /// </summary>
        public TupleExpressionSyntaxWrapper Update(Microsoft.CodeAnalysis.SyntaxToken openParenToken, Microsoft.CodeAnalysis.SeparatedSyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.ArgumentSyntax> arguments, Microsoft.CodeAnalysis.SyntaxToken closeParenToken) =>
            TupleExpressionSyntaxWrapper.UpdateAccessor(this.wrappedInstance, openParenToken, arguments, closeParenToken);

        /// <summary>
        /// Each With method replaces one part, keeps the others and returns a new wrapper, so calls
        /// chain, as in WithOpenParenToken(a).WithCloseParenToken(b).
        /// </summary>
        public TupleExpressionSyntaxWrapper WithArguments(Microsoft.CodeAnalysis.SeparatedSyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.ArgumentSyntax> arguments) =>
            TupleExpressionSyntaxWrapper.WithArgumentsAccessor(this.wrappedInstance, arguments);

        public TupleExpressionSyntaxWrapper WithCloseParenToken(Microsoft.CodeAnalysis.SyntaxToken closeParenToken) =>
            TupleExpressionSyntaxWrapper.WithCloseParenTokenAccessor(this.wrappedInstance, closeParenToken);

        public TupleExpressionSyntaxWrapper WithOpenParenToken(Microsoft.CodeAnalysis.SyntaxToken openParenToken) =>
            TupleExpressionSyntaxWrapper.WithOpenParenTokenAccessor(this.wrappedInstance, openParenToken);
        /// <summary>
        /// Runs From, so null becomes a default wrapper and a node of any other kind throws
        /// InvalidCastException.
        /// </summary>
        public static explicit operator TupleExpressionSyntaxWrapper(Microsoft.CodeAnalysis.SyntaxNode instance) =>
            From(instance);

        /// <summary>
        /// Hands out the held node, which is null for a default wrapper; From and FromOrDefault
        /// store only nodes that passed IsInstance.
        /// </summary>
        public static implicit operator Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax(TupleExpressionSyntaxWrapper wrapper) =>
            wrapper.wrappedInstance;

        /// <summary>
        /// The non-throwing form of From: a node that fails IsInstance yields a null Nullable where
        /// From would throw. It is internal, so code outside the assembly uses From or IsInstance.
        /// </summary>
        internal static TupleExpressionSyntaxWrapper? FromOrDefault(Microsoft.CodeAnalysis.SyntaxNode instance) =>
            IsInstance(instance) ? new TupleExpressionSyntaxWrapper((Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax)instance) : (TupleExpressionSyntaxWrapper?)null;

        /// <summary>
        /// CreateProperty receives the delegate type and the property name; the resulting delegate
        /// takes the held ExpressionSyntax and returns the property value. As a static readonly
        /// field, it is built once per type initialisation.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.SeparatedSyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.ArgumentSyntax>> ArgumentsAccessor =
            AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.SeparatedSyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.ArgumentSyntax>>>(TupleExpressionSyntaxWrapper.WrappedType, "Arguments");

        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.SyntaxToken> CloseParenTokenAccessor =
            AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.SyntaxToken>>(TupleExpressionSyntaxWrapper.WrappedType, "CloseParenToken");

        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.SyntaxToken> OpenParenTokenAccessor =
            AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.SyntaxToken>>(TupleExpressionSyntaxWrapper.WrappedType, "OpenParenToken");

        /// <summary>
        /// Method accessors pass the delegate type, the method name and a Type array. Every
        /// non-generic accessor here passes an empty array, while the generic FirstAncestorOrSelf
        /// accessor passes its type arguments in it. The params array of AddArguments becomes an
        /// ordinary ArgumentSyntax[] parameter of the delegate.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ArgumentSyntax[], TupleExpressionSyntaxWrapper> AddArgumentsAccessor =
            AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ArgumentSyntax[], TupleExpressionSyntaxWrapper>>(TupleExpressionSyntaxWrapper.WrappedType, "AddArguments", new Type[0]);

        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, int, bool> ContainsDirectiveAccessor =
            AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, int, bool>>(TupleExpressionSyntaxWrapper.WrappedType, "ContainsDirective", new Type[0]);

        /// <summary>
        /// A generic static class gives one set of statics per closed TNode, TArg pair, and the
        /// runtime initialises each pair's field before its first use, so delegates are built only
        /// for pairs that are actually requested.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            /// <summary>
            /// The Type array lists TNode and then TArg, the same order as the type parameters on
            /// the wrapper method that uses this store.
            /// </summary>
            public static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, System.Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor =
                AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, System.Func<TNode, TArg, bool>, TArg, bool, TNode>>(TupleExpressionSyntaxWrapper.WrappedType, "FirstAncestorOrSelf", new Type[]
                    {
                        typeof(TNode),
                        typeof(TArg)
                    });
        }

        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor =
            AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(TupleExpressionSyntaxWrapper.WrappedType, "IsIncrementallyIdenticalTo", new Type[0]);

        /// <summary>
        /// The delegate's parameters follow Update's order: the node, the open parenthesis, the
        /// arguments and the close parenthesis.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SeparatedSyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.ArgumentSyntax>, Microsoft.CodeAnalysis.SyntaxToken, TupleExpressionSyntaxWrapper> UpdateAccessor =
            AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SeparatedSyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.ArgumentSyntax>, Microsoft.CodeAnalysis.SyntaxToken, TupleExpressionSyntaxWrapper>>(TupleExpressionSyntaxWrapper.WrappedType, "Update", new Type[0]);

        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.SeparatedSyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.ArgumentSyntax>, TupleExpressionSyntaxWrapper> WithArgumentsAccessor =
            AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.SeparatedSyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.ArgumentSyntax>, TupleExpressionSyntaxWrapper>>(TupleExpressionSyntaxWrapper.WrappedType, "WithArguments", new Type[0]);

        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.SyntaxToken, TupleExpressionSyntaxWrapper> WithCloseParenTokenAccessor =
            AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.SyntaxToken, TupleExpressionSyntaxWrapper>>(TupleExpressionSyntaxWrapper.WrappedType, "WithCloseParenToken", new Type[0]);

        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.SyntaxToken, TupleExpressionSyntaxWrapper> WithOpenParenTokenAccessor =
            AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.SyntaxToken, TupleExpressionSyntaxWrapper>>(TupleExpressionSyntaxWrapper.WrappedType, "WithOpenParenToken", new Type[0]);
        /// <summary>
        /// As and To read the same-named members of the held node, so they act on the underlying
        /// expression rather than on this wrapper.
        /// </summary>
        public SyntaxNodeAs As => wrappedInstance.As;
        public SyntaxNodeTo To => wrappedInstance.To;

        /// <summary>
        /// Checks in a fixed order: null first, so a null node gives a default wrapper without
        /// IsInstance ever seeing it, then IsInstance; any node that fails both checks throws.
        /// </summary>
        public static TupleExpressionSyntaxWrapper From(Microsoft.CodeAnalysis.SyntaxNode instance)
        {
            if (instance == null)
            {
                return default(TupleExpressionSyntaxWrapper);
            }
            if (IsInstance(instance))
            {
                return new TupleExpressionSyntaxWrapper((Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax)instance);
            }
            // The message names the runtime type. For example, an IdentifierNameSyntax gives
            // Cannot cast 'Microsoft.CodeAnalysis.CSharp.Syntax.IdentifierNameSyntax' to
            // 'Microsoft.CodeAnalysis.CSharp.Syntax.TupleExpressionSyntax'.
            throw new System.InvalidCastException("Cannot cast '" + instance.GetType().FullName + "' to '" + "Microsoft.CodeAnalysis.CSharp.Syntax.TupleExpressionSyntax" + "'");
        }

        /// <summary>
        /// Hands the test to the CanWrap extension on WrappedType together with the shared cache;
        /// From and FromOrDefault both call this before they construct a wrapper.
        /// </summary>
        public static bool IsInstance(Microsoft.CodeAnalysis.SyntaxNode instance) =>
            WrappedType.CanWrap(CanWrapCache, instance);

        /// <summary>
        /// The only instance field; being readonly, it never changes after construction, and it is
        /// null in a default wrapper.
        /// </summary>
        private readonly Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax wrappedInstance;
    }
}
