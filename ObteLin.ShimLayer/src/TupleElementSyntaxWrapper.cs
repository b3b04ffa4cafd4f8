/*
 * Lets a C# syntax node be used as a tuple element node while it is held only as a
 * CSharpSyntaxNode. The wrapped runtime type is looked up by its full name once, and IsInstance
 * decides whether a node qualifies, using a per-type answer cache. Members common to every syntax
 * node forward straight to the held node. Tuple-element members (Identifier, Type, Update,
 * WithIdentifier, WithType) and a few newer node methods run through delegates built once in
 * static fields, so they are bound by member name rather than through a compile-time reference.
 * Non-default wrappers come only from From, FromOrDefault or the explicit cast, each gated by
 * IsInstance.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using Microsoft.CodeAnalysis.Text;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{
    /// <summary>
    /// Value type whose only state is the held node, so copying a wrapper copies one reference and
    /// two copies always refer to the same node. A default wrapper holds null.
    /// </summary>
    public struct TupleElementSyntaxWrapper : IWrapper, IEquatable<TupleElementSyntaxWrapper>
    {
        /// <summary>
        /// Null only for a default wrapper or one returned by From(null). Every non-null value has
        /// passed IsInstance before being stored here.
        /// </summary>
        private readonly CSharpSyntaxNode wrappedInstance;

        /// <summary>
        /// Private so that no caller can wrap an arbitrary node; it does no checking itself and
        /// relies on From and FromOrDefault having called IsInstance first.
        /// </summary>
        private TupleElementSyntaxWrapper(CSharpSyntaxNode wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        public CSharpSyntaxNode WrappedInstance => wrappedInstance;

        /// <summary>
        /// Explicit interface form returning object, which Equals(object) reads when the other side
        /// is a different wrapper type.
        /// </summary>
        object IWrapper.WrappedInstance => wrappedInstance;

        /// <summary>
        /// Hashes the held node, so equal wrappers hash alike. A default wrapper hashes to 0,
        /// matching Equals, where two null nodes compare equal.
        /// </summary>
        public override int GetHashCode() => wrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// First branch: any IWrapper holding the same node is equal, even a wrapper of another
        /// struct type. Second branch: a raw node also counts, so a wrapper around node n equals n
        /// itself. The two-argument Equals is object.Equals, so null on both sides gives true.
        /// </summary>
        public override bool Equals(object obj) =>
            (obj is IWrapper wrapper && Equals(wrappedInstance, wrapper.WrappedInstance)) || Equals(wrappedInstance, obj);

        /// <summary>
        /// Typed overload with no boxing; it compares the held nodes the same way as the operators
        /// below.
        /// </summary>
        public bool Equals(TupleElementSyntaxWrapper other)
        {
            return Equals(wrappedInstance, other.wrappedInstance);
        }

        /// <summary>
        /// Two default wrappers compare equal because object.Equals(null, null) is true; a default
        /// wrapper never equals a non-default one.
        /// </summary>
        public static bool operator ==(TupleElementSyntaxWrapper left, TupleElementSyntaxWrapper right) => Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(TupleElementSyntaxWrapper left, TupleElementSyntaxWrapper right) => !Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// This property and the forwarding members below dereference the held node directly, so on
        /// a default wrapper they throw NullReferenceException rather than returning a fallback.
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
        /// Read through a delegate bound by name to the wrapped type's Identifier property, not
        /// through a cast to a compile-time type.
        /// </summary>
        public SyntaxToken Identifier => IdentifierAccessor(wrappedInstance);

        /// <summary>
        /// Same pattern as Identifier, using the delegate bound to the Type property.
        /// </summary>
        public TypeSyntax Type => TypeAccessor(wrappedInstance);

        /// <summary>
        /// The visitor receives the underlying node, so visitor callbacks see the real node type,
        /// never this wrapper.
        /// </summary>
        public void Accept(CSharpSyntaxVisitor visitor) => wrappedInstance.Accept(visitor);

        public TResult Accept<TResult>(CSharpSyntaxVisitor<TResult> visitor) => wrappedInstance.Accept(visitor);

        public IEnumerable<SyntaxNode> Ancestors(bool ascendOutOfTrivia) => wrappedInstance.Ancestors(ascendOutOfTrivia);

        public IEnumerable<SyntaxNode> AncestorsAndSelf(bool ascendOutOfTrivia) => wrappedInstance.AncestorsAndSelf(ascendOutOfTrivia);

        public IEnumerable<SyntaxNode> ChildNodes() => wrappedInstance.ChildNodes();

        public ChildSyntaxList ChildNodesAndTokens() => wrappedInstance.ChildNodesAndTokens();

        public SyntaxNodeOrToken ChildThatContainsPosition(int position) => wrappedInstance.ChildThatContainsPosition(position);

        public IEnumerable<SyntaxToken> ChildTokens() => wrappedInstance.ChildTokens();

        public bool Contains(SyntaxNode node) => wrappedInstance.Contains(node);

        public T CopyAnnotationsTo<T>(T node) where T : SyntaxNode => wrappedInstance.CopyAnnotationsTo(node);

        /// <summary>
        /// The Descendant* overloads come in pairs, with and without a TextSpan limit, and each
        /// passes its filter delegate and trivia flag through unchanged.
        /// </summary>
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

        public SyntaxToken FindToken(int position, bool findInsideTrivia) => wrappedInstance.FindToken(position, findInsideTrivia);

        public SyntaxTrivia FindTrivia(int position, bool findInsideTrivia) => wrappedInstance.FindTrivia(position, findInsideTrivia);

        public SyntaxTrivia FindTrivia(int position, Func<SyntaxTrivia, bool> stepInto) => wrappedInstance.FindTrivia(position, stepInto);

        /// <summary>
        /// Single-argument predicate form, forwarded directly; the two-argument form further down
        /// goes through a generated delegate instead.
        /// </summary>
        public TNode FirstAncestorOrSelf<TNode>(Func<TNode, bool> predicate, bool ascendOutOfTrivia) where TNode : SyntaxNode =>
            wrappedInstance.FirstAncestorOrSelf(predicate, ascendOutOfTrivia);

        public IEnumerable<SyntaxNode> GetAnnotatedNodes(SyntaxAnnotation syntaxAnnotation) => wrappedInstance.GetAnnotatedNodes(syntaxAnnotation);

        public IEnumerable<SyntaxNode> GetAnnotatedNodes(string annotationKind) => wrappedInstance.GetAnnotatedNodes(annotationKind);

        public IEnumerable<SyntaxNodeOrToken> GetAnnotatedNodesAndTokens(SyntaxAnnotation annotation) => wrappedInstance.GetAnnotatedNodesAndTokens(annotation);

        public IEnumerable<SyntaxNodeOrToken> GetAnnotatedNodesAndTokens(string annotationKind) => wrappedInstance.GetAnnotatedNodesAndTokens(annotationKind);

        public IEnumerable<SyntaxNodeOrToken> GetAnnotatedNodesAndTokens(params string[] annotationKinds) => wrappedInstance.GetAnnotatedNodesAndTokens(annotationKinds);

        public IEnumerable<SyntaxToken> GetAnnotatedTokens(SyntaxAnnotation syntaxAnnotation) => wrappedInstance.GetAnnotatedTokens(syntaxAnnotation);

        public IEnumerable<SyntaxToken> GetAnnotatedTokens(string annotationKind) => wrappedInstance.GetAnnotatedTokens(annotationKind);

        public IEnumerable<SyntaxTrivia> GetAnnotatedTrivia(SyntaxAnnotation annotation) => wrappedInstance.GetAnnotatedTrivia(annotation);

        public IEnumerable<SyntaxTrivia> GetAnnotatedTrivia(string annotationKind) => wrappedInstance.GetAnnotatedTrivia(annotationKind);

        public IEnumerable<SyntaxTrivia> GetAnnotatedTrivia(params string[] annotationKinds) => wrappedInstance.GetAnnotatedTrivia(annotationKinds);

        public IEnumerable<SyntaxAnnotation> GetAnnotations(IEnumerable<string> annotationKinds) => wrappedInstance.GetAnnotations(annotationKinds);

        public IEnumerable<SyntaxAnnotation> GetAnnotations(string annotationKind) => wrappedInstance.GetAnnotations(annotationKind);

        public IEnumerable<Diagnostic> GetDiagnostics() => wrappedInstance.GetDiagnostics();

        public DirectiveTriviaSyntax GetFirstDirective(Func<DirectiveTriviaSyntax, bool> predicate) => wrappedInstance.GetFirstDirective(predicate);

        public SyntaxToken GetFirstToken(bool includeZeroWidth, bool includeSkipped, bool includeDirectives, bool includeDocumentationComments) =>
            wrappedInstance.GetFirstToken(includeZeroWidth, includeSkipped, includeDirectives, includeDocumentationComments);

        public DirectiveTriviaSyntax GetLastDirective(Func<DirectiveTriviaSyntax, bool> predicate) => wrappedInstance.GetLastDirective(predicate);

        public SyntaxToken GetLastToken(bool includeZeroWidth, bool includeSkipped, bool includeDirectives, bool includeDocumentationComments) =>
            wrappedInstance.GetLastToken(includeZeroWidth, includeSkipped, includeDirectives, includeDocumentationComments);

        public SyntaxTriviaList GetLeadingTrivia() => wrappedInstance.GetLeadingTrivia();

        public Location GetLocation() => wrappedInstance.GetLocation();

        public SyntaxReference GetReference() => wrappedInstance.GetReference();

        public SourceText GetText(Encoding encoding, SourceHashAlgorithm checksumAlgorithm) => wrappedInstance.GetText(encoding, checksumAlgorithm);

        public SyntaxTriviaList GetTrailingTrivia() => wrappedInstance.GetTrailingTrivia();

        public bool HasAnnotation(SyntaxAnnotation annotation) => wrappedInstance.HasAnnotation(annotation);

        public bool HasAnnotations(IEnumerable<string> annotationKinds) => wrappedInstance.HasAnnotations(annotationKinds);

        public bool HasAnnotations(string annotationKind) => wrappedInstance.HasAnnotations(annotationKind);

        public bool IsEquivalentTo(SyntaxNode other) => wrappedInstance.IsEquivalentTo(other);

        public bool IsEquivalentTo(SyntaxNode node, bool topLevel) => wrappedInstance.IsEquivalentTo(node, topLevel);

        public bool IsPartOfStructuredTrivia() => wrappedInstance.IsPartOfStructuredTrivia();

        public SyntaxKind Kind() => wrappedInstance.Kind();

        /// <summary>
        /// Marked obsolete with error set to true, so any call site fails to compile; the member
        /// exists only so the wrapper mirrors the node's surface.
        /// </summary>
        [Obsolete("Syntax serialization support is no longer supported", true)]
        public void SerializeTo(Stream stream, CancellationToken cancellationToken) => wrappedInstance.SerializeTo(stream, cancellationToken);

        public string ToFullString() => wrappedInstance.ToFullString();

        public void WriteTo(TextWriter writer) => wrappedInstance.WriteTo(writer);

        /// <summary>
        /// Goes through a name-bound delegate instead of a direct call, like the other members
        /// grouped at the end of this type.
        /// </summary>
        public bool ContainsDirective(int rawKind) => ContainsDirectiveAccessor(wrappedInstance, rawKind);

        /// <summary>
        /// Each distinct TNode and TArg pair gets its own delegate in the nested generic class,
        /// built the first time that pair is used. ascendOutOfTrivia defaults to true when omitted.
        /// </summary>
        public TNode FirstAncestorOrSelf<TNode, TArg>(Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia = true) where TNode : SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        /// <summary>
        /// Answers by calling the delegate bound to the IsIncrementallyIdenticalTo method on the
        /// held node.
        /// </summary>
        public bool IsIncrementallyIdenticalTo(SyntaxNode other) => IsIncrementallyIdenticalToAccessor(wrappedInstance, other);

        /// <summary>
        /// The delegate's declared result type is this wrapper, so callers get a wrapper back
        /// rather than a raw node and can keep chaining calls.
        /// </summary>
        public TupleElementSyntaxWrapper Update(TypeSyntax type, SyntaxToken identifier) => UpdateAccessor(wrappedInstance, type, identifier);

        /// <summary>
        /// Returns a new wrapper from the delegate; this one is unchanged, because the held field
        /// is readonly.
        /// </summary>
        public TupleElementSyntaxWrapper WithIdentifier(SyntaxToken identifier) => WithIdentifierAccessor(wrappedInstance, identifier);

        public TupleElementSyntaxWrapper WithType(TypeSyntax type) => WithTypeAccessor(wrappedInstance, type);

        /// <summary>
        /// Routes through From, so a null node gives a default wrapper and a node that fails
        /// IsInstance throws InvalidCastException.
        /// </summary>
        public static explicit operator TupleElementSyntaxWrapper(SyntaxNode instance) => From(instance);

        /// <summary>
        /// Unwraps without checks; unwrapping a default wrapper gives null.
        /// </summary>
        public static implicit operator CSharpSyntaxNode(TupleElementSyntaxWrapper wrapper) => wrapper.wrappedInstance;

        /// <summary>
        /// Differs from From when IsInstance is false: it returns null instead of throwing, so
        /// callers can test for a match and wrap in one step.
        /// </summary>
        internal static TupleElementSyntaxWrapper? FromOrDefault(SyntaxNode instance) =>
            IsInstance(instance) ? new TupleElementSyntaxWrapper((CSharpSyntaxNode)instance) : (TupleElementSyntaxWrapper?)null;

        public SyntaxNodeAs As => wrappedInstance.As;

        public SyntaxNodeTo To => wrappedInstance.To;

        /// <summary>
        /// Null is handled before IsInstance, so IsInstance is never asked about null here, and
        /// From(null) yields a default wrapper instead of an exception.
        /// </summary>
        public static TupleElementSyntaxWrapper From(SyntaxNode instance)
        {
            if (instance is null)
            {
                return default;
            }
            if (IsInstance(instance))
            {
                return new TupleElementSyntaxWrapper((CSharpSyntaxNode)instance);
            }
            // The message names the node's actual runtime type. For example, passing an
            // identifier-name node yields "Cannot cast '<that type's full name>' to
            // '...TupleElementSyntax'".
            throw new InvalidCastException("Cannot cast '" + instance.GetType().FullName + "' to 'Microsoft.CodeAnalysis.CSharp.Syntax.TupleElementSyntax'");
        }

        /// <summary>
        /// Passes the target type and the shared cache to TypeExtensions.CanWrap, which gives it a
        /// place to keep answers per Type across calls.
        /// </summary>
        public static bool IsInstance(SyntaxNode instance) => TypeExtensions.CanWrap(WrappedType, CanWrapCache, instance);

        /// <summary>
        /// Static initializers run in textual order, so this field must stay above the accessor
        /// fields that read WrappedType; moved below them, they would read null.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.CSharp.Syntax.TupleElementSyntax", null);
        /// <summary>
        /// Concurrent because IsInstance may run on many threads at once, and all of them share
        /// this single dictionary.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();
        /// <summary>
        /// Property accessors are built by name once per process, when the type initializes, and
        /// then reused by every wrapper instance.
        /// </summary>
        private static readonly Func<CSharpSyntaxNode, SyntaxToken> IdentifierAccessor =
            AccessorFactory.CreateProperty<Func<CSharpSyntaxNode, SyntaxToken>>(WrappedType, "Identifier");
        private static readonly Func<CSharpSyntaxNode, TypeSyntax> TypeAccessor =
            AccessorFactory.CreateProperty<Func<CSharpSyntaxNode, TypeSyntax>>(WrappedType, "Type");
        /// <summary>
        /// Non-generic method lookups pass an empty type array, unlike the generic
        /// FirstAncestorOrSelf lookup, which passes its two type arguments.
        /// </summary>
        private static readonly Func<CSharpSyntaxNode, int, bool> ContainsDirectiveAccessor =
            AccessorFactory.CreateMethod<Func<CSharpSyntaxNode, int, bool>>(WrappedType, "ContainsDirective", Array.Empty<Type>());
        private static readonly Func<CSharpSyntaxNode, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor =
            AccessorFactory.CreateMethod<Func<CSharpSyntaxNode, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo", Array.Empty<Type>());
        /// <summary>
        /// Update, WithIdentifier and WithType share one pattern: the held node first, then the
        /// call's arguments, with a wrapper as the declared result.
        /// </summary>
        private static readonly Func<CSharpSyntaxNode, TypeSyntax, SyntaxToken, TupleElementSyntaxWrapper> UpdateAccessor =
            AccessorFactory.CreateMethod<Func<CSharpSyntaxNode, TypeSyntax, SyntaxToken, TupleElementSyntaxWrapper>>(WrappedType, "Update", Array.Empty<Type>());
        private static readonly Func<CSharpSyntaxNode, SyntaxToken, TupleElementSyntaxWrapper> WithIdentifierAccessor =
            AccessorFactory.CreateMethod<Func<CSharpSyntaxNode, SyntaxToken, TupleElementSyntaxWrapper>>(WrappedType, "WithIdentifier", Array.Empty<Type>());
        private static readonly Func<CSharpSyntaxNode, TypeSyntax, TupleElementSyntaxWrapper> WithTypeAccessor =
            AccessorFactory.CreateMethod<Func<CSharpSyntaxNode, TypeSyntax, TupleElementSyntaxWrapper>>(WrappedType, "WithType", Array.Empty<Type>());

        /// <summary>
        /// A static generic class gives the runtime one closed type per TNode and TArg pair, so
        /// each pair gets its own lazily initialized delegate without a lookup table.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
        {
            /// <summary>
            /// The array of typeof(TNode) and typeof(TArg) supplies the type arguments needed to
            /// bind the generic FirstAncestorOrSelf method for this particular pair.
            /// </summary>
            public static readonly Func<CSharpSyntaxNode, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor =
                AccessorFactory.CreateMethod<Func<CSharpSyntaxNode, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", new[] { typeof(TNode), typeof(TArg) });
        }
    }
}
