/*
 * Gives version-tolerant access to a C# when-clause syntax node by holding it in a value-type
 * wrapper. Most members forward straight to the wrapped CSharpSyntaxNode. Members that need the
 * concrete clause type go through delegates built once by AccessorFactory, against the type that
 * TypeRegister resolves by its full name when the static fields first initialize. Wrappers come
 * from From, FromOrDefault or the explicit cast, and each of these asks IsInstance first. The
 * default value holds a null node, and equality and hashing depend only on the node held.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.IO;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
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
#pragma warning disable OMG001
    /// <summary>
    /// Being a readonly struct, copies are cheap and all refer to the same node.
    /// default(WhenClauseSyntaxWrapper) holds a null node, and From returns that value for null
    /// input.
    /// </summary>
    public readonly struct WhenClauseSyntaxWrapper : IWrapper, IEquatable<WhenClauseSyntaxWrapper>
    {
        /// <summary>
        /// This field is the only instance state, and every member reads it. It is set only through
        /// the private constructor, after IsInstance has accepted the node; in the default value it
        /// stays null.
        /// </summary>
        private readonly CSharpSyntaxNode wrappedInstance;

        /// <summary>
        /// The constructor is private and does no checking, so every wrapper outside the default
        /// value is built by From or FromOrDefault after IsInstance has approved the node.
        /// </summary>
        private WhenClauseSyntaxWrapper(CSharpSyntaxNode wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        /// <summary>
        /// Typed access to the node for callers that know this wrapper. The explicit IWrapper
        /// member returns the same reference as object, so code that handles any wrapper can
        /// compare or unwrap it without knowing the concrete type.
        /// </summary>
        public CSharpSyntaxNode WrappedInstance => this.wrappedInstance;
        object IWrapper.WrappedInstance => this.wrappedInstance;

        /// <summary>
        /// Hashes by the wrapped node, so a wrapper and the node it holds give the same hash code;
        /// a default wrapper hashes to 0.
        /// </summary>
        public override int GetHashCode() =>
            this.wrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// Accepts either another IWrapper, compared by its wrapped instance, or a bare object
        /// compared directly with the node. So wrapper.Equals(node) is true when node is the very
        /// instance held, and two different wrapper types holding the same node also compare equal.
        /// </summary>
        public override bool Equals(object obj) =>
            (obj is IWrapper wrapper && object.Equals(this.wrappedInstance, wrapper.WrappedInstance)) ||
            object.Equals(this.wrappedInstance, obj);

        /// <summary>
        /// Two default wrappers compare equal, because object.Equals(null, null) is true; otherwise
        /// this is the equality of the two wrapped nodes.
        /// </summary>
        public bool Equals(WhenClauseSyntaxWrapper other) =>
            object.Equals(this.wrappedInstance, other.wrappedInstance);

        /// <summary>
        /// Both operators use exactly the same object.Equals test as
        /// Equals(WhenClauseSyntaxWrapper), so == and Equals give the same answer for any pair of
        /// wrappers.
        /// </summary>
        public static bool operator ==(WhenClauseSyntaxWrapper left, WhenClauseSyntaxWrapper right) =>
            object.Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(WhenClauseSyntaxWrapper left, WhenClauseSyntaxWrapper right) =>
            !object.Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// The properties from here through SpanStart read straight from the wrapped node with no
        /// null check, so reading any of them on a default wrapper throws NullReferenceException.
        /// </summary>
        public bool ContainsAnnotations =>
             this.wrappedInstance.ContainsAnnotations;
        public bool ContainsDiagnostics =>
             this.wrappedInstance.ContainsDiagnostics;
        public bool ContainsDirectives =>
             this.wrappedInstance.ContainsDirectives;
        public bool ContainsSkippedText =>
             this.wrappedInstance.ContainsSkippedText;
        public Microsoft.CodeAnalysis.Text.TextSpan FullSpan =>
             this.wrappedInstance.FullSpan;
        public bool HasLeadingTrivia =>
             this.wrappedInstance.HasLeadingTrivia;
        public bool HasStructuredTrivia =>
             this.wrappedInstance.HasStructuredTrivia;
        public bool HasTrailingTrivia =>
             this.wrappedInstance.HasTrailingTrivia;
        public bool IsMissing =>
             this.wrappedInstance.IsMissing;
        public bool IsStructuredTrivia =>
             this.wrappedInstance.IsStructuredTrivia;
        public string Language =>
             this.wrappedInstance.Language;
        public Microsoft.CodeAnalysis.SyntaxNode Parent =>
             this.wrappedInstance.Parent;
        public Microsoft.CodeAnalysis.SyntaxTrivia ParentTrivia =>
             this.wrappedInstance.ParentTrivia;
        public int RawKind =>
             this.wrappedInstance.RawKind;
        public Microsoft.CodeAnalysis.Text.TextSpan Span =>
             this.wrappedInstance.Span;
        public int SpanStart =>
             this.wrappedInstance.SpanStart;


        /// <summary>
        /// This property must be non-null.
        /// </summary>
        public Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax Condition =>
            ConditionAccessor(this.wrappedInstance);


        /// <summary>SyntaxToken representing the "when" keyword.</summary>
        public Microsoft.CodeAnalysis.SyntaxToken WhenKeyword =>
            WhenKeywordAccessor(this.wrappedInstance);



        /// <summary>
        /// The methods from here through WriteTo pass their arguments unchanged to the wrapped
        /// node's own members and return its results as they are. Node results such as Parent or
        /// ancestors come back as plain SyntaxNode, not as wrappers.
        /// </summary>
        public void Accept(CSharpSyntaxVisitor visitor) =>
            this.wrappedInstance.Accept(visitor);

        public TResult Accept<TResult>(CSharpSyntaxVisitor<TResult> visitor) =>
            this.wrappedInstance.Accept<TResult>(visitor);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> Ancestors(bool ascendOutOfTrivia) =>
            this.wrappedInstance.Ancestors(ascendOutOfTrivia);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> AncestorsAndSelf(bool ascendOutOfTrivia) =>
            this.wrappedInstance.AncestorsAndSelf(ascendOutOfTrivia);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> ChildNodes() =>
            this.wrappedInstance.ChildNodes();

        public Microsoft.CodeAnalysis.ChildSyntaxList ChildNodesAndTokens() =>
            this.wrappedInstance.ChildNodesAndTokens();

        public Microsoft.CodeAnalysis.SyntaxNodeOrToken ChildThatContainsPosition(int position) =>
            this.wrappedInstance.ChildThatContainsPosition(position);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxToken> ChildTokens() =>
            this.wrappedInstance.ChildTokens();

        public bool Contains(Microsoft.CodeAnalysis.SyntaxNode node) =>
            this.wrappedInstance.Contains(node);

        public T CopyAnnotationsTo<T>(T node) where T : Microsoft.CodeAnalysis.SyntaxNode =>
            this.wrappedInstance.CopyAnnotationsTo<T>(node);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> DescendantNodes(Microsoft.CodeAnalysis.Text.TextSpan span, System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            this.wrappedInstance.DescendantNodes(span, descendIntoChildren, descendIntoTrivia);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> DescendantNodes(System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            this.wrappedInstance.DescendantNodes(descendIntoChildren, descendIntoTrivia);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> DescendantNodesAndSelf(Microsoft.CodeAnalysis.Text.TextSpan span, System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            this.wrappedInstance.DescendantNodesAndSelf(span, descendIntoChildren, descendIntoTrivia);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> DescendantNodesAndSelf(System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            this.wrappedInstance.DescendantNodesAndSelf(descendIntoChildren, descendIntoTrivia);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> DescendantNodesAndTokens(Microsoft.CodeAnalysis.Text.TextSpan span, System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            this.wrappedInstance.DescendantNodesAndTokens(span, descendIntoChildren, descendIntoTrivia);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> DescendantNodesAndTokens(System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            this.wrappedInstance.DescendantNodesAndTokens(descendIntoChildren, descendIntoTrivia);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> DescendantNodesAndTokensAndSelf(Microsoft.CodeAnalysis.Text.TextSpan span, System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            this.wrappedInstance.DescendantNodesAndTokensAndSelf(span, descendIntoChildren, descendIntoTrivia);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> DescendantNodesAndTokensAndSelf(System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            this.wrappedInstance.DescendantNodesAndTokensAndSelf(descendIntoChildren, descendIntoTrivia);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxToken> DescendantTokens(Microsoft.CodeAnalysis.Text.TextSpan span, System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            this.wrappedInstance.DescendantTokens(span, descendIntoChildren, descendIntoTrivia);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxToken> DescendantTokens(System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            this.wrappedInstance.DescendantTokens(descendIntoChildren, descendIntoTrivia);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxTrivia> DescendantTrivia(Microsoft.CodeAnalysis.Text.TextSpan span, System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            this.wrappedInstance.DescendantTrivia(span, descendIntoChildren, descendIntoTrivia);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxTrivia> DescendantTrivia(System.Func<Microsoft.CodeAnalysis.SyntaxNode, bool> descendIntoChildren, bool descendIntoTrivia) =>
            this.wrappedInstance.DescendantTrivia(descendIntoChildren, descendIntoTrivia);

        public Microsoft.CodeAnalysis.SyntaxNode FindNode(Microsoft.CodeAnalysis.Text.TextSpan span, bool findInsideTrivia, bool getInnermostNodeForTie) =>
            this.wrappedInstance.FindNode(span, findInsideTrivia, getInnermostNodeForTie);

        public Microsoft.CodeAnalysis.SyntaxToken FindToken(int position, bool findInsideTrivia) =>
            this.wrappedInstance.FindToken(position, findInsideTrivia);

        public Microsoft.CodeAnalysis.SyntaxTrivia FindTrivia(int position, bool findInsideTrivia) =>
            this.wrappedInstance.FindTrivia(position, findInsideTrivia);

        public Microsoft.CodeAnalysis.SyntaxTrivia FindTrivia(int position, System.Func<Microsoft.CodeAnalysis.SyntaxTrivia, bool> stepInto) =>
            this.wrappedInstance.FindTrivia(position, stepInto);

        public TNode FirstAncestorOrSelf<TNode>(System.Func<TNode, bool> predicate, bool ascendOutOfTrivia) where TNode : Microsoft.CodeAnalysis.SyntaxNode =>
            this.wrappedInstance.FirstAncestorOrSelf<TNode>(predicate, ascendOutOfTrivia);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> GetAnnotatedNodes(Microsoft.CodeAnalysis.SyntaxAnnotation syntaxAnnotation) =>
            this.wrappedInstance.GetAnnotatedNodes(syntaxAnnotation);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> GetAnnotatedNodes(string annotationKind) =>
            this.wrappedInstance.GetAnnotatedNodes(annotationKind);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> GetAnnotatedNodesAndTokens(Microsoft.CodeAnalysis.SyntaxAnnotation annotation) =>
            this.wrappedInstance.GetAnnotatedNodesAndTokens(annotation);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> GetAnnotatedNodesAndTokens(string annotationKind) =>
            this.wrappedInstance.GetAnnotatedNodesAndTokens(annotationKind);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> GetAnnotatedNodesAndTokens(params string[] annotationKinds) =>
            this.wrappedInstance.GetAnnotatedNodesAndTokens(annotationKinds);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxToken> GetAnnotatedTokens(Microsoft.CodeAnalysis.SyntaxAnnotation syntaxAnnotation) =>
            this.wrappedInstance.GetAnnotatedTokens(syntaxAnnotation);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxToken> GetAnnotatedTokens(string annotationKind) =>
            this.wrappedInstance.GetAnnotatedTokens(annotationKind);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxTrivia> GetAnnotatedTrivia(Microsoft.CodeAnalysis.SyntaxAnnotation annotation) =>
            this.wrappedInstance.GetAnnotatedTrivia(annotation);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxTrivia> GetAnnotatedTrivia(string annotationKind) =>
            this.wrappedInstance.GetAnnotatedTrivia(annotationKind);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxTrivia> GetAnnotatedTrivia(params string[] annotationKinds) =>
            this.wrappedInstance.GetAnnotatedTrivia(annotationKinds);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxAnnotation> GetAnnotations(System.Collections.Generic.IEnumerable<string> annotationKinds) =>
            this.wrappedInstance.GetAnnotations(annotationKinds);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxAnnotation> GetAnnotations(string annotationKind) =>
            this.wrappedInstance.GetAnnotations(annotationKind);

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

        public SyntaxTriviaList GetLeadingTrivia() =>
            this.wrappedInstance.GetLeadingTrivia();

        public Location GetLocation() =>
            this.wrappedInstance.GetLocation();

        public Microsoft.CodeAnalysis.SyntaxReference GetReference() =>
            this.wrappedInstance.GetReference();

        public Microsoft.CodeAnalysis.Text.SourceText GetText(System.Text.Encoding encoding, Microsoft.CodeAnalysis.Text.SourceHashAlgorithm checksumAlgorithm) =>
            this.wrappedInstance.GetText(encoding, checksumAlgorithm);

        public SyntaxTriviaList GetTrailingTrivia() =>
            this.wrappedInstance.GetTrailingTrivia();

        public bool HasAnnotation(Microsoft.CodeAnalysis.SyntaxAnnotation annotation) =>
            this.wrappedInstance.HasAnnotation(annotation);

        public bool HasAnnotations(System.Collections.Generic.IEnumerable<string> annotationKinds) =>
            this.wrappedInstance.HasAnnotations(annotationKinds);

        public bool HasAnnotations(string annotationKind) =>
            this.wrappedInstance.HasAnnotations(annotationKind);

        public bool IsEquivalentTo(Microsoft.CodeAnalysis.SyntaxNode other) =>
            this.wrappedInstance.IsEquivalentTo(other);

        public bool IsEquivalentTo(Microsoft.CodeAnalysis.SyntaxNode node, bool topLevel) =>
            this.wrappedInstance.IsEquivalentTo(node, topLevel);

        public bool IsPartOfStructuredTrivia() =>
            this.wrappedInstance.IsPartOfStructuredTrivia();

        public Microsoft.CodeAnalysis.CSharp.SyntaxKind Kind() =>
            this.wrappedInstance.Kind();

        /// <summary>
        /// Marked obsolete with the error flag set, so any C# call to this method is a compile
        /// error rather than a warning, and compiled C# callers cannot reach the forwarding body.
        /// </summary>
        [Obsolete("Syntax serialization support is no longer supported", true)]
        public void SerializeTo(System.IO.Stream stream, System.Threading.CancellationToken cancellationToken) =>
            this.wrappedInstance.SerializeTo(stream, cancellationToken);

        public string ToFullString() =>
            this.wrappedInstance.ToFullString();

        public void WriteTo(System.IO.TextWriter writer) =>
            this.wrappedInstance.WriteTo(writer);

        /// <summary>
        /// Handles three cases in order: null input returns the default wrapper instead of
        /// throwing; a node that IsInstance accepts is cast and wrapped; anything else throws
        /// InvalidCastException naming the node's runtime type.
        /// </summary>
        public static WhenClauseSyntaxWrapper From(Microsoft.CodeAnalysis.SyntaxNode instance)
        {
            if (instance is null)
            {
                return default(WhenClauseSyntaxWrapper);
            }

            // The cast below assumes that a node accepted by IsInstance is a CSharpSyntaxNode. If
            // that ever failed, the cast itself would throw InvalidCastException before any
            // wrapper was built.
            if (IsInstance(instance))
            {
                return new WhenClauseSyntaxWrapper((Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode)instance);
            }

            // The message uses the runtime type's full name, so a caller that passes the wrong
            // kind of node can see which type was rejected.
            throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.CSharp.Syntax.WhenClauseSyntax'");
        }

        /// <summary>
        /// Passes this wrapper's resolved type and its own cache to TypeExtensions.CanWrap. The
        /// answer therefore depends on the type that TypeRegister found, not on a compile-time type
        /// test against the clause class.
        /// </summary>
        public static bool IsInstance(Microsoft.CodeAnalysis.SyntaxNode instance) =>
            TypeExtensions.CanWrap(WrappedType, CanWrapCache, instance);

        /// <summary>
        /// Resolved once, when the struct's static fields initialize. C# runs static field
        /// initializers in textual order, so this field must stay above the accessor fields that
        /// pass it to AccessorFactory; moved below them, those fields would receive null.
        /// </summary>
        private static readonly System.Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.CSharp.Syntax.WhenClauseSyntax", null);
        /// <summary>
        /// Each wrapper type has its own cache, keyed by System.Type. Using a ConcurrentDictionary
        /// lets IsInstance be called from several threads at once without outside locking.
        /// </summary>
        private static readonly ConcurrentDictionary<System.Type, bool> CanWrapCache = new ConcurrentDictionary<System.Type, bool>();

        /// <summary>
        /// Condition and WhenKeyword are read through these delegates rather than through a typed
        /// property access. Each delegate is built once, against WrappedType, by property name, and
        /// every read of the public property invokes it on the wrapped node.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax> ConditionAccessor =
            AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax>>(WrappedType, "Condition");
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, Microsoft.CodeAnalysis.SyntaxToken> WhenKeywordAccessor =
            AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, Microsoft.CodeAnalysis.SyntaxToken>>(WrappedType, "WhenKeyword");
        /// <summary>
        /// Same pattern for methods: CreateMethod binds a delegate by method name on WrappedType,
        /// taking the node first and then the method's own arguments. The public member below
        /// supplies only wrappedInstance and the caller's value.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, int, bool> ContainsDirectiveAccessor =
            AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, int, bool>>(WrappedType, "ContainsDirective");
        public bool ContainsDirective(int rawKind) =>
            ContainsDirectiveAccessor(this.wrappedInstance, rawKind);

        /// <summary>
        /// Static fields of a generic class exist once for each closed type. So this nested class
        /// holds a separate delegate for every TNode and TArg pair, built the first time that pair
        /// is used. The type arguments are passed to CreateMethod so it can choose the matching
        /// generic method.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            public static readonly System.Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, System.Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor =
                AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, System.Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }

        /// <summary>
        /// Example: the first call to FirstAncestorOrSelf&lt;BlockSyntax, int&gt; initializes the
        /// store for that pair, and later calls with the same pair reuse its delegate. A call with
        /// &lt;BlockSyntax, string&gt; builds a second delegate of its own.
        /// </summary>
        public TNode FirstAncestorOrSelf<TNode, TArg>(
            System.Func<TNode, TArg, bool> predicate,
            TArg argument,
            bool ascendOutOfTrivia)
            where TNode : Microsoft.CodeAnalysis.SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(this.wrappedInstance, predicate, argument, ascendOutOfTrivia);

        /// <summary>
        /// Like the other name-bound members, this delegate is created while the struct's static
        /// fields initialize, so it uses the WrappedType that was resolved just above.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor =
            AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");
        public bool IsIncrementallyIdenticalTo(Microsoft.CodeAnalysis.SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(this.wrappedInstance, other);

        /// <summary>
        /// The delegate's declared return type is this wrapper, so Update and the With methods hand
        /// back a WhenClauseSyntaxWrapper rather than a bare node. Turning the new node into a
        /// wrapper is left to the delegate that AccessorFactory builds.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, ObteLin.ShimLayer.WhenClauseSyntaxWrapper> UpdateAccessor =
            AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, ObteLin.ShimLayer.WhenClauseSyntaxWrapper>>(WrappedType, "Update");
        /// <summary>
        /// Roslyn syntax nodes are immutable, so this yields a new node carrying the given keyword
        /// and condition. The current wrapper and the node it holds are left as they were.
        /// </summary>
        public ObteLin.ShimLayer.WhenClauseSyntaxWrapper Update(Microsoft.CodeAnalysis.SyntaxToken whenKeyword, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax condition) =>
            UpdateAccessor(this.wrappedInstance, whenKeyword, condition);

        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, ObteLin.ShimLayer.WhenClauseSyntaxWrapper> WithConditionAccessor =
            AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, ObteLin.ShimLayer.WhenClauseSyntaxWrapper>>(WrappedType, "WithCondition");
        /// <summary>
        /// Replaces only the condition, and WithWhenKeyword below replaces only the keyword. Each
        /// goes through its own delegate bound by name, and neither changes the wrapper it is
        /// called on.
        /// </summary>
        public ObteLin.ShimLayer.WhenClauseSyntaxWrapper WithCondition(Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax condition) =>
            WithConditionAccessor(this.wrappedInstance, condition);

        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, Microsoft.CodeAnalysis.SyntaxToken, ObteLin.ShimLayer.WhenClauseSyntaxWrapper> WithWhenKeywordAccessor =
            AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, Microsoft.CodeAnalysis.SyntaxToken, ObteLin.ShimLayer.WhenClauseSyntaxWrapper>>(WrappedType, "WithWhenKeyword");
        public ObteLin.ShimLayer.WhenClauseSyntaxWrapper WithWhenKeyword(Microsoft.CodeAnalysis.SyntaxToken whenKeyword) =>
            WithWhenKeywordAccessor(this.wrappedInstance, whenKeyword);

        /// <summary>
        /// The explicit cast runs From, so (WhenClauseSyntaxWrapper)node gives the default wrapper
        /// for null and throws InvalidCastException for a node that IsInstance rejects.
        /// </summary>
        public static explicit operator WhenClauseSyntaxWrapper(Microsoft.CodeAnalysis.SyntaxNode instance) =>
            From(instance);

        /// <summary>
        /// Unwrapping needs no check. A default wrapper converts to a null CSharpSyntaxNode, so
        /// callers that unwrap implicitly must handle null themselves.
        /// </summary>
        public static implicit operator Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode(WhenClauseSyntaxWrapper wrapper) =>
            wrapper.wrappedInstance;

        /// <summary>
        /// Unlike From, a rejected node gives a null Nullable instead of InvalidCastException, so
        /// internal callers test HasValue rather than catch. There is no separate null check here,
        /// so a null instance goes straight to IsInstance.
        /// </summary>
        internal static WhenClauseSyntaxWrapper? FromOrDefault(Microsoft.CodeAnalysis.SyntaxNode instance) =>
            IsInstance(instance)
                ? new WhenClauseSyntaxWrapper((Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode)instance)
                : default(WhenClauseSyntaxWrapper?);

        public SyntaxNodeAs As => this.wrappedInstance.As;

        public SyntaxNodeTo To => this.wrappedInstance.To;

    }
#pragma warning restore
}
