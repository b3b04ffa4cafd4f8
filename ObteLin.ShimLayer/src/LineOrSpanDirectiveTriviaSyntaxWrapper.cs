/*
 * Presents a C# line directive through a struct that holds a DirectiveTriviaSyntax. Most of its
 * members forward straight to that node; the rest call static delegates that AccessorFactory
 * builds against the Type that TypeRegister.LatestType gives for the two full type names. The
 * delegates are built once, from WrappedType, when the struct's static fields are initialized, and
 * every instance shares them. Wrappers come from From, FromOrDefault, the explicit cast from
 * SyntaxNode, or the implicit conversion from LineDirectiveTriviaSyntax. The first three check the
 * node with IsInstance, which hands a shared Type-keyed cache to CanWrap. The node comes back out
 * through WrappedInstance or the implicit conversion to DirectiveTriviaSyntax.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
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
    using System.Collections.Concurrent;

    /// <summary>
    /// Wrappers are compared only by the node they hold, and the IWrapper view exposes that node as
    /// object. A default wrapper holds null.
    /// </summary>
    public struct LineOrSpanDirectiveTriviaSyntaxWrapper : IWrapper, IEquatable<LineOrSpanDirectiveTriviaSyntaxWrapper>
    {
        /// <summary>
        /// Null in a default wrapper and in the result of From(null). The forwarding members call
        /// through this field, so they need a wrapper built from a real node.
        /// </summary>
        private readonly DirectiveTriviaSyntax wrappedInstance;
        private LineOrSpanDirectiveTriviaSyntaxWrapper(DirectiveTriviaSyntax instance) => wrappedInstance = instance;
        public DirectiveTriviaSyntax WrappedInstance => wrappedInstance;
        object IWrapper.WrappedInstance => wrappedInstance;

        /// <summary>
        /// A default wrapper hashes to 0. Because object.Equals(null, null) is true, all default
        /// wrappers are also equal, so the hash stays consistent with Equals.
        /// </summary>
        public override int GetHashCode() => wrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// By C# precedence this reads as (obj is an IWrapper whose wrapped instance is equal) or
        /// (obj is equal to the wrapped node itself). So a wrapper w around node n gives true both
        /// for another wrapper of n and for w.Equals(n).
        /// </summary>
        public override bool Equals(object obj) => obj is IWrapper wrapper && Equals(wrappedInstance, wrapper.WrappedInstance) || Equals(wrappedInstance, obj);

        public bool Equals(LineOrSpanDirectiveTriviaSyntaxWrapper other) => Equals(wrappedInstance, other.wrappedInstance);

        /// <summary>
        /// Both operators use the static object.Equals, which treats two nulls as equal, so two
        /// default wrappers satisfy == and make != false.
        /// </summary>
        public static bool operator ==(LineOrSpanDirectiveTriviaSyntaxWrapper left, LineOrSpanDirectiveTriviaSyntaxWrapper right) => Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(LineOrSpanDirectiveTriviaSyntaxWrapper left, LineOrSpanDirectiveTriviaSyntaxWrapper right) => !Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// Static field initializers run in textual order, and every accessor field below passes
        /// WrappedType to AccessorFactory, so this declaration must stay above them. Moved lower,
        /// those initializers would read it while it is still null. The same Type is used both to
        /// bind members and to decide IsInstance.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.CSharp.Syntax.LineOrSpanDirectiveTriviaSyntax",
                                                                           "Microsoft.CodeAnalysis.CSharp.Syntax.LineDirectiveTriviaSyntax");

        /// <summary>
        /// Shared by every IsInstance call and passed to CanWrap, keyed by Type. A
        /// ConcurrentDictionary lets concurrent callers use it without extra locking.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();

        /// <summary>
        /// From here to WriteTo, members forward to the node's member of the same name with
        /// unchanged arguments. The exceptions are File and LineKeyword, which go through
        /// delegates.
        /// </summary>
        public SyntaxNodeAs As => wrappedInstance.As;

        public SyntaxNodeTo To => wrappedInstance.To;

        public bool ContainsAnnotations => wrappedInstance.ContainsAnnotations;

        public bool ContainsDiagnostics => wrappedInstance.ContainsDiagnostics;

        public bool ContainsDirectives => wrappedInstance.ContainsDirectives;

        public bool ContainsSkippedText => wrappedInstance.ContainsSkippedText;

        public SyntaxToken DirectiveNameToken => wrappedInstance.DirectiveNameToken;

        public SyntaxToken EndOfDirectiveToken => wrappedInstance.EndOfDirectiveToken;

        public Microsoft.CodeAnalysis.Text.TextSpan FullSpan => wrappedInstance.FullSpan;

        public bool HasLeadingTrivia => wrappedInstance.HasLeadingTrivia;

        public bool HasStructuredTrivia => wrappedInstance.HasStructuredTrivia;

        public bool HasTrailingTrivia => wrappedInstance.HasTrailingTrivia;

        public SyntaxToken HashToken => wrappedInstance.HashToken;

        public bool IsActive => wrappedInstance.IsActive;

        public bool IsMissing => wrappedInstance.IsMissing;

        public bool IsStructuredTrivia => wrappedInstance.IsStructuredTrivia;

        public string Language => wrappedInstance.Language;

        public SyntaxNode Parent => wrappedInstance.Parent;

        public SyntaxTrivia ParentTrivia => wrappedInstance.ParentTrivia;

        public int RawKind => wrappedInstance.RawKind;

        public Microsoft.CodeAnalysis.Text.TextSpan Span => wrappedInstance.Span;

        public int SpanStart => wrappedInstance.SpanStart;

        /// <summary>
        /// File is not read through DirectiveTriviaSyntax. It is read by a delegate bound to a
        /// property named File on WrappedType, and LineKeyword works the same way.
        /// </summary>
        public SyntaxToken File => FileAccessor(wrappedInstance);

        /// <summary>
        /// nameof(File) names this wrapper's own property, so renaming the wrapper property also
        /// changes the member name looked up on WrappedType.
        /// </summary>
        private static readonly System.Func<DirectiveTriviaSyntax, SyntaxToken> FileAccessor = AccessorFactory.CreateProperty<System.Func<DirectiveTriviaSyntax, SyntaxToken>>(WrappedType, nameof(File));

        public SyntaxToken LineKeyword => LineKeywordAccessor(wrappedInstance);

        private static readonly System.Func<DirectiveTriviaSyntax, SyntaxToken> LineKeywordAccessor = AccessorFactory.CreateProperty<System.Func<DirectiveTriviaSyntax, SyntaxToken>>(WrappedType, nameof(LineKeyword));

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

        public IEnumerable<SyntaxNode> DescendantNodes(Microsoft.CodeAnalysis.Text.TextSpan span, System.Func<SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            wrappedInstance.DescendantNodes(span, descendIntoChildren, descendIntoTrivia);

        public IEnumerable<SyntaxNode> DescendantNodes(System.Func<SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            wrappedInstance.DescendantNodes(descendIntoChildren, descendIntoTrivia);

        public IEnumerable<SyntaxNode> DescendantNodesAndSelf(Microsoft.CodeAnalysis.Text.TextSpan span, System.Func<SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            wrappedInstance.DescendantNodesAndSelf(span, descendIntoChildren, descendIntoTrivia);

        public IEnumerable<SyntaxNode> DescendantNodesAndSelf(System.Func<SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            wrappedInstance.DescendantNodesAndSelf(descendIntoChildren, descendIntoTrivia);

        public IEnumerable<SyntaxNodeOrToken> DescendantNodesAndTokens(Microsoft.CodeAnalysis.Text.TextSpan span, System.Func<SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            wrappedInstance.DescendantNodesAndTokens(span, descendIntoChildren, descendIntoTrivia);

        public IEnumerable<SyntaxNodeOrToken> DescendantNodesAndTokens(System.Func<SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            wrappedInstance.DescendantNodesAndTokens(descendIntoChildren, descendIntoTrivia);

        public IEnumerable<SyntaxNodeOrToken> DescendantNodesAndTokensAndSelf(Microsoft.CodeAnalysis.Text.TextSpan span, System.Func<SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            wrappedInstance.DescendantNodesAndTokensAndSelf(span, descendIntoChildren, descendIntoTrivia);

        public IEnumerable<SyntaxNodeOrToken> DescendantNodesAndTokensAndSelf(System.Func<SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            wrappedInstance.DescendantNodesAndTokensAndSelf(descendIntoChildren, descendIntoTrivia);

        public IEnumerable<SyntaxToken> DescendantTokens(Microsoft.CodeAnalysis.Text.TextSpan span, System.Func<SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            wrappedInstance.DescendantTokens(span, descendIntoChildren, descendIntoTrivia);

        public IEnumerable<SyntaxToken> DescendantTokens(System.Func<SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            wrappedInstance.DescendantTokens(descendIntoChildren, descendIntoTrivia);

        public IEnumerable<SyntaxTrivia> DescendantTrivia(Microsoft.CodeAnalysis.Text.TextSpan span, System.Func<SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            wrappedInstance.DescendantTrivia(span, descendIntoChildren, descendIntoTrivia);

        public IEnumerable<SyntaxTrivia> DescendantTrivia(System.Func<SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            wrappedInstance.DescendantTrivia(descendIntoChildren, descendIntoTrivia);

        public SyntaxNode FindNode(Microsoft.CodeAnalysis.Text.TextSpan span, bool findInsideTrivia, bool getInnermostNodeForTie) =>
            wrappedInstance.FindNode(span, findInsideTrivia, getInnermostNodeForTie);

        public SyntaxToken FindToken(int position, bool findInsideTrivia) => wrappedInstance.FindToken(position, findInsideTrivia);

        public SyntaxTrivia FindTrivia(int position, bool findInsideTrivia) => wrappedInstance.FindTrivia(position, findInsideTrivia);

        public SyntaxTrivia FindTrivia(int position, System.Func<SyntaxTrivia, bool> stepInto) => wrappedInstance.FindTrivia(position, stepInto);

        public TNode FirstAncestorOrSelf<TNode>(System.Func<TNode, bool> predicate, bool ascendOutOfTrivia) where TNode : SyntaxNode =>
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

        public DirectiveTriviaSyntax GetFirstDirective(System.Func<DirectiveTriviaSyntax, bool> predicate) => wrappedInstance.GetFirstDirective(predicate);

        public SyntaxToken GetFirstToken(bool includeZeroWidth, bool includeSkipped, bool includeDirectives, bool includeDocumentationComments) =>
            wrappedInstance.GetFirstToken(includeZeroWidth, includeSkipped, includeDirectives, includeDocumentationComments);

        public DirectiveTriviaSyntax GetLastDirective(System.Func<DirectiveTriviaSyntax, bool> predicate) => wrappedInstance.GetLastDirective(predicate);

        public SyntaxToken GetLastToken(bool includeZeroWidth, bool includeSkipped, bool includeDirectives, bool includeDocumentationComments) =>
            wrappedInstance.GetLastToken(includeZeroWidth, includeSkipped, includeDirectives, includeDocumentationComments);

        public SyntaxTriviaList GetLeadingTrivia() => wrappedInstance.GetLeadingTrivia();

        public Location GetLocation() => wrappedInstance.GetLocation();

        public DirectiveTriviaSyntax GetNextDirective(System.Func<DirectiveTriviaSyntax, bool> predicate) => wrappedInstance.GetNextDirective(predicate);

        public DirectiveTriviaSyntax GetPreviousDirective(System.Func<DirectiveTriviaSyntax, bool> predicate) => wrappedInstance.GetPreviousDirective(predicate);

        public SyntaxReference GetReference() => wrappedInstance.GetReference();

        public List<DirectiveTriviaSyntax> GetRelatedDirectives() => wrappedInstance.GetRelatedDirectives();

        public Microsoft.CodeAnalysis.Text.SourceText GetText(Encoding encoding, SourceHashAlgorithm checksumAlgorithm) =>
            wrappedInstance.GetText(encoding, checksumAlgorithm);

        public SyntaxTriviaList GetTrailingTrivia() => wrappedInstance.GetTrailingTrivia();

        public bool HasAnnotation(SyntaxAnnotation annotation) => wrappedInstance.HasAnnotation(annotation);

        public bool HasAnnotations(IEnumerable<string> annotationKinds) => wrappedInstance.HasAnnotations(annotationKinds);

        public bool HasAnnotations(string annotationKind) => wrappedInstance.HasAnnotations(annotationKind);

        public bool IsEquivalentTo(SyntaxNode other) => wrappedInstance.IsEquivalentTo(other);

        public bool IsEquivalentTo(SyntaxNode node, bool topLevel) => wrappedInstance.IsEquivalentTo(node, topLevel);

        public bool IsPartOfStructuredTrivia() => wrappedInstance.IsPartOfStructuredTrivia();

        public SyntaxKind Kind() => wrappedInstance.Kind();

        /// <summary>
        /// Passing true to Obsolete makes every call site a compile error, so this member stays
        /// only for signature completeness.
        /// </summary>
        [Obsolete("Syntax serialization support is no longer supported", true)]
        public void SerializeTo(Stream stream, CancellationToken cancellationToken) => wrappedInstance.SerializeTo(stream, cancellationToken);

        public string ToFullString() => wrappedInstance.ToFullString();

        public void WriteTo(TextWriter writer) => wrappedInstance.WriteTo(writer);


        /// <summary>
        /// ContainsDirective, IsIncrementallyIdenticalTo and the With methods all follow one
        /// pattern. A static delegate is created by CreateMethod from the method name, then called
        /// with the wrapped node first and the method's own arguments after it.
        /// </summary>
        private static readonly System.Func<DirectiveTriviaSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<System.Func<DirectiveTriviaSyntax, int, bool>>(WrappedType, nameof(ContainsDirective));
        public bool ContainsDirective(int rawKind) => ContainsDirectiveAccessor(wrappedInstance, rawKind);

        /// <summary>
        /// Static fields of a generic class exist once per closed type, so this holder gives each
        /// (TNode, TArg) pair its own delegate. The delegate is built when that pair is first used
        /// and reused afterwards. A single field could not hold delegates of different signatures.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
        {
            /// <summary>
            /// The type arguments go to CreateMethod along with the name. For example,
            /// FirstAncestorOrSelf&lt;ClassDeclarationSyntax, int&gt; builds its delegate in
            /// FirstAncestorOrSelfAccessor_GenericStore&lt;ClassDeclarationSyntax, int&gt;,
            /// separate from any other pair.
            /// </summary>
            public static readonly System.Func<DirectiveTriviaSyntax, System.Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<System.Func<DirectiveTriviaSyntax, System.Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, nameof(FirstAncestorOrSelf), new[] { typeof(TNode), typeof(TArg) });
        }
        /// <summary>
        /// The single-predicate overload earlier forwards directly to the node. Only this
        /// two-type-argument form goes through the generic holder.
        /// </summary>
        public TNode FirstAncestorOrSelf<TNode, TArg>(System.Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : SyntaxNode => FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        private static readonly System.Func<DirectiveTriviaSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<System.Func<DirectiveTriviaSyntax, SyntaxNode, bool>>(WrappedType, nameof(IsIncrementallyIdenticalTo));
        public bool IsIncrementallyIdenticalTo(SyntaxNode other) => IsIncrementallyIdenticalToAccessor(wrappedInstance, other);

        /// <summary>
        /// The delegate is declared to return the wrapper type, so each With method hands back a
        /// LineOrSpanDirectiveTriviaSyntaxWrapper. Roslyn syntax nodes are immutable, so the caller
        /// must use the returned value; the current wrapper keeps its old node.
        /// </summary>
        private static readonly System.Func<DirectiveTriviaSyntax, SyntaxToken, LineOrSpanDirectiveTriviaSyntaxWrapper> WithEndOfDirectiveTokenAccessor = AccessorFactory.CreateMethod<System.Func<DirectiveTriviaSyntax, SyntaxToken, LineOrSpanDirectiveTriviaSyntaxWrapper>>(WrappedType, nameof(WithEndOfDirectiveToken));
        public LineOrSpanDirectiveTriviaSyntaxWrapper WithEndOfDirectiveToken(SyntaxToken endOfDirectiveToken) => WithEndOfDirectiveTokenAccessor(wrappedInstance, endOfDirectiveToken);

        private static readonly System.Func<DirectiveTriviaSyntax, SyntaxToken, LineOrSpanDirectiveTriviaSyntaxWrapper> WithFileAccessor = AccessorFactory.CreateMethod<System.Func<DirectiveTriviaSyntax, SyntaxToken, LineOrSpanDirectiveTriviaSyntaxWrapper>>(WrappedType, nameof(WithFile));
        public LineOrSpanDirectiveTriviaSyntaxWrapper WithFile(SyntaxToken file) => WithFileAccessor(wrappedInstance, file);

        private static readonly System.Func<DirectiveTriviaSyntax, SyntaxToken, LineOrSpanDirectiveTriviaSyntaxWrapper> WithHashTokenAccessor = AccessorFactory.CreateMethod<System.Func<DirectiveTriviaSyntax, SyntaxToken, LineOrSpanDirectiveTriviaSyntaxWrapper>>(WrappedType, nameof(WithHashToken));
        public LineOrSpanDirectiveTriviaSyntaxWrapper WithHashToken(SyntaxToken hashToken) => WithHashTokenAccessor(wrappedInstance, hashToken);

        private static readonly System.Func<DirectiveTriviaSyntax, SyntaxToken, LineOrSpanDirectiveTriviaSyntaxWrapper> WithLineKeywordAccessor = AccessorFactory.CreateMethod<System.Func<DirectiveTriviaSyntax, SyntaxToken, LineOrSpanDirectiveTriviaSyntaxWrapper>>(WrappedType, nameof(WithLineKeyword));
        public LineOrSpanDirectiveTriviaSyntaxWrapper WithLineKeyword(SyntaxToken lineKeyword) => WithLineKeywordAccessor(wrappedInstance, lineKeyword);

        /// <summary>
        /// Routes through From. A null node gives a default wrapper, and a node that IsInstance
        /// rejects throws InvalidCastException.
        /// </summary>
        public static explicit operator LineOrSpanDirectiveTriviaSyntaxWrapper(SyntaxNode instance) => From(instance);

        /// <summary>
        /// Unwraps without any check. A default wrapper converts to null.
        /// </summary>
        public static implicit operator DirectiveTriviaSyntax(LineOrSpanDirectiveTriviaSyntaxWrapper wrapper) => wrapper.wrappedInstance;

        /// <summary>
        /// On a match the node is wrapped directly. Otherwise null is cast to
        /// LineDirectiveTriviaSyntax and passes through the implicit operator at the end of the
        /// struct. The result is therefore a nullable that has a value: a wrapper around null,
        /// equal to default.
        /// </summary>
        internal static LineOrSpanDirectiveTriviaSyntaxWrapper? FromOrDefault(SyntaxNode instance) =>
            IsInstance(instance) ? new LineOrSpanDirectiveTriviaSyntaxWrapper((DirectiveTriviaSyntax)instance) : (LineOrSpanDirectiveTriviaSyntaxWrapper)(LineDirectiveTriviaSyntax)null;

        /// <summary>
        /// Has three outcomes: null gives default, a node accepted by IsInstance is wrapped, and
        /// any other node throws.
        /// </summary>
        public static LineOrSpanDirectiveTriviaSyntaxWrapper From(SyntaxNode instance)
        {
            // Null is not treated as an error, and this check runs before IsInstance, so CanWrap
            // is never asked about null here.
            if (instance == null)
            {
                return default;
            }
            if (IsInstance(instance))
            {
                // The cast to DirectiveTriviaSyntax relies on IsInstance having accepted the node.
                // Any node that passes must also be a DirectiveTriviaSyntax, or this cast throws.
                return new LineOrSpanDirectiveTriviaSyntaxWrapper((DirectiveTriviaSyntax)instance);
            }
            else
            {
                // The message names the node's runtime type. The target name is fixed text, not
                // taken from WrappedType.
                throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.CSharp.Syntax.LineOrSpanDirectiveTriviaSyntax'");
            }
        }

        /// <summary>
        /// The answer comes from CanWrap, called on the resolved Type with the shared cache. No
        /// null check is made here; From checks for null before calling.
        /// </summary>
        public static bool IsInstance(SyntaxNode instance) => WrappedType.CanWrap(CanWrapCache, instance);

        /// <summary>
        /// No IsInstance check is made here, so any LineDirectiveTriviaSyntax is wrapped as is, and
        /// null gives a wrapper equal to default. FromOrDefault relies on this for its fallback.
        /// </summary>
        public static implicit operator LineOrSpanDirectiveTriviaSyntaxWrapper(LineDirectiveTriviaSyntax instance) => new LineOrSpanDirectiveTriviaSyntaxWrapper(instance);
    }
}
