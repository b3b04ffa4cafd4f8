/*
 * Gives callers a typed view of a C# list-pattern syntax node while holding it only as a
 * CSharpSyntaxNode, since the list-pattern type itself is named only as a string here. The struct
 * stores one node reference. Members specific to list patterns run through static delegates that
 * AccessorFactory builds once from WrappedType and a member name. Members that every syntax node
 * has call the stored node directly. From, FromOrDefault and the cast operators create wrappers
 * after checking the node with IsInstance, and a default wrapper holds null. Equality and hashing
 * follow the stored node, so a wrapper equals another wrapper, or the bare node, around the same
 * instance.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using System.IO;
using System.Text;
using System.Threading;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.Text;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using SyntaxKindEnum = Microsoft.CodeAnalysis.CSharp.SyntaxKind;

namespace ObteLin.ShimLayer
{
    public partial struct ListPatternSyntaxWrapper : IWrapper, IEquatable<ListPatternSyntaxWrapper>
    {
        /// <summary>
        /// Reads CloseBracketToken through the cached property delegate and returns the Roslyn
        /// token unchanged; on a default wrapper the delegate is handed a null node.
        /// </summary>
        public Microsoft.CodeAnalysis.SyntaxToken CloseBracketToken => CloseBracketTokenAccessor.Invoke(wrappedInstance);

        /// <summary>
        /// Unlike the bracket tokens, the designation comes back as
        /// VariableDesignationSyntaxWrapper, because that wrapper is the result type declared by
        /// DesignationAccessor.
        /// </summary>
        public VariableDesignationSyntaxWrapper Designation => DesignationAccessor.Invoke(wrappedInstance);

        public Microsoft.CodeAnalysis.SyntaxToken OpenBracketToken => OpenBracketTokenAccessor.Invoke(wrappedInstance);

        /// <summary>
        /// Each element of the returned list is seen through PatternSyntaxWrapper rather than as a
        /// raw node, so nested patterns stay in wrapper form.
        /// </summary>
        public SeparatedSyntaxListWrapper<PatternSyntaxWrapper> Patterns => PatternsAccessor.Invoke(wrappedInstance);

        /// <summary>
        /// The params array goes to the delegate as it is; a call with no items passes an empty
        /// array. The result is a new wrapper, because syntax nodes are immutable and the stored
        /// node is not changed.
        /// </summary>
        public ListPatternSyntaxWrapper AddPatterns(params PatternSyntaxWrapper[] items) =>
            AddPatternsAccessor.Invoke(wrappedInstance, items);

        /// <summary>
        /// Takes a raw kind number rather than a SyntaxKind. Unlike the ContainsDirectives property
        /// further down, this goes through a looked-up delegate instead of a direct SyntaxNode
        /// call.
        /// </summary>
        public bool ContainsDirective(int rawKind) =>
            ContainsDirectiveAccessor.Invoke(wrappedInstance, rawKind);

        /// <summary>
        /// Reached through the nested FirstAncestorOrSelfAccessor_GenericStore so that each
        /// TNode/TArg pair gets its own delegate. The overload without an argument, further down,
        /// calls the node directly instead.
        /// </summary>
        public TNode FirstAncestorOrSelf<TNode, TArg>(Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
            where TNode : Microsoft.CodeAnalysis.SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor.Invoke(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        public bool IsIncrementallyIdenticalTo(Microsoft.CodeAnalysis.SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor.Invoke(wrappedInstance, other);

        /// <summary>
        /// Replaces all four children in one call, in the order open bracket, patterns, close
        /// bracket, designation, and returns the result already wrapped; the current wrapper keeps
        /// its old node.
        /// </summary>
        public ListPatternSyntaxWrapper Update(Microsoft.CodeAnalysis.SyntaxToken openBracketToken, SeparatedSyntaxListWrapper<PatternSyntaxWrapper> patterns, Microsoft.CodeAnalysis.SyntaxToken closeBracketToken, VariableDesignationSyntaxWrapper designation) =>
            UpdateAccessor.Invoke(wrappedInstance, openBracketToken, patterns, closeBracketToken, designation);

        /// <summary>
        /// Each With method returns a new wrapper around a changed copy of the node, leaving this
        /// wrapper and its node as they were, so the caller has to keep the returned value.
        /// </summary>
        public ListPatternSyntaxWrapper WithCloseBracketToken(Microsoft.CodeAnalysis.SyntaxToken closeBracketToken) =>
            WithCloseBracketTokenAccessor.Invoke(wrappedInstance, closeBracketToken);

        public ListPatternSyntaxWrapper WithDesignation(VariableDesignationSyntaxWrapper designation) =>
            WithDesignationAccessor.Invoke(wrappedInstance, designation);

        public ListPatternSyntaxWrapper WithOpenBracketToken(Microsoft.CodeAnalysis.SyntaxToken openBracketToken) =>
            WithOpenBracketTokenAccessor.Invoke(wrappedInstance, openBracketToken);

        public ListPatternSyntaxWrapper WithPatterns(SeparatedSyntaxListWrapper<PatternSyntaxWrapper> patterns) =>
            WithPatternsAccessor.Invoke(wrappedInstance, patterns);
    }

    public partial struct ListPatternSyntaxWrapper : ObteLin.ShimLayer.IWrapper, System.IEquatable<ListPatternSyntaxWrapper>
    {
        /// <summary>
        /// The only instance state. It is null in a default wrapper, which From returns for a null
        /// node, and the direct node members below dereference it without a null check.
        /// </summary>
        private readonly Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode wrappedInstance;

        /// <summary>
        /// Private, so wrappers around a node come only from From, FromOrDefault and the casts,
        /// each of which checks the node with IsInstance before this runs.
        /// </summary>
        private ListPatternSyntaxWrapper(Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }
        /// <summary>
        /// Hands out the stored node typed as CSharpSyntaxNode; list-pattern members stay reachable
        /// only through the wrapper's own members.
        /// </summary>
        public Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode WrappedInstance => this.wrappedInstance;
        /// <summary>
        /// The explicit IWrapper form returns the same reference as object; Equals(object) reads
        /// this member from the other side when it is any IWrapper.
        /// </summary>
        object ObteLin.ShimLayer.IWrapper.WrappedInstance => this.wrappedInstance;
        /// <summary>
        /// Uses the node's own hash, or 0 for a default wrapper. This keeps hashing in line with
        /// Equals: a wrapper and the bare node it holds give the same hash and compare equal.
        /// </summary>
        public override int GetHashCode() => this.wrappedInstance?.GetHashCode() ?? 0;
        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, this is true when obj is any IWrapper holding
        /// an equal instance, or when obj itself equals the node. A wrapper around node n thus
        /// equals any IWrapper around n and equals n itself. For a default wrapper, Equals(null) is
        /// true, since Object.Equals(null, null) is true.
        /// </summary>
        public override bool Equals(object obj) =>
            obj is ObteLin.ShimLayer.IWrapper wrapper && System.Object.Equals(this.wrappedInstance, wrapper.WrappedInstance)
            || System.Object.Equals(this.wrappedInstance, obj);
        /// <summary>
        /// The typed overload skips the IWrapper test; two default wrappers are equal because both
        /// hold null.
        /// </summary>
        public bool Equals(ListPatternSyntaxWrapper other) => System.Object.Equals(this.wrappedInstance, other.wrappedInstance);

        /// <summary>
        /// Both operators compare the stored nodes exactly as Equals(ListPatternSyntaxWrapper)
        /// does, so == and Equals agree in every case, two default wrappers included.
        /// </summary>
        public static bool operator ==(ListPatternSyntaxWrapper left, ListPatternSyntaxWrapper right) => System.Object.Equals(left.wrappedInstance, right.wrappedInstance);
        public static bool operator !=(ListPatternSyntaxWrapper left, ListPatternSyntaxWrapper right) => !System.Object.Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// These properties cast to SyntaxNode and read the member directly with no delegate, since
        /// every syntax node has them; on a default wrapper they throw NullReferenceException.
        /// </summary>
        public bool ContainsAnnotations => ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).ContainsAnnotations;

        public bool ContainsDiagnostics => ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).ContainsDiagnostics;

        public bool ContainsDirectives => ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).ContainsDirectives;

        public bool ContainsSkippedText => ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).ContainsSkippedText;

        /// <summary>
        /// FullSpan includes leading and trailing trivia and Span does not. For `[1, 2]` preceded
        /// by one space at position 10, FullSpan starts at 10 while Span and SpanStart start at 11.
        /// </summary>
        public Microsoft.CodeAnalysis.Text.TextSpan FullSpan => ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).FullSpan;

        public bool HasLeadingTrivia => ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).HasLeadingTrivia;

        public bool HasStructuredTrivia => ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).HasStructuredTrivia;

        public bool HasTrailingTrivia => ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).HasTrailingTrivia;

        public bool IsMissing => ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).IsMissing;

        public bool IsStructuredTrivia => ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).IsStructuredTrivia;

        /// <summary>
        /// Reports the language string of the stored node, which for C# syntax nodes is "C#".
        /// </summary>
        public string Language => ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).Language;

        /// <summary>
        /// Returns the raw parent node, not a wrapper, and null when the stored node is the root of
        /// its tree.
        /// </summary>
        public Microsoft.CodeAnalysis.SyntaxNode Parent => ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).Parent;

        public Microsoft.CodeAnalysis.SyntaxTrivia ParentTrivia => ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).ParentTrivia;

        /// <summary>
        /// Gives the node kind as a plain int; Kind() further down returns the same kind typed as
        /// the C# SyntaxKind.
        /// </summary>
        public int RawKind => ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).RawKind;

        public Microsoft.CodeAnalysis.Text.TextSpan Span => ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).Span;

        public int SpanStart => ((Microsoft.CodeAnalysis.SyntaxNode)wrappedInstance).SpanStart;

        /// <summary>
        /// The visitor and tree members from here on forward straight to the stored node with no
        /// delegate lookup, and they return raw Roslyn nodes, tokens and trivia rather than
        /// wrappers.
        /// </summary>
        public void Accept(Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor visitor) =>
            this.wrappedInstance.Accept(visitor);

        public TResult Accept<TResult>(Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor<TResult> visitor) =>
            this.wrappedInstance.Accept<TResult>(visitor);

        /// <summary>
        /// None of these forwarding signatures declares default values, so every flag, such as
        /// ascendOutOfTrivia, has to be passed explicitly.
        /// </summary>
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> Ancestors(bool ascendOutOfTrivia) =>
            this.wrappedInstance.Ancestors(ascendOutOfTrivia);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> AncestorsAndSelf(bool ascendOutOfTrivia) =>
            this.wrappedInstance.AncestorsAndSelf(ascendOutOfTrivia);

        /// <summary>
        /// Yields child nodes only. For `[1, _]`, ChildNodes gives the two patterns, while
        /// ChildNodesAndTokens below also gives `[`, the comma and `]` in source order.
        /// </summary>
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> ChildNodes() =>
            this.wrappedInstance.ChildNodes();

        public Microsoft.CodeAnalysis.ChildSyntaxList ChildNodesAndTokens() =>
            this.wrappedInstance.ChildNodesAndTokens();

        /// <summary>
        /// position is an absolute offset in the tree's text, not an offset relative to this node.
        /// </summary>
        public Microsoft.CodeAnalysis.SyntaxNodeOrToken ChildThatContainsPosition(int position) =>
            this.wrappedInstance.ChildThatContainsPosition(position);

        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.SyntaxToken> ChildTokens() =>
            this.wrappedInstance.ChildTokens();

        public bool Contains(Microsoft.CodeAnalysis.SyntaxNode node) =>
            this.wrappedInstance.Contains(node);

        /// <summary>
        /// Copies this node's annotations onto node and returns the annotated copy; node itself is
        /// unchanged, since syntax nodes are immutable, so the return value must be used.
        /// </summary>
        public T CopyAnnotationsTo<T>(T node)
            where T : Microsoft.CodeAnalysis.SyntaxNode =>
            this.wrappedInstance.CopyAnnotationsTo(node);

        /// <summary>
        /// The span overloads restrict the walk to that span. When descendIntoChildren returns
        /// false for a node, the walk does not go below it, and descendIntoTrivia decides whether
        /// structured trivia is entered.
        /// </summary>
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

        /// <summary>
        /// Like the other find members, position counts from the start of the whole tree's text,
        /// not from this node.
        /// </summary>
        public Microsoft.CodeAnalysis.SyntaxToken FindToken(int position, bool findInsideTrivia) =>
            this.wrappedInstance.FindToken(position, findInsideTrivia);

        public Microsoft.CodeAnalysis.SyntaxTrivia FindTrivia(int position, bool findInsideTrivia) =>
            this.wrappedInstance.FindTrivia(position, findInsideTrivia);

        public Microsoft.CodeAnalysis.SyntaxTrivia FindTrivia(int position, System.Func<Microsoft.CodeAnalysis.SyntaxTrivia, bool> stepInto) =>
            this.wrappedInstance.FindTrivia(position, stepInto);

        /// <summary>
        /// This overload calls the node directly, whereas the overload with an extra argument above
        /// goes through a delegate.
        /// </summary>
        public TNode FirstAncestorOrSelf<TNode>(System.Func<TNode, bool> predicate, bool ascendOutOfTrivia)
            where TNode : Microsoft.CodeAnalysis.SyntaxNode =>
            this.wrappedInstance.FirstAncestorOrSelf<TNode>(predicate, ascendOutOfTrivia);

        /// <summary>
        /// The annotation lookups forward to the stored node and search its subtree, returning raw
        /// nodes, tokens or trivia.
        /// </summary>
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

        /// <summary>
        /// Returns the parse diagnostics reported for this node's part of the tree, as Roslyn
        /// Diagnostic objects.
        /// </summary>
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.Diagnostic> GetDiagnostics() =>
            this.wrappedInstance.GetDiagnostics();

        public Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax GetFirstDirective(System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, bool> predicate) =>
            this.wrappedInstance.GetFirstDirective(predicate);

        /// <summary>
        /// All four flags are required here. With includeZeroWidth false, zero-width tokens the
        /// parser inserted, such as an absent close bracket, are passed over.
        /// </summary>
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
            this.wrappedInstance.GetReference();

        /// <summary>
        /// Both encoding and checksumAlgorithm go unchanged to the node's GetText and end up on the
        /// returned SourceText.
        /// </summary>
        public Microsoft.CodeAnalysis.Text.SourceText GetText(System.Text.Encoding encoding, Microsoft.CodeAnalysis.Text.SourceHashAlgorithm checksumAlgorithm) =>
            this.wrappedInstance.GetText(encoding, checksumAlgorithm);

        public Microsoft.CodeAnalysis.SyntaxTriviaList GetTrailingTrivia() =>
            this.wrappedInstance.GetTrailingTrivia();

        public bool HasAnnotation(Microsoft.CodeAnalysis.SyntaxAnnotation annotation) =>
            this.wrappedInstance.HasAnnotation(annotation);

        public bool HasAnnotations(System.Collections.Generic.IEnumerable<string> annotationKinds) =>
            this.wrappedInstance.HasAnnotations(annotationKinds);

        public bool HasAnnotations(string annotationKind) =>
            this.wrappedInstance.HasAnnotations(annotationKind);

        /// <summary>
        /// Compares syntax structure, whereas Equals above goes through Object.Equals on the stored
        /// node; two separately parsed `[1, 2]` patterns can be equivalent without being Equal.
        /// </summary>
        public bool IsEquivalentTo(Microsoft.CodeAnalysis.SyntaxNode other) =>
            this.wrappedInstance.IsEquivalentTo(other);

        public bool IsEquivalentTo(Microsoft.CodeAnalysis.SyntaxNode node, bool topLevel) =>
            this.wrappedInstance.IsEquivalentTo(node, topLevel);

        public bool IsPartOfStructuredTrivia() =>
            this.wrappedInstance.IsPartOfStructuredTrivia();

        /// <summary>
        /// Returns the typed C# SyntaxKind of the stored node, the counterpart of RawKind above.
        /// </summary>
        public Microsoft.CodeAnalysis.CSharp.SyntaxKind Kind() =>
            this.wrappedInstance.Kind();

        /// <summary>
        /// Marked obsolete with error set to true, so any call to it fails at compile time even
        /// though the body still forwards to the node.
        /// </summary>
        [System.Obsolete("Syntax serialization support is no longer supported", true)]
        public void SerializeTo(System.IO.Stream stream, System.Threading.CancellationToken cancellationToken) =>
            this.wrappedInstance.SerializeTo(stream, cancellationToken);

        /// <summary>
        /// Includes leading and trailing trivia, and WriteTo below writes that same full text to
        /// writer.
        /// </summary>
        public string ToFullString() =>
            this.wrappedInstance.ToFullString();

        public void WriteTo(System.IO.TextWriter writer) =>
            this.wrappedInstance.WriteTo(writer);
    }

    public partial struct ListPatternSyntaxWrapper // Conversions and casts
    {
        /// <summary>
        /// Both helpers are taken from the stored node; SyntaxNodeAs and SyntaxNodeTo define what
        /// they offer.
        /// </summary>
        public ObteLin.ShimLayer.SyntaxNodeAs As => this.wrappedInstance.As;
        public ObteLin.ShimLayer.SyntaxNodeTo To => this.wrappedInstance.To;

        /// <summary>
        /// Has three outcomes. A null instance gives a default wrapper instead of throwing. A node
        /// that passes IsInstance is cast and wrapped. Anything else throws InvalidCastException
        /// naming the runtime type, so an IdentifierNameSyntax gives "Cannot cast
        /// 'Microsoft.CodeAnalysis.CSharp.Syntax.IdentifierNameSyntax' to ...".
        /// </summary>
        public static ObteLin.ShimLayer.ListPatternSyntaxWrapper From(Microsoft.CodeAnalysis.SyntaxNode instance) =>
            instance != null
                ? IsInstance(instance)
                    ? new ObteLin.ShimLayer.ListPatternSyntaxWrapper((Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode)instance)
                    : throw new System.InvalidCastException("Cannot cast '" + instance.GetType().FullName + "' to 'Microsoft.CodeAnalysis.CSharp.Syntax.ListPatternSyntax'")
                : default(ObteLin.ShimLayer.ListPatternSyntaxWrapper);

        /// <summary>
        /// Returns null instead of throwing when IsInstance fails, so callers test HasValue. It has
        /// no null check of its own, so IsInstance alone decides a null instance. Being internal,
        /// outside code uses From or IsInstance.
        /// </summary>
        internal static ObteLin.ShimLayer.ListPatternSyntaxWrapper? FromOrDefault(Microsoft.CodeAnalysis.SyntaxNode instance) =>
            IsInstance(instance)
                ? new ObteLin.ShimLayer.ListPatternSyntaxWrapper((Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode)instance)
                : default(ObteLin.ShimLayer.ListPatternSyntaxWrapper?);

        /// <summary>
        /// Decides by passing the shared CanWrapCache and the node to CanWrap on WrappedType; the
        /// cache maps a Type to a bool.
        /// </summary>
        public static bool IsInstance(Microsoft.CodeAnalysis.SyntaxNode instance) =>
            WrappedType.CanWrap(CanWrapCache, instance);

        /// <summary>
        /// The upcast is implicit because every list pattern is also a pattern; the target wrapper
        /// is produced by its own From from the same node.
        /// </summary>
        public static implicit operator ObteLin.ShimLayer.PatternSyntaxWrapper(ObteLin.ShimLayer.ListPatternSyntaxWrapper up) =>
            ObteLin.ShimLayer.PatternSyntaxWrapper.From(up.WrappedInstance);

        /// <summary>
        /// The downcast is explicit because it goes through From, which throws InvalidCastException
        /// when the pattern is another kind, such as a constant pattern; a default source wrapper
        /// yields a default result.
        /// </summary>
        public static explicit operator ObteLin.ShimLayer.ListPatternSyntaxWrapper(ObteLin.ShimLayer.PatternSyntaxWrapper down) =>
            From(down.WrappedInstance);

        /// <summary>
        /// The same implicit upcast as above, to the wider ExpressionOrPatternSyntax wrapper.
        /// </summary>
        public static implicit operator ObteLin.ShimLayer.ExpressionOrPatternSyntaxWrapper(ObteLin.ShimLayer.ListPatternSyntaxWrapper up) =>
            ObteLin.ShimLayer.ExpressionOrPatternSyntaxWrapper.From(up.WrappedInstance);

        public static explicit operator ObteLin.ShimLayer.ListPatternSyntaxWrapper(ObteLin.ShimLayer.ExpressionOrPatternSyntaxWrapper down) =>
            From(down.WrappedInstance);

        /// <summary>
        /// Behaves exactly like From, including the default result for null and the exception for
        /// other node types.
        /// </summary>
        public static explicit operator ObteLin.ShimLayer.ListPatternSyntaxWrapper(Microsoft.CodeAnalysis.SyntaxNode instance) =>
            From(instance);

        /// <summary>
        /// Unwraps implicitly, so a wrapper can be passed where a CSharpSyntaxNode is expected; a
        /// default wrapper converts to null.
        /// </summary>
        public static implicit operator Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode(ObteLin.ShimLayer.ListPatternSyntaxWrapper wrapper) =>
            wrapper.wrappedInstance;
    }

    public partial struct ListPatternSyntaxWrapper // Helpers
    {
        /// <summary>
        /// Resolved once from the type's full name. Static initializers in this part run in textual
        /// order, so WrappedType is assigned before the accessor fields below read it; moving it
        /// after them would make them read it before it is assigned.
        /// </summary>
        static readonly System.Type WrappedType = ObteLin.ShimLayer.Common.TypeRegister.LatestType("Microsoft.CodeAnalysis.CSharp.Syntax.ListPatternSyntax", null);
        /// <summary>
        /// Shared by every IsInstance call; ConcurrentDictionary lets callers on several threads
        /// use it without extra locking.
        /// </summary>
        static readonly System.Collections.Concurrent.ConcurrentDictionary<System.Type, bool> CanWrapCache = new System.Collections.Concurrent.ConcurrentDictionary<System.Type, bool>();
        /// <summary>
        /// Each accessor is created once, at type initialization, from WrappedType and a member
        /// name string, and that string is the only link to the member, so it must match exactly.
        /// Properties use CreateProperty and methods use CreateMethod.
        /// </summary>
        static readonly System.Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, Microsoft.CodeAnalysis.SyntaxToken> CloseBracketTokenAccessor
            = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, Microsoft.CodeAnalysis.SyntaxToken>>(WrappedType, "CloseBracketToken");
        static readonly System.Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, ObteLin.ShimLayer.VariableDesignationSyntaxWrapper> DesignationAccessor
            = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, ObteLin.ShimLayer.VariableDesignationSyntaxWrapper>>(WrappedType, "Designation");
        static readonly System.Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, Microsoft.CodeAnalysis.SyntaxToken> OpenBracketTokenAccessor
            = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, Microsoft.CodeAnalysis.SyntaxToken>>(WrappedType, "OpenBracketToken");
        static readonly System.Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, ObteLin.ShimLayer.Common.SeparatedSyntaxListWrapper<ObteLin.ShimLayer.PatternSyntaxWrapper>> PatternsAccessor
            = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, ObteLin.ShimLayer.Common.SeparatedSyntaxListWrapper<ObteLin.ShimLayer.PatternSyntaxWrapper>>>(WrappedType, "Patterns");
        /// <summary>
        /// The trailing Type arguments are empty for every accessor except FirstAncestorOrSelf,
        /// which passes typeof(TNode) and typeof(TArg) for its generic parameters.
        /// </summary>
        static readonly System.Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, ObteLin.ShimLayer.PatternSyntaxWrapper[], ObteLin.ShimLayer.ListPatternSyntaxWrapper> AddPatternsAccessor
            = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, ObteLin.ShimLayer.PatternSyntaxWrapper[], ObteLin.ShimLayer.ListPatternSyntaxWrapper>>(WrappedType, "AddPatterns", System.Array.Empty<System.Type>());
        static readonly System.Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, int, bool> ContainsDirectiveAccessor
            = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, int, bool>>(WrappedType, "ContainsDirective", System.Array.Empty<System.Type>());
        /// <summary>
        /// A static field cannot depend on method type parameters, so this nested generic class
        /// holds one delegate per closed TNode/TArg pair. For example,
        /// FirstAncestorOrSelf&lt;BlockSyntax, int&gt; and FirstAncestorOrSelf&lt;BlockSyntax,
        /// string&gt; each build and keep their own delegate, created no later than first use.
        /// </summary>
        static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            public static readonly System.Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, System.Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor
                = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, System.Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }
        static readonly System.Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor
            = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo", System.Array.Empty<System.Type>());
        /// <summary>
        /// The delegate parameters follow the public Update method's order, with the node first,
        /// and the result type is the wrapper, so Update returns it without further conversion.
        /// </summary>
        static readonly System.Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, Microsoft.CodeAnalysis.SyntaxToken, ObteLin.ShimLayer.Common.SeparatedSyntaxListWrapper<ObteLin.ShimLayer.PatternSyntaxWrapper>, Microsoft.CodeAnalysis.SyntaxToken, ObteLin.ShimLayer.VariableDesignationSyntaxWrapper, ObteLin.ShimLayer.ListPatternSyntaxWrapper> UpdateAccessor
            = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, Microsoft.CodeAnalysis.SyntaxToken, ObteLin.ShimLayer.Common.SeparatedSyntaxListWrapper<ObteLin.ShimLayer.PatternSyntaxWrapper>, Microsoft.CodeAnalysis.SyntaxToken, ObteLin.ShimLayer.VariableDesignationSyntaxWrapper, ObteLin.ShimLayer.ListPatternSyntaxWrapper>>(WrappedType, "Update", System.Array.Empty<System.Type>());
        /// <summary>
        /// The four With accessors share one shape: the node plus one new child go in, and a
        /// wrapper around the returned node comes out.
        /// </summary>
        static readonly System.Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, Microsoft.CodeAnalysis.SyntaxToken, ObteLin.ShimLayer.ListPatternSyntaxWrapper> WithCloseBracketTokenAccessor
            = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, Microsoft.CodeAnalysis.SyntaxToken, ObteLin.ShimLayer.ListPatternSyntaxWrapper>>(WrappedType, "WithCloseBracketToken", System.Array.Empty<System.Type>());
        static readonly System.Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, ObteLin.ShimLayer.VariableDesignationSyntaxWrapper, ObteLin.ShimLayer.ListPatternSyntaxWrapper> WithDesignationAccessor
            = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, ObteLin.ShimLayer.VariableDesignationSyntaxWrapper, ObteLin.ShimLayer.ListPatternSyntaxWrapper>>(WrappedType, "WithDesignation", System.Array.Empty<System.Type>());
        static readonly System.Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, Microsoft.CodeAnalysis.SyntaxToken, ObteLin.ShimLayer.ListPatternSyntaxWrapper> WithOpenBracketTokenAccessor
            = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, Microsoft.CodeAnalysis.SyntaxToken, ObteLin.ShimLayer.ListPatternSyntaxWrapper>>(WrappedType, "WithOpenBracketToken", System.Array.Empty<System.Type>());
        static readonly System.Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, ObteLin.ShimLayer.Common.SeparatedSyntaxListWrapper<ObteLin.ShimLayer.PatternSyntaxWrapper>, ObteLin.ShimLayer.ListPatternSyntaxWrapper> WithPatternsAccessor
            = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.CSharpSyntaxNode, ObteLin.ShimLayer.Common.SeparatedSyntaxListWrapper<ObteLin.ShimLayer.PatternSyntaxWrapper>, ObteLin.ShimLayer.ListPatternSyntaxWrapper>>(WrappedType, "WithPatterns", System.Array.Empty<System.Type>());
    }
}
