// Generated code. Do not modify.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Runtime.CompilerServices;
using System.Threading;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CodeActions;
using Microsoft.CodeAnalysis.CodeFixes;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using Microsoft.CodeAnalysis.Diagnostics;
using Microsoft.CodeAnalysis.Text;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;
using ObteLin.ShimLayer.Core.Syntax;

namespace ObteLin.ShimLayer
{
    /// <summary>
    /// Wraps a Roslyn DirectiveTriviaSyntax node whose runtime type matches the nullable-directive
    /// type that TypeRegister resolves by name, and exposes that node's members through one struct.
    /// Members declared on DirectiveTriviaSyntax or SyntaxNode are forwarded straight to the node,
    /// while members only the nullable directive has (its keyword, setting and target tokens,
    /// Update and the With methods) go through delegates that AccessorFactory builds once against
    /// the resolved type and stores in static fields. Wrappers are made by From, FromOrDefault or
    /// the explicit conversion, and each of these first checks the node with IsInstance. IsInstance
    /// passes a static ConcurrentDictionary keyed by Type to TypeExtensions.CanWrap. Equality and
    /// hashing look only at the wrapped node, so two wrappers around the same node are
    /// interchangeable.
    /// </summary>
    [CompilerGenerated]
    public struct NullableDirectiveTriviaSyntaxWrapper : IWrapper, IEquatable<NullableDirectiveTriviaSyntaxWrapper>
    {
        /// <summary>
        /// Static initializers run in textual order, so this field must stay above every accessor
        /// field; each of them reads WrappedType while it is being built. The nested generic store
        /// also reads it, but only on first use, after this struct's statics are set.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType(@"Microsoft.CodeAnalysis.CSharp.Syntax.NullableDirectiveTriviaSyntax", null);
        /// <summary>
        /// Static, so it is shared by every wrapper and every thread that calls IsInstance. A
        /// concurrent dictionary lets parallel callers read and add entries without extra locking.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();

        /// <summary>
        /// DirectiveTriviaSyntax has no NullableKeyword property, so the value is read through this
        /// delegate. The delegate is built for the member of that name on WrappedType and takes the
        /// base-typed node as its argument. SettingToken and TargetToken below are built the same
        /// way.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, SyntaxToken> NullableKeywordAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, SyntaxToken>>(WrappedType, "NullableKeyword");
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, SyntaxToken> SettingTokenAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, SyntaxToken>>(WrappedType, "SettingToken");
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, SyntaxToken> TargetTokenAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, SyntaxToken>>(WrappedType, "TargetToken");

