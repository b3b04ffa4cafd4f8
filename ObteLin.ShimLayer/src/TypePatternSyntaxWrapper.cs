using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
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
    public struct TypePatternSyntaxWrapper : IWrapper, IEquatable<TypePatternSyntaxWrapper>
    {
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.CSharp.Syntax.TypePatternSyntax");
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new();
        private static readonly Func<CSharpSyntaxNode, TypeSyntax> TypeAccessor = AccessorFactory.CreateProperty<Func<CSharpSyntaxNode, TypeSyntax>>(WrappedType, "Type");
        private static readonly Func<CSharpSyntaxNode, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<CSharpSyntaxNode, int, bool>>(WrappedType, "ContainsDirective", Array.Empty<Type>());
        private static readonly Func<CSharpSyntaxNode, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<CSharpSyntaxNode, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo", Array.Empty<Type>());
        private static readonly Func<CSharpSyntaxNode, TypeSyntax, TypePatternSyntaxWrapper> UpdateAccessor = AccessorFactory.CreateMethod<Func<CSharpSyntaxNode, TypeSyntax, TypePatternSyntaxWrapper>>(WrappedType, "Update", Array.Empty<Type>());
        private static readonly Func<CSharpSyntaxNode, TypeSyntax, TypePatternSyntaxWrapper> WithTypeAccessor = AccessorFactory.CreateMethod<Func<CSharpSyntaxNode, TypeSyntax, TypePatternSyntaxWrapper>>(WrappedType, "WithType", Array.Empty<Type>());
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
        {
            public static readonly Func<CSharpSyntaxNode, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<CSharpSyntaxNode, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", new [] { typeof(TNode), typeof(TArg) });
        }

        private readonly CSharpSyntaxNode wrappedInstance;

        private TypePatternSyntaxWrapper(CSharpSyntaxNode wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        public CSharpSyntaxNode WrappedInstance => wrappedInstance;

        object IWrapper.WrappedInstance => wrappedInstance;

        public override int GetHashCode() =>
            wrappedInstance?.GetHashCode() ?? 0;

        public override bool Equals(object obj) =>
            (obj is IWrapper wrapper && object.Equals(wrappedInstance, wrapper.WrappedInstance)) || object.Equals(wrappedInstance, obj);

        public bool Equals(TypePatternSyntaxWrapper other) =>
            object.Equals(wrappedInstance, other.wrappedInstance);

        public static bool operator ==(TypePatternSyntaxWrapper left, TypePatternSyntaxWrapper right) =>
            object.Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(TypePatternSyntaxWrapper left, TypePatternSyntaxWrapper right) =>
            !object.Equals(left.wrappedInstance, right.wrappedInstance);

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
        public TypeSyntax Type => TypeAccessor(wrappedInstance);

        public void Accept(CSharpSyntaxVisitor visitor) =>
            wrappedInstance.Accept(visitor);

        public TResult Accept<TResult>(CSharpSyntaxVisitor<TResult> visitor) =>
            wrappedInstance.Accept(visitor);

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

        [Obsolete("Syntax serialization support is no longer supported", true)]
        public void SerializeTo(Stream stream, CancellationToken cancellationToken) =>
            wrappedInstance.SerializeTo(stream, cancellationToken);

        public string ToFullString() =>
            wrappedInstance.ToFullString();

        public void WriteTo(TextWriter writer) =>
            wrappedInstance.WriteTo(writer);

        public bool ContainsDirective(int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);

        public TNode FirstAncestorOrSelf<TNode, TArg>(Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        public bool IsIncrementallyIdenticalTo(SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);

        public TypePatternSyntaxWrapper Update(TypeSyntax type) =>
            UpdateAccessor(wrappedInstance, type);

        public TypePatternSyntaxWrapper WithType(TypeSyntax type) =>
            WithTypeAccessor(wrappedInstance, type);

        public static explicit operator TypePatternSyntaxWrapper(SyntaxNode instance) =>
            From(instance);

        public static implicit operator CSharpSyntaxNode(TypePatternSyntaxWrapper wrapper) =>
            wrapper.wrappedInstance;

        internal static TypePatternSyntaxWrapper? FromOrDefault(SyntaxNode instance) =>
            IsInstance(instance) ? new TypePatternSyntaxWrapper((CSharpSyntaxNode)instance) : null;

        public SyntaxNodeAs As => wrappedInstance.As;

        public SyntaxNodeTo To => wrappedInstance.To;

        public static TypePatternSyntaxWrapper From(SyntaxNode instance)
        {
            if (instance is null)
            {
                return default;
            }
            if (IsInstance(instance))
            {
                return new TypePatternSyntaxWrapper((CSharpSyntaxNode)instance);
            }
            throw new InvalidCastException("Cannot cast '" + instance.GetType().FullName + "' to 'Microsoft.CodeAnalysis.CSharp.Syntax.TypePatternSyntax'");
        }

        public static bool IsInstance(SyntaxNode instance) =>
            ObteLin.ShimLayer.Extensions.TypeExtensions.CanWrap(WrappedType, CanWrapCache, instance);

        public static implicit operator PatternSyntaxWrapper(TypePatternSyntaxWrapper up) =>
            PatternSyntaxWrapper.From(up.WrappedInstance);

        public static explicit operator TypePatternSyntaxWrapper(PatternSyntaxWrapper down) =>
            From(down.WrappedInstance);

        public static implicit operator ExpressionOrPatternSyntaxWrapper(TypePatternSyntaxWrapper up) =>
            ExpressionOrPatternSyntaxWrapper.From(up.WrappedInstance);

        public static explicit operator TypePatternSyntaxWrapper(ExpressionOrPatternSyntaxWrapper down) =>
            From(down.WrappedInstance);
    }
}
