/*
 * Wraps a C# syntax node whose type is found at run time from the type-name string in WrappedType,
 * so the rest of the program can read and rebuild such nodes through a typed struct. General node
 * members forward straight to the held CSharpSyntaxNode. Members only that node type has
 * (ArgumentList, WithKeyword, Update, the With methods and a few others) go through delegates that
 * AccessorFactory builds from the resolved type when the struct is first used. The struct's own
 * code creates wrappers in From and FromOrDefault only after IsInstance accepts the node, and a
 * default struct holds null. Cast operators link this wrapper to CollectionElementSyntaxWrapper in
 * both directions.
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

#pragma warning disable S3218, S6579

namespace ObteLin.ShimLayer
{
    /// <summary>
    /// A value type holding one node reference, so copying a wrapper copies the reference and never
    /// the node, and two copies compare equal.
    /// </summary>
    public struct WithElementSyntaxWrapper : IWrapper, IEquatable<WithElementSyntaxWrapper>
    {
        /// <summary>
        /// Static field initializers run in textual order, and every accessor below passes
        /// WrappedType to AccessorFactory, so this field must stay declared first or the accessors
        /// would be built from a null type.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.CSharp.Syntax.WithElementSyntax");
        /// <summary>
        /// Shared by every call to IsInstance across all wrappers of this struct, and keyed by the
        /// node's runtime Type; ConcurrentDictionary lets analyzers on several threads check nodes
        /// at once.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new();
        /// <summary>
        /// Each accessor is typed to take the node as CSharpSyntaxNode and is built once for the
        /// struct's lifetime. The property and method names are taken from this struct's own
        /// members through nameof, so renaming a wrapper member changes the name looked up on the
        /// wrapped type.
        /// </summary>
        private static readonly Func<CSharpSyntaxNode, ArgumentListSyntax> ArgumentListAccessor = AccessorFactory.CreateProperty<Func<CSharpSyntaxNode, ArgumentListSyntax>>(WrappedType, nameof(ArgumentList));
        private static readonly Func<CSharpSyntaxNode, SyntaxToken> WithKeywordAccessor = AccessorFactory.CreateProperty<Func<CSharpSyntaxNode, SyntaxToken>>(WrappedType, nameof(WithKeyword));
        /// <summary>
        /// Method accessors for AddArgumentListArguments, Update and the With methods return
        /// WithElementSyntaxWrapper directly, so callers get the changed node already wrapped
        /// rather than a bare node they would have to pass through From.
        /// </summary>
        private static readonly Func<CSharpSyntaxNode, ArgumentSyntax[], WithElementSyntaxWrapper> AddArgumentListArgumentsAccessor = AccessorFactory.CreateMethod<Func<CSharpSyntaxNode, ArgumentSyntax[], WithElementSyntaxWrapper>>(WrappedType, nameof(AddArgumentListArguments));
        private static readonly Func<CSharpSyntaxNode, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<CSharpSyntaxNode, int, bool>>(WrappedType, nameof(ContainsDirective));
        private static readonly Func<CSharpSyntaxNode, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<CSharpSyntaxNode, SyntaxNode, bool>>(WrappedType, nameof(IsIncrementallyIdenticalTo));
        private static readonly Func<CSharpSyntaxNode, SyntaxToken, ArgumentListSyntax, WithElementSyntaxWrapper> UpdateAccessor = AccessorFactory.CreateMethod<Func<CSharpSyntaxNode, SyntaxToken, ArgumentListSyntax, WithElementSyntaxWrapper>>(WrappedType, nameof(Update));
        private static readonly Func<CSharpSyntaxNode, ArgumentListSyntax, WithElementSyntaxWrapper> WithArgumentListAccessor = AccessorFactory.CreateMethod<Func<CSharpSyntaxNode, ArgumentListSyntax, WithElementSyntaxWrapper>>(WrappedType, nameof(WithArgumentList));
        private static readonly Func<CSharpSyntaxNode, SyntaxToken, WithElementSyntaxWrapper> WithWithKeywordAccessor = AccessorFactory.CreateMethod<Func<CSharpSyntaxNode, SyntaxToken, WithElementSyntaxWrapper>>(WrappedType, nameof(WithWithKeyword));

        /// <summary>
        /// Null in a default-constructed struct and in the result of From(null); every forwarding
        /// member below then throws a NullReferenceException when it touches it.
        /// </summary>
        private readonly CSharpSyntaxNode wrappedInstance;

        private WithElementSyntaxWrapper(CSharpSyntaxNode wrappedInstance) =>
            this.wrappedInstance = wrappedInstance;

        public CSharpSyntaxNode WrappedInstance => wrappedInstance;

        object IWrapper.WrappedInstance => wrappedInstance;

        /// <summary>
        /// A default wrapper hashes to 0, so default wrappers share one hash bucket, and the hash
        /// always matches that of the wrapped node itself.
        /// </summary>
        public override int GetHashCode() =>
            wrappedInstance?.GetHashCode() ?? default;

        /// <summary>
        /// Two cases count as equal: another IWrapper whose wrapped instance equals this one, or
        /// the bare node itself. For example, wrapper.Equals(node) is true when the wrapper was
        /// made from that node. The two-argument Equals here is the static object.Equals, so two
        /// nulls compare equal.
        /// </summary>
        public override bool Equals(object obj) =>
            (obj is IWrapper syntaxNodeWrapper && Equals(wrappedInstance, syntaxNodeWrapper.WrappedInstance))
            || Equals(wrappedInstance, obj);

        /// <summary>
        /// The typed overload and both operators compare only the wrapped nodes, so two default
        /// wrappers are equal, and == agrees with Equals(object) for wrappers of this struct.
        /// </summary>
        public bool Equals(WithElementSyntaxWrapper other) =>
            Equals(wrappedInstance, other.wrappedInstance);

        public static bool operator ==(WithElementSyntaxWrapper left, WithElementSyntaxWrapper right) =>
            Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(WithElementSyntaxWrapper left, WithElementSyntaxWrapper right) =>
            !Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// These properties read straight through to the node and need a non-null wrapped instance.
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
        /// The two properties of the wrapped type are read through the prebuilt delegates because
        /// that type is never named statically in this code.
        /// </summary>
        public ArgumentListSyntax ArgumentList => ArgumentListAccessor(wrappedInstance);

        public SyntaxToken WithKeyword => WithKeywordAccessor(wrappedInstance);

        public void Accept(CSharpSyntaxVisitor visitor) =>
            wrappedInstance.Accept(visitor);

        public TResult Accept<TResult>(CSharpSyntaxVisitor<TResult> visitor) =>
            wrappedInstance.Accept(visitor);

        /// <summary>
        /// These traversal and lookup methods pass each argument through unchanged, so results are
        /// exactly those of the wrapped node and carry no wrapping of their own.
        /// </summary>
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

        public bool IsEquivalentTo(SyntaxNode node, bool topLevel) =>
            wrappedInstance.IsEquivalentTo(node, topLevel);

        public bool IsPartOfStructuredTrivia() =>
            wrappedInstance.IsPartOfStructuredTrivia();

        public SyntaxKind Kind() =>
            wrappedInstance.Kind();

        /// <summary>
        /// The error flag on Obsolete makes any call to this method a compile error, so it stays
        /// only to keep the wrapper's surface matching the node's.
        /// </summary>
        [Obsolete("Syntax serialization support is no longer supported", true)]
        public void SerializeTo(Stream stream, CancellationToken cancellationToken) =>
            wrappedInstance.SerializeTo(stream, cancellationToken);

        public string ToFullString() =>
            wrappedInstance.ToFullString();

        public void WriteTo(TextWriter writer) =>
            wrappedInstance.WriteTo(writer);

        /// <summary>
        /// Syntax nodes are immutable, so this and the methods below leave the current wrapper's
        /// node untouched; the change lives only in the returned wrapper, which callers must keep.
        /// </summary>
        public WithElementSyntaxWrapper AddArgumentListArguments(params ArgumentSyntax[] items) =>
            AddArgumentListArgumentsAccessor(wrappedInstance, items);

        /// <summary>
        /// Goes through an accessor rather than forwarding like ContainsDirectives above, so it
        /// depends on the wrapped type exposing a method of this name.
        /// </summary>
        public bool ContainsDirective(int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);

        /// <summary>
        /// Generic methods need a separate delegate for each TNode and TArg pair, so the call goes
        /// through the nested store class, whose static field is created once per closed pair when
        /// first used.
        /// </summary>
        public TNode FirstAncestorOrSelf<TNode, TArg>(Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        public bool IsIncrementallyIdenticalTo(SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);

        /// <summary>
        /// Replaces both parts in one step; the returned wrapper holds the node built from
        /// withKeyword and argumentList.
        /// </summary>
        public WithElementSyntaxWrapper Update(SyntaxToken withKeyword, ArgumentListSyntax argumentList) =>
            UpdateAccessor(wrappedInstance, withKeyword, argumentList);

        public WithElementSyntaxWrapper WithArgumentList(ArgumentListSyntax argumentList) =>
            WithArgumentListAccessor(wrappedInstance, argumentList);

        public WithElementSyntaxWrapper WithWithKeyword(SyntaxToken withKeyword) =>
            WithWithKeywordAccessor(wrappedInstance, withKeyword);

        /// <summary>
        /// Explicit because it can fail: a null node gives a default wrapper, and a node of any
        /// other type throws InvalidCastException from From.
        /// </summary>
        public static explicit operator WithElementSyntaxWrapper(SyntaxNode instance) =>
            From(instance);

        /// <summary>
        /// Unwraps without any check, so a default wrapper converts to null.
        /// </summary>
        public static implicit operator CSharpSyntaxNode(WithElementSyntaxWrapper wrapper) =>
            wrapper.wrappedInstance;

        /// <summary>
        /// Used where a non-matching node is expected: returns a null Nullable instead of throwing,
        /// unlike From. It calls IsInstance without a null check of its own, unlike From.
        /// </summary>
        internal static WithElementSyntaxWrapper? FromOrDefault(SyntaxNode instance) =>
            IsInstance(instance)
                ? new WithElementSyntaxWrapper((CSharpSyntaxNode)instance)
                : (WithElementSyntaxWrapper?)default;

        public SyntaxNodeAs As => wrappedInstance.As;

        public SyntaxNodeTo To => wrappedInstance.To;

        /// <summary>
        /// Checks null before IsInstance, so From(null) returns a default wrapper. A node that
        /// IsInstance rejects throws, and the message names the node's runtime type and the wrapped
        /// type.
        /// </summary>
        public static WithElementSyntaxWrapper From(SyntaxNode instance) =>
            instance is null
                ? default
                : IsInstance(instance)
                    ? new WithElementSyntaxWrapper((CSharpSyntaxNode)instance)
                    : throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.CSharp.Syntax.WithElementSyntax'");

        /// <summary>
        /// Decides membership through the CanWrap extension on the resolved type, handing it the
        /// shared cache; all From paths and casts rely on this one test.
        /// </summary>
        public static bool IsInstance(SyntaxNode instance) =>
            WrappedType.CanWrap(CanWrapCache, instance);

        /// <summary>
        /// Implicit because every node this struct wraps has already passed IsInstance here. The
        /// conversion still goes through CollectionElementSyntaxWrapper.From, so that wrapper's own
        /// check runs.
        /// </summary>
        public static implicit operator CollectionElementSyntaxWrapper(WithElementSyntaxWrapper up) =>
            CollectionElementSyntaxWrapper.From(up.WrappedInstance);

        /// <summary>
        /// Explicit because a CollectionElementSyntaxWrapper may hold some other element node; From
        /// then throws InvalidCastException, and a default one yields a default wrapper.
        /// </summary>
        public static explicit operator WithElementSyntaxWrapper(CollectionElementSyntaxWrapper down) =>
            From(down.WrappedInstance);

        /// <summary>
        /// The generic parameters of this class give a separate static field for each type-argument
        /// pair, so the delegate for FirstAncestorOrSelf is not rebuilt on every call.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
        {
            /// <summary>
            /// Passes TNode and TArg to AccessorFactory as an array, in that order, to pick the
            /// matching generic method on the wrapped type; swapping the order would target the
            /// wrong type arguments.
            /// </summary>
            public static readonly Func<CSharpSyntaxNode, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<CSharpSyntaxNode, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, nameof(FirstAncestorOrSelf), new[] { typeof(TNode), typeof(TArg) });
        }
    }
}