        /// <summary>
        /// Method delegates take the node as their first argument, followed by the method's own
        /// parameters in order. This one passes ContainsDirective's int kind through unchanged.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, Int32, System.Boolean> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, Int32, System.Boolean>>(WrappedType, @"ContainsDirective");
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, Microsoft.CodeAnalysis.SyntaxNode, System.Boolean> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, Microsoft.CodeAnalysis.SyntaxNode, System.Boolean>>(WrappedType, @"IsIncrementallyIdenticalTo");
        /// <summary>
        /// The delegate's parameters follow Update's order exactly: hash, nullable keyword,
        /// setting, target, end-of-directive, isActive. Its declared return type is this wrapper,
        /// so Update hands back a wrapper and not a bare node.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, System.Boolean, NullableDirectiveTriviaSyntaxWrapper> UpdateAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, System.Boolean, NullableDirectiveTriviaSyntaxWrapper>>(WrappedType, @"Update");
        /// <summary>
        /// Each With delegate takes the node and one replacement value and returns a wrapper. The
        /// method name passed as the last argument selects which member on WrappedType it is built
        /// for.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, Microsoft.CodeAnalysis.SyntaxToken, NullableDirectiveTriviaSyntaxWrapper> WithEndOfDirectiveTokenAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, Microsoft.CodeAnalysis.SyntaxToken, NullableDirectiveTriviaSyntaxWrapper>>(WrappedType, @"WithEndOfDirectiveToken");
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, Microsoft.CodeAnalysis.SyntaxToken, NullableDirectiveTriviaSyntaxWrapper> WithHashTokenAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, Microsoft.CodeAnalysis.SyntaxToken, NullableDirectiveTriviaSyntaxWrapper>>(WrappedType, @"WithHashToken");
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, System.Boolean, NullableDirectiveTriviaSyntaxWrapper> WithIsActiveAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, System.Boolean, NullableDirectiveTriviaSyntaxWrapper>>(WrappedType, @"WithIsActive");
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, Microsoft.CodeAnalysis.SyntaxToken, NullableDirectiveTriviaSyntaxWrapper> WithNullableKeywordAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, Microsoft.CodeAnalysis.SyntaxToken, NullableDirectiveTriviaSyntaxWrapper>>(WrappedType, @"WithNullableKeyword");
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, Microsoft.CodeAnalysis.SyntaxToken, NullableDirectiveTriviaSyntaxWrapper> WithSettingTokenAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, Microsoft.CodeAnalysis.SyntaxToken, NullableDirectiveTriviaSyntaxWrapper>>(WrappedType, @"WithSettingToken");
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, Microsoft.CodeAnalysis.SyntaxToken, NullableDirectiveTriviaSyntaxWrapper> WithTargetTokenAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, Microsoft.CodeAnalysis.SyntaxToken, NullableDirectiveTriviaSyntaxWrapper>>(WrappedType, @"WithTargetToken");

        /// <summary>
        /// Typed view of the node, for callers that need the Roslyn object itself. It is null on a
        /// default wrapper, for example the one From returns for a null input.
        /// </summary>
        public Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax WrappedInstance => wrappedInstance;
        /// <summary>
        /// Untyped view required by IWrapper. Equals(object) reads it from the other side, so
        /// wrappers of different types can still be compared.
        /// </summary>
        object IWrapper.WrappedInstance => wrappedInstance;

        /// <summary>
        /// The only instance state the struct has. It is set once in the constructor, which the
        /// struct's own code calls only after IsInstance accepts the node.
        /// </summary>
        private readonly Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax wrappedInstance;

