/*
 * Wraps a C# syntax node of the parenthesized-pattern kind, whose type is looked up at run time by
 * its full name, so callers can work with it through a fixed struct without compiling against that
 * node type. Members common to all nodes are forwarded straight to the held CSharpSyntaxNode.
 * Members tied to the looked-up type go through delegates, built once in static fields from that
 * type and a member name. Instances come only from From, FromOrDefault and the conversion
 * operators, which check the node's kind with IsInstance before wrapping. Equality and hashing
 * follow the held node, so two wrappers of one node compare equal.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text;
using System.Threading;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.Text;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{
    public struct ParenthesizedPatternSyntaxWrapper : IWrapper, IEquatable<ParenthesizedPatternSyntaxWrapper>
    {
        /// <summary>
        /// Static field initializers run in the order they are written, so this field must stay
        /// above every accessor field below; each of them reads it and would otherwise see null.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedPatternSyntax");
        /// <summary>
        /// Shared by every IsInstance call and keyed by the runtime node type; a
        /// ConcurrentDictionary lets several threads check kinds at once.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();
        /// <summary>
        /// Null in the default value, which is also what From returns for a null node. Members that
        /// dereference it, such as Span or ChildNodes, then throw NullReferenceException, while
        /// equality, hashing and the CSharpSyntaxNode conversion accept null.
        /// </summary>
        private readonly CSharpSyntaxNode wrappedInstance;
        /// <summary>
        /// Does no kind check of its own; From and FromOrDefault verify the kind with IsInstance
        /// before casting and calling it.
        /// </summary>
        private ParenthesizedPatternSyntaxWrapper(CSharpSyntaxNode wrappedInstance) => this.wrappedInstance = wrappedInstance;
        public CSharpSyntaxNode WrappedInstance => wrappedInstance;
        object IWrapper.WrappedInstance => this.wrappedInstance;
        /// <summary>
        /// Hashes the held node so the result agrees with Equals; a default wrapper hashes to 0.
        /// </summary>
        public override int GetHashCode() =>
            wrappedInstance?.GetHashCode() ?? 0;
        /// <summary>
        /// Takes two paths: any IWrapper, of this or another wrapper type, is equal when it holds
        /// the same node, and a bare node is equal to the wrapper that holds it. Both use static
        /// object.Equals, so two default wrappers are equal and a null argument equals a default
        /// wrapper.
        /// </summary>
        public override bool Equals(object obj) =>
            (obj is IWrapper wrapper && Equals(wrappedInstance, wrapper.WrappedInstance)) || Equals(wrappedInstance, obj);
        /// <summary>
        /// Typed overload that avoids boxing and makes the same null-safe node comparison.
        /// </summary>
        public bool Equals(ParenthesizedPatternSyntaxWrapper other) =>
            Equals(wrappedInstance, other.wrappedInstance);
        /// <summary>
        /// Compares the held nodes rather than the structs, matching Equals.
        /// </summary>
        public static bool operator ==(ParenthesizedPatternSyntaxWrapper left, ParenthesizedPatternSyntaxWrapper right) =>
            Equals(left.wrappedInstance, right.wrappedInstance);
        public static bool operator !=(ParenthesizedPatternSyntaxWrapper left, ParenthesizedPatternSyntaxWrapper right) =>
            !Equals(left.wrappedInstance, right.wrappedInstance);
        /// <summary>
        /// The forwarded properties from here through SpanStart read the held node directly, so
        /// they need a non-default wrapper.
        /// </summary>
        public bool ContainsAnnotations =>
            wrappedInstance.ContainsAnnotations;
        public bool ContainsDiagnostics =>
            wrappedInstance.ContainsDiagnostics;
        public bool ContainsDirectives =>
            wrappedInstance.ContainsDirectives;
        public bool ContainsSkippedText =>
            wrappedInstance.ContainsSkippedText;
        public TextSpan FullSpan =>
            wrappedInstance.FullSpan;
        public bool HasLeadingTrivia =>
            wrappedInstance.HasLeadingTrivia;
        public bool HasStructuredTrivia =>
            wrappedInstance.HasStructuredTrivia;
        public bool HasTrailingTrivia =>
            wrappedInstance.HasTrailingTrivia;
        public bool IsMissing =>
            wrappedInstance.IsMissing;
        public bool IsStructuredTrivia =>
            wrappedInstance.IsStructuredTrivia;
        public string Language =>
            wrappedInstance.Language;
        public SyntaxNode Parent =>
            wrappedInstance.Parent;
        public SyntaxTrivia ParentTrivia =>
            wrappedInstance.ParentTrivia;
        public int RawKind =>
            wrappedInstance.RawKind;
        public TextSpan Span =>
            wrappedInstance.Span;
        public int SpanStart =>
            wrappedInstance.SpanStart;
        /// <summary>
        /// Built once from WrappedType and the property name; each read of CloseParenToken calls
        /// this delegate with the held node.
        /// </summary>
        private static readonly Func<CSharpSyntaxNode, SyntaxToken> CloseParenTokenAccessor = AccessorFactory.CreateProperty<Func<CSharpSyntaxNode, SyntaxToken>>(WrappedType, "CloseParenToken");
        public SyntaxToken CloseParenToken =>
            CloseParenTokenAccessor(wrappedInstance);
        private static readonly Func<CSharpSyntaxNode, SyntaxToken> OpenParenTokenAccessor = AccessorFactory.CreateProperty<Func<CSharpSyntaxNode, SyntaxToken>>(WrappedType, "OpenParenToken");
        public SyntaxToken OpenParenToken =>
            OpenParenTokenAccessor(wrappedInstance);
        /// <summary>
        /// The delegate is declared to return PatternSyntaxWrapper, so the inner pattern comes back
        /// already wrapped rather than as a raw node.
        /// </summary>
        private static readonly Func<CSharpSyntaxNode, PatternSyntaxWrapper> PatternAccessor = AccessorFactory.CreateProperty<Func<CSharpSyntaxNode, PatternSyntaxWrapper>>(WrappedType, "Pattern");
        public PatternSyntaxWrapper Pattern =>
            PatternAccessor(wrappedInstance);
        /// <summary>
        /// Visitor dispatch and the traversal, search, annotation and text methods from here on
        /// forward to the held node with the same arguments and defaults.
        /// </summary>
        public void Accept(CSharpSyntaxVisitor visitor) =>
            wrappedInstance.Accept(visitor);
        public TResult Accept<TResult>(CSharpSyntaxVisitor<TResult> visitor) =>
            wrappedInstance.Accept<TResult>(visitor);
        public IEnumerable<SyntaxNode> Ancestors(bool ascendOutOfTrivia = true) =>
            wrappedInstance.Ancestors(ascendOutOfTrivia);
        public IEnumerable<SyntaxNode> AncestorsAndSelf(bool ascendOutOfTrivia = true) =>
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
        public T CopyAnnotationsTo<T>(T node)
            where T: SyntaxNode =>
            wrappedInstance.CopyAnnotationsTo<T>(node);
        public IEnumerable<SyntaxNode> DescendantNodes(TextSpan span, Func<SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia = false) =>
            wrappedInstance.DescendantNodes(span, descendIntoChildren, descendIntoTrivia);
        public IEnumerable<SyntaxNode> DescendantNodes(Func<SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia = false) =>
            wrappedInstance.DescendantNodes(descendIntoChildren, descendIntoTrivia);
        public IEnumerable<SyntaxNode> DescendantNodesAndSelf(TextSpan span, Func<SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia = false) =>
            wrappedInstance.DescendantNodesAndSelf(span, descendIntoChildren, descendIntoTrivia);
        public IEnumerable<SyntaxNode> DescendantNodesAndSelf(Func<SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia = false) =>
            wrappedInstance.DescendantNodesAndSelf(descendIntoChildren, descendIntoTrivia);
        public IEnumerable<SyntaxNodeOrToken> DescendantNodesAndTokens(TextSpan span, Func<SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia = false) =>
            wrappedInstance.DescendantNodesAndTokens(span, descendIntoChildren, descendIntoTrivia);
        public IEnumerable<SyntaxNodeOrToken> DescendantNodesAndTokens(Func<SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia = false) =>
            wrappedInstance.DescendantNodesAndTokens(descendIntoChildren, descendIntoTrivia);
        public IEnumerable<SyntaxNodeOrToken> DescendantNodesAndTokensAndSelf(TextSpan span, Func<SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia = false) =>
            wrappedInstance.DescendantNodesAndTokensAndSelf(span, descendIntoChildren, descendIntoTrivia);
        public IEnumerable<SyntaxNodeOrToken> DescendantNodesAndTokensAndSelf(Func<SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia = false) =>
            wrappedInstance.DescendantNodesAndTokensAndSelf(descendIntoChildren, descendIntoTrivia);
        /// <summary>
        /// Unlike the overload below, descendIntoChildren is optional here, so a null filter is
        /// passed through when only a span is given.
        /// </summary>
        public IEnumerable<SyntaxToken> DescendantTokens(TextSpan span, Func<SyntaxNode, bool> descendIntoChildren = null, bool descendIntoTrivia = false) =>
            wrappedInstance.DescendantTokens(span, descendIntoChildren, descendIntoTrivia);
        public IEnumerable<SyntaxToken> DescendantTokens(Func<SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia = false) =>
            wrappedInstance.DescendantTokens(descendIntoChildren, descendIntoTrivia);
        public IEnumerable<SyntaxTrivia> DescendantTrivia(TextSpan span, Func<SyntaxNode, bool> descendIntoChildren = null, bool descendIntoTrivia = false) =>
            wrappedInstance.DescendantTrivia(span, descendIntoChildren, descendIntoTrivia);
        public IEnumerable<SyntaxTrivia> DescendantTrivia(Func<SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia = false) =>
            wrappedInstance.DescendantTrivia(descendIntoChildren, descendIntoTrivia);
        public SyntaxNode FindNode(TextSpan span, bool findInsideTrivia, bool getInnermostNodeForTie = false) =>
            wrappedInstance.FindNode(span, findInsideTrivia, getInnermostNodeForTie);
        public SyntaxToken FindToken(int position, bool findInsideTrivia = false) =>
            wrappedInstance.FindToken(position, findInsideTrivia);
        public SyntaxTrivia FindTrivia(int position, bool findInsideTrivia = false) =>
            wrappedInstance.FindTrivia(position, findInsideTrivia);
        public SyntaxTrivia FindTrivia(int position, Func<SyntaxTrivia, bool> stepInto) =>
            wrappedInstance.FindTrivia(position, stepInto);
        public TNode FirstAncestorOrSelf<TNode>(Func<TNode, bool> predicate = null, bool ascendOutOfTrivia = true) where TNode: SyntaxNode =>
            wrappedInstance.FirstAncestorOrSelf<TNode>(predicate, ascendOutOfTrivia);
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
        public DirectiveTriviaSyntax GetFirstDirective(Func<DirectiveTriviaSyntax, bool> predicate = null) =>
            wrappedInstance.GetFirstDirective(predicate);
        public SyntaxToken GetFirstToken(bool includeZeroWidth = false, bool includeSkipped = false, bool includeDirectives = false, bool includeDocumentationComments = false) =>
            wrappedInstance.GetFirstToken(includeZeroWidth, includeSkipped, includeDirectives, includeDocumentationComments);
        public DirectiveTriviaSyntax GetLastDirective(Func<DirectiveTriviaSyntax, bool> predicate = null) =>
            wrappedInstance.GetLastDirective(predicate);
        public SyntaxToken GetLastToken(bool includeZeroWidth = false, bool includeSkipped = false, bool includeDirectives = false, bool includeDocumentationComments = false) =>
            wrappedInstance.GetLastToken(includeZeroWidth, includeSkipped, includeDirectives, includeDocumentationComments);
        public SyntaxTriviaList GetLeadingTrivia() =>
            wrappedInstance.GetLeadingTrivia();
        public Location GetLocation() =>
            wrappedInstance.GetLocation();
        public SyntaxReference GetReference() =>
            wrappedInstance.GetReference();
        /// <summary>
        /// When no algorithm is given, the checksum defaults to SHA-1, and a null encoding is
        /// passed through unchanged.
        /// </summary>
        public SourceText GetText(Encoding encoding = null, SourceHashAlgorithm checksumAlgorithm = SourceHashAlgorithm.Sha1) =>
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
        /// The Obsolete attribute has its error flag set, so any call site fails to compile, though
        /// the body still forwards to the node.
        /// </summary>
        [Obsolete("Syntax serialization support is no longer supported", true)]
        public void SerializeTo(Stream stream, CancellationToken cancellationToken = default(CancellationToken)) =>
            wrappedInstance.SerializeTo(stream, cancellationToken);
        public string ToFullString() =>
            wrappedInstance.ToFullString();
        public void WriteTo(TextWriter writer) =>
            wrappedInstance.WriteTo(writer);
        /// <summary>
        /// Resolved by method name from WrappedType instead of being forwarded; it is invoked with
        /// the held node as its first argument, followed by rawKind.
        /// </summary>
        private static readonly Func<CSharpSyntaxNode, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<CSharpSyntaxNode, int, bool>>(WrappedType, "ContainsDirective");
        public bool ContainsDirective(int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);
        /// <summary>
        /// Each TNode and TArg pair gets its own closed class, so each combination builds its
        /// delegate at most once and keeps it in its own static field, with no shared lookup.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
        {
            /// <summary>
            /// The generic arguments are handed to CreateMethod along with the name, so the
            /// delegate targets the method instance for this exact pair.
            /// </summary>
            public static readonly Func<CSharpSyntaxNode, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<CSharpSyntaxNode, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }
        /// <summary>
        /// The argument travels alongside the predicate, so callers can supply state without
        /// capturing it in a closure.
        /// </summary>
        public TNode FirstAncestorOrSelf<TNode, TArg>(Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia = true)
            where TNode : SyntaxNode
        {
            // Reaching the nested class for these type arguments is what causes its delegate to be
            // built.
            return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        }
        /// <summary>
        /// Built the same way as the other method accessors; it compares the held node with other.
        /// </summary>
        private static readonly Func<CSharpSyntaxNode, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<CSharpSyntaxNode, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");
        public bool IsIncrementallyIdenticalTo(SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
        /// <summary>
        /// The delegate takes the inner pattern as PatternSyntaxWrapper and returns this wrapper
        /// type, so Update and the With methods below hand back a wrapper of whatever node the
        /// accessor produces.
        /// </summary>
        private static readonly Func<CSharpSyntaxNode, SyntaxToken, PatternSyntaxWrapper, SyntaxToken, ParenthesizedPatternSyntaxWrapper> UpdateAccessor = AccessorFactory.CreateMethod<Func<CSharpSyntaxNode, SyntaxToken, PatternSyntaxWrapper, SyntaxToken, ParenthesizedPatternSyntaxWrapper>>(WrappedType, "Update");
        /// <summary>
        /// The held node is passed as the first argument. This wrapper keeps its node afterwards,
        /// since the field is readonly; use the returned value.
        /// </summary>
        public ParenthesizedPatternSyntaxWrapper Update(SyntaxToken openParenToken, PatternSyntaxWrapper pattern, SyntaxToken closeParenToken) =>
            UpdateAccessor(wrappedInstance, openParenToken, pattern, closeParenToken);
        /// <summary>
        /// Same shape as UpdateAccessor, but replaces only the closing token.
        /// </summary>
        private static readonly Func<CSharpSyntaxNode, SyntaxToken, ParenthesizedPatternSyntaxWrapper> WithCloseParenTokenAccessor = AccessorFactory.CreateMethod<Func<CSharpSyntaxNode, SyntaxToken, ParenthesizedPatternSyntaxWrapper>>(WrappedType, "WithCloseParenToken");
        public ParenthesizedPatternSyntaxWrapper WithCloseParenToken(SyntaxToken closeParenToken) =>
            WithCloseParenTokenAccessor(wrappedInstance, closeParenToken);
        /// <summary>
        /// Same shape as UpdateAccessor, but replaces only the opening token.
        /// </summary>
        private static readonly Func<CSharpSyntaxNode, SyntaxToken, ParenthesizedPatternSyntaxWrapper> WithOpenParenTokenAccessor = AccessorFactory.CreateMethod<Func<CSharpSyntaxNode, SyntaxToken, ParenthesizedPatternSyntaxWrapper>>(WrappedType, "WithOpenParenToken");
        public ParenthesizedPatternSyntaxWrapper WithOpenParenToken(SyntaxToken openParenToken) =>
            WithOpenParenTokenAccessor(wrappedInstance, openParenToken);
        /// <summary>
        /// Takes the replacement pattern already wrapped, matching the Pattern property's type.
        /// </summary>
        private static readonly Func<CSharpSyntaxNode, PatternSyntaxWrapper, ParenthesizedPatternSyntaxWrapper> WithPatternAccessor = AccessorFactory.CreateMethod<Func<CSharpSyntaxNode, PatternSyntaxWrapper, ParenthesizedPatternSyntaxWrapper>>(WrappedType, "WithPattern");
        public ParenthesizedPatternSyntaxWrapper WithPattern(PatternSyntaxWrapper pattern) =>
            WithPatternAccessor(wrappedInstance, pattern);
        /// <summary>
        /// Explicit because it can fail: From throws InvalidCastException for a node of another
        /// kind, and a null node converts to the default wrapper.
        /// </summary>
        public static explicit operator ParenthesizedPatternSyntaxWrapper(SyntaxNode instance) =>
            From(instance);
        /// <summary>
        /// Implicit because every wrapper holds a CSharpSyntaxNode or null; a default wrapper
        /// converts to null.
        /// </summary>
        public static implicit operator CSharpSyntaxNode(ParenthesizedPatternSyntaxWrapper wrapper) =>
            wrapper.wrappedInstance;
        /// <summary>
        /// Returns null instead of throwing when the kind does not match, for callers that test and
        /// convert in one step. Unlike From, it has no separate null check, so null input is left
        /// to IsInstance.
        /// </summary>
        internal static ParenthesizedPatternSyntaxWrapper? FromOrDefault(SyntaxNode instance) =>
            IsInstance(instance) ? new ParenthesizedPatternSyntaxWrapper((CSharpSyntaxNode)instance) : null;
        public SyntaxNodeAs As => wrappedInstance.As;
        public SyntaxNodeTo To => wrappedInstance.To;
        /// <summary>
        /// Covers three cases. Null input gives the default wrapper, and a node that passes
        /// IsInstance is wrapped. Any other node throws InvalidCastException naming its runtime
        /// type, so a node whose type CanWrap rejects produces a message with that type's full
        /// name.
        /// </summary>
        public static ParenthesizedPatternSyntaxWrapper From(SyntaxNode instance) =>
            instance != null ? IsInstance(instance) ? new ParenthesizedPatternSyntaxWrapper((CSharpSyntaxNode)instance) : throw new InvalidCastException("Cannot cast '" + instance.GetType().FullName + "' to 'Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedPatternSyntax'") : default;
        /// <summary>
        /// This kind check is used by From, FromOrDefault and every cast below. It hands CanWrap
        /// the target type and the shared cache.
        /// </summary>
        public static bool IsInstance(SyntaxNode instance) => WrappedType.CanWrap(CanWrapCache, instance);
        /// <summary>
        /// Widening to the base pattern wrapper rewraps the same node through
        /// PatternSyntaxWrapper.From.
        /// </summary>
        public static implicit operator PatternSyntaxWrapper(ParenthesizedPatternSyntaxWrapper up) => PatternSyntaxWrapper.From(up.WrappedInstance);
        /// <summary>
        /// Narrowing goes through From, so a pattern node of another kind throws
        /// InvalidCastException and a default wrapper yields the default.
        /// </summary>
        public static explicit operator ParenthesizedPatternSyntaxWrapper(PatternSyntaxWrapper down) => From(down.WrappedInstance);
        /// <summary>
        /// Widening rewraps the same node through ExpressionOrPatternSyntaxWrapper.From.
        /// </summary>
        public static implicit operator ExpressionOrPatternSyntaxWrapper(ParenthesizedPatternSyntaxWrapper up) => ExpressionOrPatternSyntaxWrapper.From(up.WrappedInstance);
        /// <summary>
        /// Narrowing goes through From, so it throws for an expression or a pattern of another
        /// kind.
        /// </summary>
        public static explicit operator ParenthesizedPatternSyntaxWrapper(ExpressionOrPatternSyntaxWrapper down) => From(down.WrappedInstance);
    }
}
