/*
 * Wraps a Roslyn directive node of the LineSpanDirectiveTriviaSyntax type in a struct that stores
 * it only as the base DirectiveTriviaSyntax, giving callers a typed surface for the span form of
 * the line directive. Members declared on SyntaxNode, CSharpSyntaxNode or DirectiveTriviaSyntax
 * are forwarded straight to the node through casts. Members that belong only to the wrapped type
 * go through static delegates that AccessorFactory builds against WrappedType when the struct's
 * statics are initialized. Wrappers are created only by From or FromOrDefault, directly or through
 * the conversion operators, and each of these checks IsInstance before casting. A default wrapper
 * holds null: equality and hashing handle that case, but the forwarding members dereference the
 * node.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.IO;
using System.Threading;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.Text;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;
using SyntaxNode = Microsoft.CodeAnalysis.SyntaxNode;
#nullable enable

namespace ObteLin.ShimLayer
{
    /// <summary>
    /// A readonly struct with a single reference field, so copying a wrapper copies only the
    /// reference, and any two copies compare equal through the equality members below.
    /// </summary>
    public readonly struct LineSpanDirectiveTriviaSyntaxWrapper : IWrapper, IEquatable<LineSpanDirectiveTriviaSyntaxWrapper>
    {
        /// <summary>
        /// Resolved once, from the fully qualified type name, when the struct's statics are
        /// initialized. It is declared before every accessor field because static field
        /// initializers run in textual order and each accessor below reads WrappedType.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.CSharp.Syntax.LineSpanDirectiveTriviaSyntax");
        /// <summary>
        /// Cache that IsInstance passes to CanWrap, keyed by the runtime Type of the node being
        /// tested. It is static, so one cache is shared by every use of this wrapper, and the
        /// concurrent dictionary lets IsInstance be called from several threads at once.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();
        /// <summary>
        /// Typed as the base DirectiveTriviaSyntax, so this struct never names the wrapped type at
        /// compile time and reaches that type's own members only through the accessors. It is null
        /// in a default wrapper.
        /// </summary>
        private readonly Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax wrappedInstance;

        /// <summary>
        /// Property getter bound by name to CharacterOffset on WrappedType. Like every accessor
        /// here, it takes the base-typed node as its first argument and is always invoked with
        /// wrappedInstance.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, Microsoft.CodeAnalysis.SyntaxToken> CharacterOffsetAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, Microsoft.CodeAnalysis.SyntaxToken>>(WrappedType, "CharacterOffset");
        /// <summary>
        /// The End and Start getters are declared to return LineDirectivePositionSyntaxWrapper, so
        /// callers receive the position part already wrapped instead of as a raw node.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, LineDirectivePositionSyntaxWrapper> EndAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, LineDirectivePositionSyntaxWrapper>>(WrappedType, "End");
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, Microsoft.CodeAnalysis.SyntaxToken> FileAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, Microsoft.CodeAnalysis.SyntaxToken>>(WrappedType, "File");
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, Microsoft.CodeAnalysis.SyntaxToken> LineKeywordAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, Microsoft.CodeAnalysis.SyntaxToken>>(WrappedType, "LineKeyword");
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, Microsoft.CodeAnalysis.SyntaxToken> MinusTokenAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, Microsoft.CodeAnalysis.SyntaxToken>>(WrappedType, "MinusToken");
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, LineDirectivePositionSyntaxWrapper> StartAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, LineDirectivePositionSyntaxWrapper>>(WrappedType, "Start");
        /// <summary>
        /// Method accessors take the node first, followed by the real method's parameters in order.
        /// ContainsDirective receives the kind as a plain int.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, int, bool>>(WrappedType, "ContainsDirective");
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");
        /// <summary>
        /// Takes the node plus nine values in the same order as the Update method below: hash
        /// token, line keyword, start, minus token, end, character offset, file, end-of-directive
        /// token and isActive. It yields a new wrapper.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, LineDirectivePositionSyntaxWrapper, Microsoft.CodeAnalysis.SyntaxToken, LineDirectivePositionSyntaxWrapper, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, bool, LineSpanDirectiveTriviaSyntaxWrapper> UpdateAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, LineDirectivePositionSyntaxWrapper, Microsoft.CodeAnalysis.SyntaxToken, LineDirectivePositionSyntaxWrapper, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, bool, LineSpanDirectiveTriviaSyntaxWrapper>>(WrappedType, "Update");
        /// <summary>
        /// Each With accessor is declared to return this wrapper type for the modified copy. Roslyn
        /// syntax nodes are immutable, so the node held by the caller's wrapper is left as it was.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, Microsoft.CodeAnalysis.SyntaxToken, LineSpanDirectiveTriviaSyntaxWrapper> WithCharacterOffsetAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, Microsoft.CodeAnalysis.SyntaxToken, LineSpanDirectiveTriviaSyntaxWrapper>>(WrappedType, "WithCharacterOffset");
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, LineDirectivePositionSyntaxWrapper, LineSpanDirectiveTriviaSyntaxWrapper> WithEndAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, LineDirectivePositionSyntaxWrapper, LineSpanDirectiveTriviaSyntaxWrapper>>(WrappedType, "WithEnd");
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, Microsoft.CodeAnalysis.SyntaxToken, LineSpanDirectiveTriviaSyntaxWrapper> WithEndOfDirectiveTokenAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, Microsoft.CodeAnalysis.SyntaxToken, LineSpanDirectiveTriviaSyntaxWrapper>>(WrappedType, "WithEndOfDirectiveToken");
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, Microsoft.CodeAnalysis.SyntaxToken, LineSpanDirectiveTriviaSyntaxWrapper> WithFileAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, Microsoft.CodeAnalysis.SyntaxToken, LineSpanDirectiveTriviaSyntaxWrapper>>(WrappedType, "WithFile");
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, Microsoft.CodeAnalysis.SyntaxToken, LineSpanDirectiveTriviaSyntaxWrapper> WithHashTokenAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, Microsoft.CodeAnalysis.SyntaxToken, LineSpanDirectiveTriviaSyntaxWrapper>>(WrappedType, "WithHashToken");
        /// <summary>
        /// The only With accessor whose new value is a bool rather than a token or position
        /// wrapper.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, bool, LineSpanDirectiveTriviaSyntaxWrapper> WithIsActiveAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, bool, LineSpanDirectiveTriviaSyntaxWrapper>>(WrappedType, "WithIsActive");
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, Microsoft.CodeAnalysis.SyntaxToken, LineSpanDirectiveTriviaSyntaxWrapper> WithLineKeywordAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, Microsoft.CodeAnalysis.SyntaxToken, LineSpanDirectiveTriviaSyntaxWrapper>>(WrappedType, "WithLineKeyword");
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, Microsoft.CodeAnalysis.SyntaxToken, LineSpanDirectiveTriviaSyntaxWrapper> WithMinusTokenAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, Microsoft.CodeAnalysis.SyntaxToken, LineSpanDirectiveTriviaSyntaxWrapper>>(WrappedType, "WithMinusToken");
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, LineDirectivePositionSyntaxWrapper, LineSpanDirectiveTriviaSyntaxWrapper> WithStartAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, LineDirectivePositionSyntaxWrapper, LineSpanDirectiveTriviaSyntaxWrapper>>(WrappedType, "WithStart");

        /// <summary>
        /// Holds the generic FirstAncestorOrSelf accessor for one closed pair of type arguments.
        /// Each constructed generic class has its own statics, so the delegate for a given TNode
        /// and TArg is built once, on first use of that pair. typeof(TNode) and typeof(TArg) are
        /// handed to AccessorFactory to select the matching generic method.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : SyntaxNode
        {
            public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }

        /// <summary>
        /// Private, so wrappers come only from From and FromOrDefault, which both run IsInstance
        /// before casting. The constructor itself checks nothing.
        /// </summary>
        private LineSpanDirectiveTriviaSyntaxWrapper(Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        /// <summary>
        /// Explicit interface member that exposes the node as object to IWrapper users.
        /// Equals(object) reads this member from the other wrapper.
        /// </summary>
        object IWrapper.WrappedInstance => this.wrappedInstance;
        public Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax WrappedInstance => this.wrappedInstance;

        /// <remarks>Checks only concrete type equality.</remarks>
        public override int GetHashCode()
        {
            // Hashes the node itself, so a wrapper hashes the same as the raw node it holds,
            // matching Equals(object), which treats the two as equal. A default wrapper hashes to
            // 0.
            return this.wrappedInstance == null ? 0 : this.wrappedInstance.GetHashCode();
        }

        /// <remarks>Checks concrete type and wrappedInstance equality.</remarks>
        public override bool Equals(object obj)
        {
            // Has two paths. The first matches any IWrapper, of any wrapper type, whose node
            // equals this one. The second matches a raw node equal to wrappedInstance. Example: a
            // wrapper around node n equals n itself, and also equals a different wrapper type
            // around n. For a default wrapper, the second path compares null with null, so it also
            // returns true for a null argument.
            return (obj is IWrapper other && object.Equals(this.wrappedInstance, other.WrappedInstance))
                || object.Equals(this.wrappedInstance, obj);
        }

        /// <remarks>Checks only concrete type equality.</remarks>
        public bool Equals(LineSpanDirectiveTriviaSyntaxWrapper other)
        {
            // Compares the nodes with object.Equals, so two wrappers are equal when they hold the
            // same node or when both are default.
            return object.Equals(this.wrappedInstance, other.wrappedInstance);
        }

        /// <remarks>Checks only concrete type equality.</remarks>
        public static bool operator ==(LineSpanDirectiveTriviaSyntaxWrapper left, LineSpanDirectiveTriviaSyntaxWrapper right)
        {
            // Same comparison as Equals(LineSpanDirectiveTriviaSyntaxWrapper), so two default
            // wrappers compare equal here too.
            return object.Equals(left.wrappedInstance, right.wrappedInstance);
        }

        /// <remarks>Checks only concrete type equality.</remarks>
        public static bool operator !=(LineSpanDirectiveTriviaSyntaxWrapper left, LineSpanDirectiveTriviaSyntaxWrapper right)
        {
            // Exact negation of the == operator, so the two can never disagree.
            return !object.Equals(left.wrappedInstance, right.wrappedInstance);
        }

        /// <summary>
        /// The properties from here to SpanStart are read from the base node through a cast. On a
        /// default wrapper each one throws NullReferenceException, because the cast leaves null and
        /// the member access then dereferences it.
        /// </summary>
        public bool ContainsAnnotations => ((SyntaxNode)this.wrappedInstance).ContainsAnnotations;

        public bool ContainsDiagnostics => ((SyntaxNode)this.wrappedInstance).ContainsDiagnostics;

        public bool ContainsDirectives => ((SyntaxNode)this.wrappedInstance).ContainsDirectives;

        public bool ContainsSkippedText => ((SyntaxNode)this.wrappedInstance).ContainsSkippedText;

        /// <summary>
        /// DirectiveNameToken, EndOfDirectiveToken, HashToken and IsActive are declared on
        /// DirectiveTriviaSyntax itself, so they are read without any cast.
        /// </summary>
        public Microsoft.CodeAnalysis.SyntaxToken DirectiveNameToken => this.wrappedInstance.DirectiveNameToken;

        public Microsoft.CodeAnalysis.SyntaxToken EndOfDirectiveToken => this.wrappedInstance.EndOfDirectiveToken;

        /// <summary>
        /// FullSpan includes leading and trailing trivia, while Span and SpanStart below exclude
        /// it, following SyntaxNode's own definitions.
        /// </summary>
        public Microsoft.CodeAnalysis.Text.TextSpan FullSpan => ((SyntaxNode)this.wrappedInstance).FullSpan;

        public bool HasLeadingTrivia => ((SyntaxNode)this.wrappedInstance).HasLeadingTrivia;

        public bool HasStructuredTrivia => ((SyntaxNode)this.wrappedInstance).HasStructuredTrivia;

        public bool HasTrailingTrivia => ((SyntaxNode)this.wrappedInstance).HasTrailingTrivia;

        public Microsoft.CodeAnalysis.SyntaxToken HashToken => this.wrappedInstance.HashToken;

        public bool IsActive => this.wrappedInstance.IsActive;

        public bool IsMissing => ((SyntaxNode)this.wrappedInstance).IsMissing;

        public bool IsStructuredTrivia => ((SyntaxNode)this.wrappedInstance).IsStructuredTrivia;

        public string Language => ((SyntaxNode)this.wrappedInstance).Language;

        /// <summary>
        /// The parent node, returned unwrapped. For a directive carried in trivia, ParentTrivia is
        /// the trivia that holds this structure.
        /// </summary>
        public Microsoft.CodeAnalysis.SyntaxNode Parent => ((SyntaxNode)this.wrappedInstance).Parent;

        public Microsoft.CodeAnalysis.SyntaxTrivia ParentTrivia => ((SyntaxNode)this.wrappedInstance).ParentTrivia;

        public int RawKind => ((SyntaxNode)this.wrappedInstance).RawKind;

        public Microsoft.CodeAnalysis.Text.TextSpan Span => ((SyntaxNode)this.wrappedInstance).Span;

        public int SpanStart => ((SyntaxNode)this.wrappedInstance).SpanStart;

        /// <summary>
        /// Members that belong only to the span directive call the accessor delegates, because
        /// wrappedInstance is known only as DirectiveTriviaSyntax. Each read calls the delegate
        /// again, and nothing is cached on the wrapper.
        /// </summary>
        public Microsoft.CodeAnalysis.SyntaxToken CharacterOffset => CharacterOffsetAccessor(this.wrappedInstance);
        /// <summary>
        /// End position of the span, already wrapped by the accessor's declared return type.
        /// </summary>
        public LineDirectivePositionSyntaxWrapper End => EndAccessor(this.wrappedInstance);
        public Microsoft.CodeAnalysis.SyntaxToken File => FileAccessor(this.wrappedInstance);
        public Microsoft.CodeAnalysis.SyntaxToken LineKeyword => LineKeywordAccessor(this.wrappedInstance);
        /// <summary>
        /// The token that sits between Start and End in Update's parameter order.
        /// </summary>
        public Microsoft.CodeAnalysis.SyntaxToken MinusToken => MinusTokenAccessor(this.wrappedInstance);
        /// <summary>
        /// Start position of the span, wrapped in the same way as End.
        /// </summary>
        public LineDirectivePositionSyntaxWrapper Start => StartAccessor(this.wrappedInstance);

        /// <summary>
        /// Cast to CSharpSyntaxNode, because the overloads that take a CSharpSyntaxVisitor are
        /// declared there.
        /// </summary>
        public void Accept(Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor visitor) =>
            ((Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode)this.wrappedInstance).Accept(visitor);

        /// <summary>
        /// Generic visitor form; it returns whatever the visitor's visit method produces for this
        /// node.
        /// </summary>
        public TResult Accept<TResult>(Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor<TResult> visitor) =>
            ((Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode)this.wrappedInstance).Accept(visitor);

        /// <summary>
        /// Walks upward starting from the parent. ascendOutOfTrivia decides whether the walk
        /// continues past the trivia that holds this directive into the token and nodes around it.
        /// </summary>
        public IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> Ancestors(bool ascendOutOfTrivia) =>
            ((SyntaxNode)this.wrappedInstance).Ancestors(ascendOutOfTrivia);

        /// <summary>
        /// Same walk as Ancestors, but it yields the wrapped node itself first.
        /// </summary>
        public IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> AncestorsAndSelf(bool ascendOutOfTrivia) =>
            ((SyntaxNode)this.wrappedInstance).AncestorsAndSelf(ascendOutOfTrivia);

        /// <summary>
        /// The child enumerations are forwarded unchanged. ChildNodesAndTokens returns Roslyn's
        /// ChildSyntaxList struct rather than an IEnumerable.
        /// </summary>
        public IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> ChildNodes() =>
            ((SyntaxNode)this.wrappedInstance).ChildNodes();

        public Microsoft.CodeAnalysis.ChildSyntaxList ChildNodesAndTokens() =>
            ((SyntaxNode)this.wrappedInstance).ChildNodesAndTokens();

        public Microsoft.CodeAnalysis.SyntaxNodeOrToken ChildThatContainsPosition(int position) =>
            ((SyntaxNode)this.wrappedInstance).ChildThatContainsPosition(position);

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxToken> ChildTokens() =>
            ((SyntaxNode)this.wrappedInstance).ChildTokens();

        public bool Contains(Microsoft.CodeAnalysis.SyntaxNode node) =>
            ((SyntaxNode)this.wrappedInstance).Contains(node);

        /// <summary>
        /// Returns the argument node carrying this node's annotations, typed as T so the caller
        /// keeps its own node type. Use the returned value, because nodes are immutable.
        /// </summary>
        public T CopyAnnotationsTo<T>(T node) where T : Microsoft.CodeAnalysis.SyntaxNode =>
            ((SyntaxNode)this.wrappedInstance).CopyAnnotationsTo(node);

        /// <summary>
        /// The Descendant methods come in pairs: one limited to a TextSpan and one over the whole
        /// subtree. descendIntoChildren chooses which nodes to enter, and descendIntoTrivia
        /// controls whether structured trivia is searched.
        /// </summary>
        public IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> DescendantNodes(Microsoft.CodeAnalysis.Text.TextSpan span, Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            ((SyntaxNode)this.wrappedInstance).DescendantNodes(span, descendIntoChildren, descendIntoTrivia);

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> DescendantNodes(Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            ((SyntaxNode)this.wrappedInstance).DescendantNodes(descendIntoChildren, descendIntoTrivia);

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> DescendantNodesAndSelf(Microsoft.CodeAnalysis.Text.TextSpan span, Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            ((SyntaxNode)this.wrappedInstance).DescendantNodesAndSelf(span, descendIntoChildren, descendIntoTrivia);

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> DescendantNodesAndSelf(Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            ((SyntaxNode)this.wrappedInstance).DescendantNodesAndSelf(descendIntoChildren, descendIntoTrivia);

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> DescendantNodesAndTokens(Microsoft.CodeAnalysis.Text.TextSpan span, Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            ((SyntaxNode)this.wrappedInstance).DescendantNodesAndTokens(span, descendIntoChildren, descendIntoTrivia);

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> DescendantNodesAndTokens(Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            ((SyntaxNode)this.wrappedInstance).DescendantNodesAndTokens(descendIntoChildren, descendIntoTrivia);

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> DescendantNodesAndTokensAndSelf(Microsoft.CodeAnalysis.Text.TextSpan span, Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            ((SyntaxNode)this.wrappedInstance).DescendantNodesAndTokensAndSelf(span, descendIntoChildren, descendIntoTrivia);

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> DescendantNodesAndTokensAndSelf(Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            ((SyntaxNode)this.wrappedInstance).DescendantNodesAndTokensAndSelf(descendIntoChildren, descendIntoTrivia);

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxToken> DescendantTokens(Microsoft.CodeAnalysis.Text.TextSpan span, Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            ((SyntaxNode)this.wrappedInstance).DescendantTokens(span, descendIntoChildren, descendIntoTrivia);

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxToken> DescendantTokens(Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            ((SyntaxNode)this.wrappedInstance).DescendantTokens(descendIntoChildren, descendIntoTrivia);

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxTrivia> DescendantTrivia(Microsoft.CodeAnalysis.Text.TextSpan span, Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            ((SyntaxNode)this.wrappedInstance).DescendantTrivia(span, descendIntoChildren, descendIntoTrivia);

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxTrivia> DescendantTrivia(Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            ((SyntaxNode)this.wrappedInstance).DescendantTrivia(descendIntoChildren, descendIntoTrivia);

        /// <summary>
        /// Dispatched through an accessor bound on WrappedType instead of a cast. The kind is
        /// passed as a raw int, so callers convert a SyntaxKind with (int).
        /// </summary>
        public bool ContainsDirective(int rawKind) =>
            ContainsDirectiveAccessor(this.wrappedInstance, rawKind);

        /// <summary>
        /// The predicate-with-argument overload is dispatched through the per-type-pair generic
        /// store. The single-type-argument overload below instead calls SyntaxNode directly. TNode
        /// must derive from SyntaxNode in both.
        /// </summary>
        public TNode FirstAncestorOrSelf<TNode, TArg>(Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
            where TNode : SyntaxNode =>
            LineSpanDirectiveTriviaSyntaxWrapper.FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(this.wrappedInstance, predicate, argument, ascendOutOfTrivia);

        public Microsoft.CodeAnalysis.SyntaxNode FindNode(Microsoft.CodeAnalysis.Text.TextSpan span, bool findInsideTrivia, bool getInnermostNodeForTie) =>
            ((SyntaxNode)this.wrappedInstance).FindNode(span, findInsideTrivia, getInnermostNodeForTie);

        /// <summary>
        /// FindToken, both FindTrivia overloads, the GetFirst and GetLast members,
        /// GetLeadingTrivia, GetTrailingTrivia, GetLocation, GetDiagnostics and Kind are reached
        /// through a CSharpSyntaxNode cast, so they bind to the members declared on that class.
        /// </summary>
        public Microsoft.CodeAnalysis.SyntaxToken FindToken(int position, bool findInsideTrivia) =>
            ((Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode)this.wrappedInstance).FindToken(position, findInsideTrivia);

        public Microsoft.CodeAnalysis.SyntaxTrivia FindTrivia(int position, bool findInsideTrivia) =>
            ((Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode)this.wrappedInstance).FindTrivia(position, findInsideTrivia);

        /// <summary>
        /// The stepInto predicate decides which structured trivia the search descends into while
        /// looking for position.
        /// </summary>
        public Microsoft.CodeAnalysis.SyntaxTrivia FindTrivia(int position, Func<Microsoft.CodeAnalysis.SyntaxTrivia, bool> stepInto) =>
            ((Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode)this.wrappedInstance).FindTrivia(position, stepInto);

        public TNode FirstAncestorOrSelf<TNode>(Func<TNode, bool> predicate, bool ascendOutOfTrivia)
            where TNode : Microsoft.CodeAnalysis.SyntaxNode =>
            ((SyntaxNode)this.wrappedInstance).FirstAncestorOrSelf(predicate, ascendOutOfTrivia);

        /// <summary>
        /// The annotation queries are forwarded unchanged. Each one searches this subtree either
        /// for one exact annotation or for annotations of a given kind string.
        /// </summary>
        public IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> GetAnnotatedNodes(Microsoft.CodeAnalysis.SyntaxAnnotation syntaxAnnotation) =>
            ((SyntaxNode)this.wrappedInstance).GetAnnotatedNodes(syntaxAnnotation);

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> GetAnnotatedNodes(string annotationKind) =>
            ((SyntaxNode)this.wrappedInstance).GetAnnotatedNodes(annotationKind);

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> GetAnnotatedNodesAndTokens(Microsoft.CodeAnalysis.SyntaxAnnotation annotation) =>
            ((SyntaxNode)this.wrappedInstance).GetAnnotatedNodesAndTokens(annotation);

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> GetAnnotatedNodesAndTokens(string annotationKind) =>
            ((SyntaxNode)this.wrappedInstance).GetAnnotatedNodesAndTokens(annotationKind);

        /// <summary>
        /// params overload, so callers can list several kinds inline. The results match any of the
        /// given kinds.
        /// </summary>
        public IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> GetAnnotatedNodesAndTokens(params string[] annotationKinds) =>
            ((SyntaxNode)this.wrappedInstance).GetAnnotatedNodesAndTokens(annotationKinds);

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxToken> GetAnnotatedTokens(Microsoft.CodeAnalysis.SyntaxAnnotation syntaxAnnotation) =>
            ((SyntaxNode)this.wrappedInstance).GetAnnotatedTokens(syntaxAnnotation);

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxToken> GetAnnotatedTokens(string annotationKind) =>
            ((SyntaxNode)this.wrappedInstance).GetAnnotatedTokens(annotationKind);

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxTrivia> GetAnnotatedTrivia(Microsoft.CodeAnalysis.SyntaxAnnotation annotation) =>
            ((SyntaxNode)this.wrappedInstance).GetAnnotatedTrivia(annotation);

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxTrivia> GetAnnotatedTrivia(string annotationKind) =>
            ((SyntaxNode)this.wrappedInstance).GetAnnotatedTrivia(annotationKind);

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxTrivia> GetAnnotatedTrivia(params string[] annotationKinds) =>
            ((SyntaxNode)this.wrappedInstance).GetAnnotatedTrivia(annotationKinds);

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxAnnotation> GetAnnotations(IEnumerable<string> annotationKinds) =>
            ((SyntaxNode)this.wrappedInstance).GetAnnotations(annotationKinds);

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxAnnotation> GetAnnotations(string annotationKind) =>
            ((SyntaxNode)this.wrappedInstance).GetAnnotations(annotationKind);

        public IEnumerable<Microsoft.CodeAnalysis.Diagnostic> GetDiagnostics() =>
            ((Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode)this.wrappedInstance).GetDiagnostics();

        /// <summary>
        /// GetFirstDirective and GetLastDirective return raw DirectiveTriviaSyntax nodes, not
        /// wrappers. Wrap a result with From if you need this surface.
        /// </summary>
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

        /// <summary>
        /// GetNextDirective and GetPreviousDirective are members of DirectiveTriviaSyntax, so they
        /// are called without a cast. The predicate filters which neighbouring directive is
        /// returned.
        /// </summary>
        public Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax GetNextDirective(Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, bool> predicate) =>
            this.wrappedInstance.GetNextDirective(predicate);

        public Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax GetPreviousDirective(Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, bool> predicate) =>
            this.wrappedInstance.GetPreviousDirective(predicate);

        public Microsoft.CodeAnalysis.SyntaxReference GetReference() =>
            ((SyntaxNode)this.wrappedInstance).GetReference();

        /// <summary>
        /// Declared on DirectiveTriviaSyntax. It returns a List of raw directive nodes.
        /// </summary>
        public List<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax> GetRelatedDirectives() =>
            this.wrappedInstance.GetRelatedDirectives();

        /// <summary>
        /// Builds SourceText from the node's full text using the given encoding and checksum
        /// algorithm.
        /// </summary>
        public Microsoft.CodeAnalysis.Text.SourceText GetText(System.Text.Encoding encoding, Microsoft.CodeAnalysis.Text.SourceHashAlgorithm checksumAlgorithm) =>
            ((SyntaxNode)this.wrappedInstance).GetText(encoding, checksumAlgorithm);

        public Microsoft.CodeAnalysis.SyntaxTriviaList GetTrailingTrivia() =>
            ((Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode)this.wrappedInstance).GetTrailingTrivia();

        public bool HasAnnotation(Microsoft.CodeAnalysis.SyntaxAnnotation annotation) =>
            ((SyntaxNode)this.wrappedInstance).HasAnnotation(annotation);

        public bool HasAnnotations(IEnumerable<string> annotationKinds) =>
            ((SyntaxNode)this.wrappedInstance).HasAnnotations(annotationKinds);

        public bool HasAnnotations(string annotationKind) =>
            ((SyntaxNode)this.wrappedInstance).HasAnnotations(annotationKind);

        /// <summary>
        /// The one-argument form compares full structure. In the second form, topLevel limits the
        /// comparison to the outline of the node rather than bodies.
        /// </summary>
        public bool IsEquivalentTo(Microsoft.CodeAnalysis.SyntaxNode other) =>
            ((SyntaxNode)this.wrappedInstance).IsEquivalentTo(other);

        public bool IsEquivalentTo(Microsoft.CodeAnalysis.SyntaxNode node, bool topLevel) =>
            ((SyntaxNode)this.wrappedInstance).IsEquivalentTo(node, topLevel);

        /// <summary>
        /// Dispatched through an accessor bound on WrappedType, like ContainsDirective, rather than
        /// through a cast.
        /// </summary>
        public bool IsIncrementallyIdenticalTo(Microsoft.CodeAnalysis.SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(this.wrappedInstance, other);

        public bool IsPartOfStructuredTrivia() =>
            ((SyntaxNode)this.wrappedInstance).IsPartOfStructuredTrivia();

        /// <summary>
        /// Returns the C# SyntaxKind enum, not the raw int that RawKind gives.
        /// </summary>
        public Microsoft.CodeAnalysis.CSharp.SyntaxKind Kind() =>
            ((Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode)this.wrappedInstance).Kind();

        /// <summary>
        /// Marked obsolete with the error flag set, so any call is rejected at compile time. The
        /// body only forwards.
        /// </summary>
        [Obsolete("Syntax serialization support is no longer supported", true)]
        public void SerializeTo(Stream stream, CancellationToken cancellationToken) =>
            ((SyntaxNode)this.wrappedInstance).SerializeTo(stream, cancellationToken);

        /// <summary>
        /// ToFullString includes leading and trailing trivia, and WriteTo writes that same full
        /// text to the given writer.
        /// </summary>
        public string ToFullString() =>
            ((SyntaxNode)this.wrappedInstance).ToFullString();

        public void WriteTo(TextWriter writer) =>
            ((SyntaxNode)this.wrappedInstance).WriteTo(writer);

        /// <summary>
        /// Produces a node with all nine parts supplied at once through the wrapped type's Update,
        /// with Start and End passed as wrappers. To change one part, pass the current property
        /// values for the other eight, for example File for file together with the existing
        /// HashToken, LineKeyword, Start and so on.
        /// </summary>
        public LineSpanDirectiveTriviaSyntaxWrapper Update(Microsoft.CodeAnalysis.SyntaxToken hashToken, Microsoft.CodeAnalysis.SyntaxToken lineKeyword, LineDirectivePositionSyntaxWrapper start, Microsoft.CodeAnalysis.SyntaxToken minusToken, LineDirectivePositionSyntaxWrapper end, Microsoft.CodeAnalysis.SyntaxToken characterOffset, Microsoft.CodeAnalysis.SyntaxToken file, Microsoft.CodeAnalysis.SyntaxToken endOfDirectiveToken, bool isActive) =>
            UpdateAccessor(this.wrappedInstance, hashToken, lineKeyword, start, minusToken, end, characterOffset, file, endOfDirectiveToken, isActive);

        /// <summary>
        /// Each With method returns a wrapper around a copy with one part replaced, leaving this
        /// wrapper and its node unchanged. Chain the calls and keep the last returned value.
        /// </summary>
        public LineSpanDirectiveTriviaSyntaxWrapper WithCharacterOffset(Microsoft.CodeAnalysis.SyntaxToken characterOffset) =>
            WithCharacterOffsetAccessor(this.wrappedInstance, characterOffset);

        public LineSpanDirectiveTriviaSyntaxWrapper WithEnd(LineDirectivePositionSyntaxWrapper end) =>
            WithEndAccessor(this.wrappedInstance, end);

        public LineSpanDirectiveTriviaSyntaxWrapper WithEndOfDirectiveToken(Microsoft.CodeAnalysis.SyntaxToken endOfDirectiveToken) =>
            WithEndOfDirectiveTokenAccessor(this.wrappedInstance, endOfDirectiveToken);

        public LineSpanDirectiveTriviaSyntaxWrapper WithFile(Microsoft.CodeAnalysis.SyntaxToken file) =>
            WithFileAccessor(this.wrappedInstance, file);

        public LineSpanDirectiveTriviaSyntaxWrapper WithHashToken(Microsoft.CodeAnalysis.SyntaxToken hashToken) =>
            WithHashTokenAccessor(this.wrappedInstance, hashToken);

        /// <summary>
        /// Replaces only the active flag. The tokens and positions are carried over by the
        /// accessor.
        /// </summary>
        public LineSpanDirectiveTriviaSyntaxWrapper WithIsActive(bool isActive) =>
            WithIsActiveAccessor(this.wrappedInstance, isActive);

        public LineSpanDirectiveTriviaSyntaxWrapper WithLineKeyword(Microsoft.CodeAnalysis.SyntaxToken lineKeyword) =>
            WithLineKeywordAccessor(this.wrappedInstance, lineKeyword);

        public LineSpanDirectiveTriviaSyntaxWrapper WithMinusToken(Microsoft.CodeAnalysis.SyntaxToken minusToken) =>
            WithMinusTokenAccessor(this.wrappedInstance, minusToken);

        public LineSpanDirectiveTriviaSyntaxWrapper WithStart(LineDirectivePositionSyntaxWrapper start) =>
            WithStartAccessor(this.wrappedInstance, start);

        /// <summary>
        /// Explicit because the conversion can fail. It calls From, so null gives a default wrapper
        /// and a node that fails IsInstance throws InvalidCastException.
        /// </summary>
        public static explicit operator LineSpanDirectiveTriviaSyntaxWrapper(Microsoft.CodeAnalysis.SyntaxNode instance) =>
            From(instance);

        /// <summary>
        /// Implicit unwrap to the base type. A default wrapper unwraps to null.
        /// </summary>
        public static implicit operator Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax(LineSpanDirectiveTriviaSyntaxWrapper wrapper) =>
            wrapper.wrappedInstance;

        /// <summary>
        /// Returns null rather than a default wrapper when IsInstance rejects the node. A null
        /// instance is passed to IsInstance without its own check, so CanWrap's answer for null
        /// decides the result.
        /// </summary>
        internal static LineSpanDirectiveTriviaSyntaxWrapper? FromOrDefault(Microsoft.CodeAnalysis.SyntaxNode instance) =>
            IsInstance(instance) ? new LineSpanDirectiveTriviaSyntaxWrapper((Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax)instance) : default(LineSpanDirectiveTriviaSyntaxWrapper?);

        /// <summary>
        /// As and To are read from the held node, which is known here only as
        /// DirectiveTriviaSyntax, so they act on that node rather than on this wrapper.
        /// </summary>
        public SyntaxNodeAs As => this.wrappedInstance.As;

        public SyntaxNodeTo To => this.wrappedInstance.To;

        /// <summary>
        /// Has three outcomes. A node that passes IsInstance is wrapped. Null gives a default
        /// wrapper. Anything else throws InvalidCastException naming the runtime type. The null
        /// test runs first, so IsInstance never receives null from this path.
        /// </summary>
        public static LineSpanDirectiveTriviaSyntaxWrapper From(Microsoft.CodeAnalysis.SyntaxNode instance) =>
            instance != null && IsInstance(instance) ? new LineSpanDirectiveTriviaSyntaxWrapper((Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax)instance) :
            instance == null ? default(LineSpanDirectiveTriviaSyntaxWrapper) : throw new System.InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.CSharp.Syntax.LineSpanDirectiveTriviaSyntax'");

        /// <summary>
        /// Hands WrappedType, this struct's own cache and the node to CanWrap. The cache is keyed
        /// by Type, so the result it stores for one node type serves every later node of that type.
        /// </summary>
        public static bool IsInstance(Microsoft.CodeAnalysis.SyntaxNode instance) =>
            WrappedType.CanWrap(CanWrapCache, instance);

        /// <summary>
        /// Widening is implicit and passes the held node to
        /// LineOrSpanDirectiveTriviaSyntaxWrapper.From. A default wrapper passes null.
        /// </summary>
        public static implicit operator LineOrSpanDirectiveTriviaSyntaxWrapper(LineSpanDirectiveTriviaSyntaxWrapper up) =>
            LineOrSpanDirectiveTriviaSyntaxWrapper.From(up.WrappedInstance);

        /// <summary>
        /// Narrowing is explicit because it runs this type's From. That throws InvalidCastException
        /// when the held node fails IsInstance, and gives a default wrapper when the node is null.
        /// </summary>
        public static explicit operator LineSpanDirectiveTriviaSyntaxWrapper(LineOrSpanDirectiveTriviaSyntaxWrapper down) =>
            From(down.WrappedInstance);
    }
}