        /// <summary>
        /// Private, and it does no type check of its own. From and FromOrDefault call it only after
        /// IsInstance returns true, and that ordering is what keeps the node type consistent.
        /// </summary>
        private NullableDirectiveTriviaSyntaxWrapper(Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        /// <summary>
        /// A default wrapper hashes to 0. This matches Equals, where two null instances compare
        /// equal, so equal wrappers always produce equal hashes.
        /// </summary>
        public override int GetHashCode() =>
            this.wrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// The first test accepts any IWrapper, including a boxed wrapper of another type, and
        /// compares the nodes underneath. The second test lets a bare node compare equal to the
        /// wrapper holding it. A default wrapper equals any IWrapper whose instance is null,
        /// because object.Equals(null, null) is true.
        /// </summary>
        public override bool Equals(object obj) =>
            (obj is IWrapper wrapper && object.Equals(this.wrappedInstance, wrapper.WrappedInstance))
                || object.Equals(this.wrappedInstance, obj);

        /// <summary>
        /// Typed overload for IEquatable. It avoids boxing and gives the same result as
        /// Equals(object) for two wrappers of this type.
        /// </summary>
        public bool Equals(NullableDirectiveTriviaSyntaxWrapper other) =>
            object.Equals(this.wrappedInstance, other.wrappedInstance);

        /// <summary>
        /// Compares wrapped nodes with object.Equals, so it always agrees with Equals(other).
        /// </summary>
        public static bool operator ==(NullableDirectiveTriviaSyntaxWrapper left, NullableDirectiveTriviaSyntaxWrapper right) =>
            object.Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// Exact negation of ==, so the two operators can never both be true.
        /// </summary>
        public static bool operator !=(NullableDirectiveTriviaSyntaxWrapper left, NullableDirectiveTriviaSyntaxWrapper right) =>
            !object.Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// This property and the rest down to SpanStart read from the node through its base type
        /// without any delegate. On a default wrapper they dereference null and throw
        /// NullReferenceException.
        /// </summary>
        public Boolean ContainsAnnotations => this.wrappedInstance.ContainsAnnotations;

        public Boolean ContainsDiagnostics => this.wrappedInstance.ContainsDiagnostics;

        public Boolean ContainsDirectives => this.wrappedInstance.ContainsDirectives;

        public Boolean ContainsSkippedText => this.wrappedInstance.ContainsSkippedText;

        public Microsoft.CodeAnalysis.SyntaxToken DirectiveNameToken => this.wrappedInstance.DirectiveNameToken;

        public Microsoft.CodeAnalysis.SyntaxToken EndOfDirectiveToken => this.wrappedInstance.EndOfDirectiveToken;

        public Microsoft.CodeAnalysis.Text.TextSpan FullSpan => this.wrappedInstance.FullSpan;

        public Boolean HasLeadingTrivia => this.wrappedInstance.HasLeadingTrivia;

        public Boolean HasStructuredTrivia => this.wrappedInstance.HasStructuredTrivia;

        public Boolean HasTrailingTrivia => this.wrappedInstance.HasTrailingTrivia;

        public Microsoft.CodeAnalysis.SyntaxToken HashToken => this.wrappedInstance.HashToken;

        /// <summary>
        /// Reflects whether the directive sits in an active branch of conditional compilation.
        /// WithIsActive and Update can produce a copy with a different value.
        /// </summary>
        public Boolean IsActive => this.wrappedInstance.IsActive;

        public Boolean IsMissing => this.wrappedInstance.IsMissing;

        public Boolean IsStructuredTrivia => this.wrappedInstance.IsStructuredTrivia;

        public String Language => this.wrappedInstance.Language;

        public Microsoft.CodeAnalysis.SyntaxNode Parent => this.wrappedInstance.Parent;

        public Microsoft.CodeAnalysis.SyntaxTrivia ParentTrivia => this.wrappedInstance.ParentTrivia;

        /// <summary>
        /// The kind as a plain int. Kind() returns the same value typed as the C# SyntaxKind enum.
        /// </summary>
        public Int32 RawKind => this.wrappedInstance.RawKind;

        public Microsoft.CodeAnalysis.Text.TextSpan Span => this.wrappedInstance.Span;

        public Int32 SpanStart => this.wrappedInstance.SpanStart;

        /// <summary>
        /// Read through the accessor delegate because the base type has no such member. The
        /// delegate receives the node even on a default wrapper, and what it does with null depends
        /// on AccessorFactory.
        /// </summary>
        public SyntaxToken NullableKeyword => NullableKeywordAccessor(wrappedInstance);

        /// <summary>
        /// Same pattern as NullableKeyword, using the delegate built for SettingToken.
        /// </summary>
        public SyntaxToken SettingToken => SettingTokenAccessor(wrappedInstance);

        /// <summary>
        /// Same pattern again, using the delegate built for TargetToken.
        /// </summary>
        public SyntaxToken TargetToken => TargetTokenAccessor(wrappedInstance);

        /// <summary>
        /// This method and the forwarding methods down to WriteTo call the base-typed node directly
        /// and pass their arguments through unchanged. Any result is returned as Roslyn produces it
        /// and is not re-wrapped.
        /// </summary>
        public void Accept(Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor visitor) =>
            this.wrappedInstance.Accept(visitor);

        public TResult Accept<TResult>(Microsoft.CodeAnalysis.CSharp.CSharpSyntaxVisitor<TResult> visitor) =>
            this.wrappedInstance.Accept<TResult>(visitor);

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> Ancestors(Boolean ascendOutOfTrivia) =>
            this.wrappedInstance.Ancestors(ascendOutOfTrivia);

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> AncestorsAndSelf(Boolean ascendOutOfTrivia) =>
            this.wrappedInstance.AncestorsAndSelf(ascendOutOfTrivia);

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> ChildNodes() =>
            this.wrappedInstance.ChildNodes();

        public Microsoft.CodeAnalysis.ChildSyntaxList ChildNodesAndTokens() =>
            this.wrappedInstance.ChildNodesAndTokens();

        public Microsoft.CodeAnalysis.SyntaxNodeOrToken ChildThatContainsPosition(Int32 position) =>
            this.wrappedInstance.ChildThatContainsPosition(position);

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxToken> ChildTokens() =>
            this.wrappedInstance.ChildTokens();

        public Boolean Contains(Microsoft.CodeAnalysis.SyntaxNode node) =>
            this.wrappedInstance.Contains(node);

        /// <summary>
        /// Copies annotations from the wrapped node onto the given node and returns that node typed
        /// as T, so callers keep their own node type.
        /// </summary>
        public T CopyAnnotationsTo<T>(T node) where T : Microsoft.CodeAnalysis.SyntaxNode =>
            this.wrappedInstance.CopyAnnotationsTo<T>(node);

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> DescendantNodes(Microsoft.CodeAnalysis.Text.TextSpan span, Func<Microsoft.CodeAnalysis.SyntaxNode, Boolean> descendIntoChildren, Boolean descendIntoTrivia) =>
            this.wrappedInstance.DescendantNodes(span, descendIntoChildren, descendIntoTrivia);

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> DescendantNodes(Func<Microsoft.CodeAnalysis.SyntaxNode, Boolean> descendIntoChildren, Boolean descendIntoTrivia) =>
            this.wrappedInstance.DescendantNodes(descendIntoChildren, descendIntoTrivia);

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> DescendantNodesAndSelf(Microsoft.CodeAnalysis.Text.TextSpan span, Func<Microsoft.CodeAnalysis.SyntaxNode, Boolean> descendIntoChildren, Boolean descendIntoTrivia) =>
            this.wrappedInstance.DescendantNodesAndSelf(span, descendIntoChildren, descendIntoTrivia);

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> DescendantNodesAndSelf(Func<Microsoft.CodeAnalysis.SyntaxNode, Boolean> descendIntoChildren, Boolean descendIntoTrivia) =>
            this.wrappedInstance.DescendantNodesAndSelf(descendIntoChildren, descendIntoTrivia);

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> DescendantNodesAndTokens(Microsoft.CodeAnalysis.Text.TextSpan span, Func<Microsoft.CodeAnalysis.SyntaxNode, Boolean> descendIntoChildren, Boolean descendIntoTrivia) =>
            this.wrappedInstance.DescendantNodesAndTokens(span, descendIntoChildren, descendIntoTrivia);

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> DescendantNodesAndTokens(Func<Microsoft.CodeAnalysis.SyntaxNode, Boolean> descendIntoChildren, Boolean descendIntoTrivia) =>
            this.wrappedInstance.DescendantNodesAndTokens(descendIntoChildren, descendIntoTrivia);

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> DescendantNodesAndTokensAndSelf(Microsoft.CodeAnalysis.Text.TextSpan span, Func<Microsoft.CodeAnalysis.SyntaxNode, Boolean> descendIntoChildren, Boolean descendIntoTrivia) =>
            this.wrappedInstance.DescendantNodesAndTokensAndSelf(span, descendIntoChildren, descendIntoTrivia);

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> DescendantNodesAndTokensAndSelf(Func<Microsoft.CodeAnalysis.SyntaxNode, Boolean> descendIntoChildren, Boolean descendIntoTrivia) =>
            this.wrappedInstance.DescendantNodesAndTokensAndSelf(descendIntoChildren, descendIntoTrivia);

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxToken> DescendantTokens(Microsoft.CodeAnalysis.Text.TextSpan span, Func<Microsoft.CodeAnalysis.SyntaxNode, Boolean> descendIntoChildren, Boolean descendIntoTrivia) =>
            this.wrappedInstance.DescendantTokens(span, descendIntoChildren, descendIntoTrivia);

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxToken> DescendantTokens(Func<Microsoft.CodeAnalysis.SyntaxNode, Boolean> descendIntoChildren, Boolean descendIntoTrivia) =>
            this.wrappedInstance.DescendantTokens(descendIntoChildren, descendIntoTrivia);

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxTrivia> DescendantTrivia(Microsoft.CodeAnalysis.Text.TextSpan span, Func<Microsoft.CodeAnalysis.SyntaxNode, Boolean> descendIntoChildren, Boolean descendIntoTrivia) =>
            this.wrappedInstance.DescendantTrivia(span, descendIntoChildren, descendIntoTrivia);

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxTrivia> DescendantTrivia(Func<Microsoft.CodeAnalysis.SyntaxNode, Boolean> descendIntoChildren, Boolean descendIntoTrivia) =>
            this.wrappedInstance.DescendantTrivia(descendIntoChildren, descendIntoTrivia);

        public Microsoft.CodeAnalysis.SyntaxNode FindNode(Microsoft.CodeAnalysis.Text.TextSpan span, Boolean findInsideTrivia, Boolean getInnermostNodeForTie) =>
            this.wrappedInstance.FindNode(span, findInsideTrivia, getInnermostNodeForTie);

        public Microsoft.CodeAnalysis.SyntaxToken FindToken(Int32 position, Boolean findInsideTrivia) =>
            this.wrappedInstance.FindToken(position, findInsideTrivia);

        public Microsoft.CodeAnalysis.SyntaxTrivia FindTrivia(Int32 position, Boolean findInsideTrivia) =>
            this.wrappedInstance.FindTrivia(position, findInsideTrivia);

        public Microsoft.CodeAnalysis.SyntaxTrivia FindTrivia(Int32 position, Func<Microsoft.CodeAnalysis.SyntaxTrivia, Boolean> stepInto) =>
            this.wrappedInstance.FindTrivia(position, stepInto);

        public TNode FirstAncestorOrSelf<TNode>(Func<TNode, Boolean> predicate, Boolean ascendOutOfTrivia) where TNode : Microsoft.CodeAnalysis.SyntaxNode =>
            this.wrappedInstance.FirstAncestorOrSelf<TNode>(predicate, ascendOutOfTrivia);

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> GetAnnotatedNodes(Microsoft.CodeAnalysis.SyntaxAnnotation syntaxAnnotation) =>
            this.wrappedInstance.GetAnnotatedNodes(syntaxAnnotation);

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxNode> GetAnnotatedNodes(String annotationKind) =>
            this.wrappedInstance.GetAnnotatedNodes(annotationKind);

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> GetAnnotatedNodesAndTokens(Microsoft.CodeAnalysis.SyntaxAnnotation annotation) =>
            this.wrappedInstance.GetAnnotatedNodesAndTokens(annotation);

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> GetAnnotatedNodesAndTokens(String annotationKind) =>
            this.wrappedInstance.GetAnnotatedNodesAndTokens(annotationKind);

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxNodeOrToken> GetAnnotatedNodesAndTokens(params String[] annotationKinds) =>
            this.wrappedInstance.GetAnnotatedNodesAndTokens(annotationKinds);

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxToken> GetAnnotatedTokens(Microsoft.CodeAnalysis.SyntaxAnnotation syntaxAnnotation) =>
            this.wrappedInstance.GetAnnotatedTokens(syntaxAnnotation);

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxToken> GetAnnotatedTokens(String annotationKind) =>
            this.wrappedInstance.GetAnnotatedTokens(annotationKind);

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxTrivia> GetAnnotatedTrivia(Microsoft.CodeAnalysis.SyntaxAnnotation annotation) =>
            this.wrappedInstance.GetAnnotatedTrivia(annotation);

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxTrivia> GetAnnotatedTrivia(String annotationKind) =>
            this.wrappedInstance.GetAnnotatedTrivia(annotationKind);

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxTrivia> GetAnnotatedTrivia(params String[] annotationKinds) =>
            this.wrappedInstance.GetAnnotatedTrivia(annotationKinds);

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxAnnotation> GetAnnotations(IEnumerable<String> annotationKinds) =>
            this.wrappedInstance.GetAnnotations(annotationKinds);

        public IEnumerable<Microsoft.CodeAnalysis.SyntaxAnnotation> GetAnnotations(String annotationKind) =>
            this.wrappedInstance.GetAnnotations(annotationKind);

        public IEnumerable<Microsoft.CodeAnalysis.Diagnostic> GetDiagnostics() =>
            this.wrappedInstance.GetDiagnostics();

        /// <summary>
        /// Directive navigation returns plain DirectiveTriviaSyntax nodes. To work with one as a
        /// nullable directive, pass it to From or FromOrDefault.
        /// </summary>
        public Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax GetFirstDirective(Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, Boolean> predicate) =>
            this.wrappedInstance.GetFirstDirective(predicate);

        public Microsoft.CodeAnalysis.SyntaxToken GetFirstToken(Boolean includeZeroWidth, Boolean includeSkipped, Boolean includeDirectives, Boolean includeDocumentationComments) =>
            this.wrappedInstance.GetFirstToken(includeZeroWidth, includeSkipped, includeDirectives, includeDocumentationComments);

        public Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax GetLastDirective(Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, Boolean> predicate) =>
            this.wrappedInstance.GetLastDirective(predicate);

        public Microsoft.CodeAnalysis.SyntaxToken GetLastToken(Boolean includeZeroWidth, Boolean includeSkipped, Boolean includeDirectives, Boolean includeDocumentationComments) =>
            this.wrappedInstance.GetLastToken(includeZeroWidth, includeSkipped, includeDirectives, includeDocumentationComments);

        public Microsoft.CodeAnalysis.SyntaxTriviaList GetLeadingTrivia() =>
            this.wrappedInstance.GetLeadingTrivia();

        public Microsoft.CodeAnalysis.Location GetLocation() =>
            this.wrappedInstance.GetLocation();

        public Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax GetNextDirective(Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, Boolean> predicate) =>
            this.wrappedInstance.GetNextDirective(predicate);

        public Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax GetPreviousDirective(Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, Boolean> predicate) =>
            this.wrappedInstance.GetPreviousDirective(predicate);

        public Microsoft.CodeAnalysis.SyntaxReference GetReference() =>
            this.wrappedInstance.GetReference();

        /// <summary>
        /// Returns the Roslyn list as given, and no wrappers are built around its items.
        /// </summary>
        public List<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax> GetRelatedDirectives() =>
            this.wrappedInstance.GetRelatedDirectives();

        public Microsoft.CodeAnalysis.Text.SourceText GetText(Encoding encoding, Microsoft.CodeAnalysis.Text.SourceHashAlgorithm checksumAlgorithm) =>
            this.wrappedInstance.GetText(encoding, checksumAlgorithm);

        public Microsoft.CodeAnalysis.SyntaxTriviaList GetTrailingTrivia() =>
            this.wrappedInstance.GetTrailingTrivia();

        public Boolean HasAnnotation(Microsoft.CodeAnalysis.SyntaxAnnotation annotation) =>
            this.wrappedInstance.HasAnnotation(annotation);

        public Boolean HasAnnotations(IEnumerable<String> annotationKinds) =>
            this.wrappedInstance.HasAnnotations(annotationKinds);

        public Boolean HasAnnotations(String annotationKind) =>
            this.wrappedInstance.HasAnnotations(annotationKind);

        public Boolean IsEquivalentTo(Microsoft.CodeAnalysis.SyntaxNode other) =>
            this.wrappedInstance.IsEquivalentTo(other);

        public Boolean IsEquivalentTo(Microsoft.CodeAnalysis.SyntaxNode node, Boolean topLevel) =>
            this.wrappedInstance.IsEquivalentTo(node, topLevel);

        public Boolean IsPartOfStructuredTrivia() =>
            this.wrappedInstance.IsPartOfStructuredTrivia();

        public Microsoft.CodeAnalysis.CSharp.SyntaxKind Kind() =>
            this.wrappedInstance.Kind();

        /// <summary>
        /// Marked obsolete with error set to true, so any call site fails to compile. The body only
        /// forwards to the node.
        /// </summary>
        [Obsolete(@"Syntax serialization support is no longer supported", true)]
        public void SerializeTo(Stream stream, CancellationToken cancellationToken) =>
            this.wrappedInstance.SerializeTo(stream, cancellationToken);

        public String ToFullString() =>
            this.wrappedInstance.ToFullString();

        public void WriteTo(TextWriter writer) =>
            this.wrappedInstance.WriteTo(writer);

        /// <summary>
        /// Goes through a delegate instead of the base type. The rawKind argument is an int kind
        /// value, for example (int)SyntaxKind.IfDirectiveTrivia.
        /// </summary>
        public Boolean ContainsDirective(Int32 rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);

        /// <summary>
        /// A single static field cannot hold this delegate, because its type depends on TNode and
        /// TArg. The nested generic store holds one field for each closed pair instead. For
        /// example, calling this with ClassDeclarationSyntax and string builds that pair's delegate
        /// on first use and reuses it on every later call.
        /// </summary>
        public TNode FirstAncestorOrSelf<TNode, TArg>(Func<TNode, TArg, Boolean> predicate, TArg argument, Boolean ascendOutOfTrivia) where TNode : Microsoft.CodeAnalysis.SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        /// <summary>
        /// Passes the other node through unchanged to the delegate built for
        /// IsIncrementallyIdenticalTo.
        /// </summary>
        public Boolean IsIncrementallyIdenticalTo(Microsoft.CodeAnalysis.SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);

        /// <summary>
        /// Replaces all six parts in one call, in the same order as the delegate's parameters.
        /// Because Roslyn syntax nodes are immutable, this wrapper keeps its old node and the
        /// result is a separate wrapper.
        /// </summary>
        public NullableDirectiveTriviaSyntaxWrapper Update(Microsoft.CodeAnalysis.SyntaxToken hashToken, Microsoft.CodeAnalysis.SyntaxToken nullableKeyword, Microsoft.CodeAnalysis.SyntaxToken settingToken, Microsoft.CodeAnalysis.SyntaxToken targetToken, Microsoft.CodeAnalysis.SyntaxToken endOfDirectiveToken, Boolean isActive) =>
            UpdateAccessor(wrappedInstance, hashToken, nullableKeyword, settingToken, targetToken, endOfDirectiveToken, isActive);

        /// <summary>
        /// The With methods each replace one part and return a new wrapper, and the node held by
        /// this wrapper is left as it was. Chaining them, for example
        /// WithSettingToken(...).WithTargetToken(...), calls each delegate in turn on the previous
        /// result.
        /// </summary>
        public NullableDirectiveTriviaSyntaxWrapper WithEndOfDirectiveToken(Microsoft.CodeAnalysis.SyntaxToken endOfDirectiveToken) =>
            WithEndOfDirectiveTokenAccessor(wrappedInstance, endOfDirectiveToken);

        public NullableDirectiveTriviaSyntaxWrapper WithHashToken(Microsoft.CodeAnalysis.SyntaxToken hashToken) =>
            WithHashTokenAccessor(wrappedInstance, hashToken);

        /// <summary>
        /// Takes a bool rather than a token and only changes the active flag. The tokens carried
        /// over are whatever the delegate's target method keeps.
        /// </summary>
        public NullableDirectiveTriviaSyntaxWrapper WithIsActive(Boolean isActive) =>
            WithIsActiveAccessor(wrappedInstance, isActive);

        public NullableDirectiveTriviaSyntaxWrapper WithNullableKeyword(Microsoft.CodeAnalysis.SyntaxToken nullableKeyword) =>
            WithNullableKeywordAccessor(wrappedInstance, nullableKeyword);

        public NullableDirectiveTriviaSyntaxWrapper WithSettingToken(Microsoft.CodeAnalysis.SyntaxToken settingToken) =>
            WithSettingTokenAccessor(wrappedInstance, settingToken);

        public NullableDirectiveTriviaSyntaxWrapper WithTargetToken(Microsoft.CodeAnalysis.SyntaxToken targetToken) =>
            WithTargetTokenAccessor(wrappedInstance, targetToken);

        /// <summary>
        /// Explicit because the cast can fail. It runs From, so null becomes a default wrapper and
        /// a node of another type throws InvalidCastException.
        /// </summary>
        public static explicit operator NullableDirectiveTriviaSyntaxWrapper(Microsoft.CodeAnalysis.SyntaxNode instance) =>
            From(instance);

        /// <summary>
        /// Implicit because unwrapping cannot fail. A default wrapper converts to null.
        /// </summary>
        public static implicit operator Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax(NullableDirectiveTriviaSyntaxWrapper wrapper) =>
            wrapper.wrappedInstance;

        /// <summary>
        /// Returns null instead of throwing when IsInstance rejects the node, for callers that want
        /// to test a node and wrap it in one step. Unlike From, it has no separate null check; a
        /// null node goes straight to IsInstance.
        /// </summary>
        internal static NullableDirectiveTriviaSyntaxWrapper? FromOrDefault(Microsoft.CodeAnalysis.SyntaxNode instance) =>
            IsInstance(instance)
                ? new NullableDirectiveTriviaSyntaxWrapper((Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax)instance)
                : (NullableDirectiveTriviaSyntaxWrapper?)null;

        /// <summary>
        /// Read from the wrapped node as a SyntaxNodeAs value, with no delegate involved.
        /// </summary>
        public SyntaxNodeAs As => this.wrappedInstance.As;

        /// <summary>
        /// Read from the wrapped node as a SyntaxNodeTo value, the same way as As.
        /// </summary>
        public SyntaxNodeTo To => this.wrappedInstance.To;

        /// <summary>
        /// Handles three cases in order: null input, an accepted node, or anything else, which
        /// throws.
        /// </summary>
        public static NullableDirectiveTriviaSyntaxWrapper From(Microsoft.CodeAnalysis.SyntaxNode instance)
        {
            // Checked first so that GetType() in the exception message below is never called on
            // null. It also makes a null input yield a default wrapper instead of an exception.
            if (instance is null)
            {
                return default;
            }

            // The cast below only narrows the node to the base type. IsInstance has already
            // matched it against WrappedType.
            if (IsInstance(instance))
            {
                return new NullableDirectiveTriviaSyntaxWrapper((Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax)instance);
            }

            // The message names the node's actual runtime type. For example, passing an
            // if-directive node reports that node's full type name as the one that cannot be cast.
            throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.CSharp.Syntax.NullableDirectiveTriviaSyntax'");
        }

        /// <summary>
        /// The answer depends on WrappedType and the node's runtime type. The shared dictionary
        /// goes along with each call, so every caller in the process works with the same store.
        /// </summary>
        public static bool IsInstance(Microsoft.CodeAnalysis.SyntaxNode instance) =>
            TypeExtensions.CanWrap(WrappedType, CanWrapCache, instance);

        /// <summary>
        /// Static members of a generic class exist once per set of type arguments, so each TNode
        /// and TArg pair gets its own field, initialized the first time that pair is used.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            /// <summary>
            /// The type arguments are passed to CreateMethod along with the method name, so the
            /// delegate is built for FirstAncestorOrSelf as instantiated with this exact TNode and
            /// TArg.
            /// </summary>
            public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, Func<TNode, TArg, Boolean>, TArg, Boolean, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.DirectiveTriviaSyntax, Func<TNode, TArg, Boolean>, TArg, Boolean, TNode>>(WrappedType, @"FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }
    }
}
