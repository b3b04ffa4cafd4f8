/*
 * Gives typed access to a C# syntax node whose class is looked up by name at runtime through
 * TypeRegister, so callers can use its members without referring to that class at compile time.
 * Members that every SyntaxNode has are forwarded straight to the held CSharpSyntaxNode. Members
 * that belong only to the looked-up class go through delegates that AccessorFactory builds once,
 * from the type and member names, into static fields. Wrappers are created only by From,
 * FromOrDefault or the explicit cast, each of which first checks IsInstance. Equality and hashing
 * depend only on the held node.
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
    /// As a struct, the default value holds a null node. IWrapper exposes that node as object to
    /// code that does not know this type, and IEquatable gives a typed Equals that avoids boxing.
    /// </summary>
    public struct LineDirectivePositionSyntaxWrapper : IWrapper, IEquatable<LineDirectivePositionSyntaxWrapper>
    {
        /// <summary>
        /// Static field initializers run in textual order, so this field must stay above every
        /// accessor field. The accessors read WrappedType while they are being built, and if this
        /// line moved below them they would see null.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.CSharp.Syntax.LineDirectivePositionSyntax");

        /// <summary>
        /// Maps each runtime node type to the answer TypeExtensions.CanWrap gave for it. A
        /// ConcurrentDictionary is used so that IsInstance can be called from several threads at
        /// once without extra locking.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();

        /// <summary>
        /// Property getters of the looked-up type, each bound by member name to a delegate that
        /// takes the node typed as CSharpSyntaxNode. They are built once when the type is
        /// initialized, so each later property read costs only a delegate call.
        /// </summary>
        private static readonly Func<CSharpSyntaxNode, SyntaxToken> CharacterAccessor = AccessorFactory.CreateProperty<Func<CSharpSyntaxNode, SyntaxToken>>(WrappedType, "Character");
        private static readonly Func<CSharpSyntaxNode, SyntaxToken> CloseParenTokenAccessor = AccessorFactory.CreateProperty<Func<CSharpSyntaxNode, SyntaxToken>>(WrappedType, "CloseParenToken");
        private static readonly Func<CSharpSyntaxNode, SyntaxToken> CommaTokenAccessor = AccessorFactory.CreateProperty<Func<CSharpSyntaxNode, SyntaxToken>>(WrappedType, "CommaToken");
        private static readonly Func<CSharpSyntaxNode, SyntaxToken> LineAccessor = AccessorFactory.CreateProperty<Func<CSharpSyntaxNode, SyntaxToken>>(WrappedType, "Line");
        private static readonly Func<CSharpSyntaxNode, SyntaxToken> OpenParenTokenAccessor = AccessorFactory.CreateProperty<Func<CSharpSyntaxNode, SyntaxToken>>(WrappedType, "OpenParenToken");

        /// <summary>
        /// These two methods are bound by name on WrappedType instead of being called through
        /// CSharpSyntaxNode's compile-time members, so calls go to whatever the looked-up type
        /// provides.
        /// </summary>
        private static readonly Func<CSharpSyntaxNode, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<CSharpSyntaxNode, int, bool>>(WrappedType, "ContainsDirective");
        private static readonly Func<CSharpSyntaxNode, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<CSharpSyntaxNode, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");
        /// <summary>
        /// A generic nested class gives each closed TNode/TArg pair its own static field. The
        /// delegate for a pair is therefore built when that pair is first used, and reused after
        /// that.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
             where TNode : SyntaxNode
        {
            /// <summary>
            /// The generic arguments are passed to CreateMethod as typeof values so that it can
            /// bind the generic method for this exact pair. For example,
            /// FirstAncestorOrSelf&lt;BlockSyntax, int&gt; gets a delegate separate from the one
            /// for &lt;BlockSyntax, string&gt;.
            /// </summary>
            public static readonly Func<CSharpSyntaxNode, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<CSharpSyntaxNode, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }
        /// <summary>
        /// The delegate's declared return type is the wrapper struct itself, so Update and the With
        /// methods below hand their result back already wrapped, with no From call in this file.
        /// </summary>
        private static readonly Func<CSharpSyntaxNode, SyntaxToken, SyntaxToken, SyntaxToken, SyntaxToken, SyntaxToken, LineDirectivePositionSyntaxWrapper> UpdateAccessor = AccessorFactory.CreateMethod<Func<CSharpSyntaxNode, SyntaxToken, SyntaxToken, SyntaxToken, SyntaxToken, SyntaxToken, LineDirectivePositionSyntaxWrapper>>(WrappedType, "Update");
        private static readonly Func<CSharpSyntaxNode, SyntaxToken, LineDirectivePositionSyntaxWrapper> WithCharacterAccessor = AccessorFactory.CreateMethod<Func<CSharpSyntaxNode, SyntaxToken, LineDirectivePositionSyntaxWrapper>>(WrappedType, "WithCharacter");
        private static readonly Func<CSharpSyntaxNode, SyntaxToken, LineDirectivePositionSyntaxWrapper> WithCloseParenTokenAccessor = AccessorFactory.CreateMethod<Func<CSharpSyntaxNode, SyntaxToken, LineDirectivePositionSyntaxWrapper>>(WrappedType, "WithCloseParenToken");
        private static readonly Func<CSharpSyntaxNode, SyntaxToken, LineDirectivePositionSyntaxWrapper> WithCommaTokenAccessor = AccessorFactory.CreateMethod<Func<CSharpSyntaxNode, SyntaxToken, LineDirectivePositionSyntaxWrapper>>(WrappedType, "WithCommaToken");
        private static readonly Func<CSharpSyntaxNode, SyntaxToken, LineDirectivePositionSyntaxWrapper> WithLineAccessor = AccessorFactory.CreateMethod<Func<CSharpSyntaxNode, SyntaxToken, LineDirectivePositionSyntaxWrapper>>(WrappedType, "WithLine");
        private static readonly Func<CSharpSyntaxNode, SyntaxToken, LineDirectivePositionSyntaxWrapper> WithOpenParenTokenAccessor = AccessorFactory.CreateMethod<Func<CSharpSyntaxNode, SyntaxToken, LineDirectivePositionSyntaxWrapper>>(WrappedType, "WithOpenParenToken");
        /// <summary>
        /// This is the only instance state. It is null for
        /// default(LineDirectivePositionSyntaxWrapper) and for From(null), and in that case every
        /// member that dereferences it throws NullReferenceException.
        /// </summary>
        private readonly CSharpSyntaxNode wrappedInstance;

        /// <summary>
        /// Private, so any wrapper that holds a non-null node was created after an IsInstance check
        /// in From or FromOrDefault.
        /// </summary>
        private LineDirectivePositionSyntaxWrapper(CSharpSyntaxNode wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        public CSharpSyntaxNode WrappedInstance => wrappedInstance;

        /// <summary>
        /// Explicit implementation, so that Equals(object) on another wrapper can read this node
        /// through IWrapper without knowing the concrete struct.
        /// </summary>
        object IWrapper.WrappedInstance => wrappedInstance;

        /// <summary>
        /// Uses the node's hash, or 0 for a default wrapper, which keeps it consistent with Equals:
        /// wrappers of the same node hash alike.
        /// </summary>
        public override int GetHashCode() =>
            wrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// &amp;&amp; binds tighter than ||, so this is true when obj is any IWrapper holding an
        /// equal node, or when obj itself equals the node. For example, a wrapper w around node n
        /// gives w.Equals(n) == true and w.Equals(w2) == true for another wrapper w2 around n. Two
        /// default wrappers are equal because object.Equals(null, null) is true.
        /// </summary>
        public override bool Equals(object obj) =>
            obj is IWrapper wrapper && Equals(this.wrappedInstance, wrapper.WrappedInstance)
            || Equals(this.wrappedInstance, obj);

        /// <summary>
        /// Compares the held nodes through static object.Equals, so null on both sides counts as
        /// equal.
        /// </summary>
        public bool Equals(LineDirectivePositionSyntaxWrapper other) =>
            Equals(this.wrappedInstance, other.wrappedInstance);

        /// <summary>
        /// Uses the same rule as Equals, and != below is its exact negation.
        /// </summary>
        public static bool operator ==(LineDirectivePositionSyntaxWrapper left, LineDirectivePositionSyntaxWrapper right) =>
            Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(LineDirectivePositionSyntaxWrapper left, LineDirectivePositionSyntaxWrapper right) =>
            !Equals(left.wrappedInstance, right.wrappedInstance);
        /// <summary>
        /// From here to SpanStart, each property is declared on SyntaxNode, so it is read directly
        /// from the node without an accessor.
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
        /// Reads the Character token through the accessor built by name.
        /// </summary>
        public SyntaxToken Character => CharacterAccessor(wrappedInstance);

        public SyntaxToken CloseParenToken => CloseParenTokenAccessor(wrappedInstance);

        public SyntaxToken CommaToken => CommaTokenAccessor(wrappedInstance);

        /// <summary>
        /// The Line token is read the same way. Together with Character, OpenParenToken, CommaToken
        /// and CloseParenToken, it is one of the five tokens that Update takes.
        /// </summary>
        public SyntaxToken Line => LineAccessor(wrappedInstance);

        public SyntaxToken OpenParenToken => OpenParenTokenAccessor(wrappedInstance);

        /// <summary>
        /// Visitors receive the underlying node, not the wrapper.
        /// </summary>
        public void Accept(CSharpSyntaxVisitor visitor) =>
            wrappedInstance.Accept(visitor);

        public TResult Accept<TResult>(CSharpSyntaxVisitor<TResult> visitor) =>
            wrappedInstance.Accept<TResult>(visitor);

        /// <summary>
        /// Like the other traversal methods that follow, this returns plain SyntaxNode values and
        /// does not wrap them.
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
            wrappedInstance.CopyAnnotationsTo<T>(node);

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

        /// <summary>
        /// Goes through the name-bound delegate, unlike the neighbouring methods, which call the
        /// node directly.
        /// </summary>
        public bool ContainsDirective(int rawKind) =>
            ContainsDirectiveAccessor(this.wrappedInstance, rawKind);

        public SyntaxNode FindNode(TextSpan span, bool findInsideTrivia, bool getInnermostNodeForTie) =>
            wrappedInstance.FindNode(span, findInsideTrivia, getInnermostNodeForTie);

        public SyntaxToken FindToken(int position, bool findInsideTrivia) =>
            wrappedInstance.FindToken(position, findInsideTrivia);

        public SyntaxTrivia FindTrivia(int position, bool findInsideTrivia) =>
            wrappedInstance.FindTrivia(position, findInsideTrivia);

        public SyntaxTrivia FindTrivia(int position, Func<SyntaxTrivia, bool> stepInto) =>
            wrappedInstance.FindTrivia(position, stepInto);

        /// <summary>
        /// This single-generic overload calls the node directly. The overload taking a TArg
        /// argument, further down, uses the generic accessor store instead.
        /// </summary>
        public TNode FirstAncestorOrSelf<TNode>(Func<TNode, bool> predicate, bool ascendOutOfTrivia) where TNode : SyntaxNode =>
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

        /// <summary>
        /// Uses the name-bound delegate, so the result comes from the looked-up type's own method.
        /// </summary>
        public bool IsIncrementallyIdenticalTo(SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(this.wrappedInstance, other);

        public bool IsPartOfStructuredTrivia() =>
            wrappedInstance.IsPartOfStructuredTrivia();

        public SyntaxKind Kind() =>
            wrappedInstance.Kind();

        /// <summary>
        /// With error set to true, any call to this method fails to compile. The body only forwards
        /// to the node.
        /// </summary>
        [Obsolete("Syntax serialization support is no longer supported", true)]
        public void SerializeTo(Stream stream, CancellationToken cancellationToken)
        {
            wrappedInstance.SerializeTo(stream, cancellationToken);
        }

        public string ToFullString() =>
            wrappedInstance.ToFullString();

        public void WriteTo(TextWriter writer) =>
            wrappedInstance.WriteTo(writer);

        /// <summary>
        /// Looks up the delegate cached for this TNode/TArg pair, then passes predicate, argument
        /// and ascendOutOfTrivia on in the same order.
        /// </summary>
        public TNode FirstAncestorOrSelf<TNode, TArg>(Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(this.wrappedInstance, predicate, argument, ascendOutOfTrivia);

        /// <summary>
        /// Returns a new wrapper and leaves this one unchanged, since syntax nodes are immutable.
        /// Arguments go in source order: open paren, line, comma, character, close paren.
        /// </summary>
        public LineDirectivePositionSyntaxWrapper Update(SyntaxToken openParenToken, SyntaxToken line, SyntaxToken commaToken, SyntaxToken character, SyntaxToken closeParenToken) =>
            UpdateAccessor(this.wrappedInstance, openParenToken, line, commaToken, character, closeParenToken);

        /// <summary>
        /// Each With method replaces one token through its own delegate and returns the new
        /// wrapper. The other four tokens are left as they were.
        /// </summary>
        public LineDirectivePositionSyntaxWrapper WithCharacter(SyntaxToken character) =>
            WithCharacterAccessor(this.wrappedInstance, character);

        public LineDirectivePositionSyntaxWrapper WithCloseParenToken(SyntaxToken closeParenToken) =>
            WithCloseParenTokenAccessor(this.wrappedInstance, closeParenToken);

        public LineDirectivePositionSyntaxWrapper WithCommaToken(SyntaxToken commaToken) =>
            WithCommaTokenAccessor(this.wrappedInstance, commaToken);

        public LineDirectivePositionSyntaxWrapper WithLine(SyntaxToken line) =>
            WithLineAccessor(this.wrappedInstance, line);

        public LineDirectivePositionSyntaxWrapper WithOpenParenToken(SyntaxToken openParenToken) =>
            WithOpenParenTokenAccessor(this.wrappedInstance, openParenToken);

        /// <summary>
        /// Uses the same rules as From: a null node gives a default wrapper, and a node of another
        /// type throws InvalidCastException.
        /// </summary>
        public static explicit operator LineDirectivePositionSyntaxWrapper(SyntaxNode instance) =>
            From(instance);

        /// <summary>
        /// Returns the held node. For a default wrapper this yields null and does not throw.
        /// </summary>
        public static implicit operator CSharpSyntaxNode(LineDirectivePositionSyntaxWrapper wrapper) =>
            wrapper.wrappedInstance;

        /// <summary>
        /// Returns null instead of throwing when IsInstance rejects the node, so callers can test
        /// with HasValue.
        /// </summary>
        internal static LineDirectivePositionSyntaxWrapper? FromOrDefault(SyntaxNode instance) =>
            IsInstance(instance) ? new LineDirectivePositionSyntaxWrapper((CSharpSyntaxNode)instance) : (LineDirectivePositionSyntaxWrapper?)null;

        /// <summary>
        /// As and To are read from the held node, so they throw on a default wrapper like the other
        /// members.
        /// </summary>
        public SyntaxNodeAs As => wrappedInstance.As;

        public SyntaxNodeTo To => wrappedInstance.To;

        /// <summary>
        /// Handles three cases in order: null returns default, a node that IsInstance accepts is
        /// wrapped, and anything else throws.
        /// </summary>
        public static LineDirectivePositionSyntaxWrapper From(SyntaxNode instance)
        {
            if (instance is null)
            {
                return default;
            }

            if (IsInstance(instance))
            {
                return new LineDirectivePositionSyntaxWrapper((CSharpSyntaxNode)instance);
            }

            // The message names the node's runtime type, which makes a mismatched cast easy to
            // trace.
            throw new InvalidCastException("Cannot cast '" + instance.GetType().FullName + "' to 'Microsoft.CodeAnalysis.CSharp.Syntax.LineDirectivePositionSyntax'");
        }

        /// <summary>
        /// Delegates the type test to TypeExtensions.CanWrap, passing it WrappedType and the shared
        /// per-type cache.
        /// </summary>
        public static bool IsInstance(SyntaxNode instance) =>
            TypeExtensions.CanWrap(WrappedType, CanWrapCache, instance);
    }
}
