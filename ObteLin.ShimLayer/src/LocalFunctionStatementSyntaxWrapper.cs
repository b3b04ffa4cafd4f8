/*
 * Wraps a StatementSyntax node that should be of the type named by the string
 * "Microsoft.CodeAnalysis.CSharp.Syntax.LocalFunctionStatementSyntax", and exposes that type's API
 * without referring to it at compile time. The type is looked up by that full name, and every
 * member that exists only on it is reached through a delegate built once, by name, in the static
 * initializers. Members shared by every SyntaxNode are forwarded directly to the stored node,
 * while the type-specific getters and the Add, With and Update calls go through those delegates.
 * The modifying calls return a new wrapper instead of changing this one. Wrappers are created only
 * through From, FromOrDefault or the explicit cast, which run IsInstance on a non-null node first.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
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
    /// A value type holding one reference, so copying it copies only the node reference;
    /// default(LocalFunctionStatementSyntaxWrapper) holds null and is what From returns for a null
    /// node.
    /// </summary>
    public struct LocalFunctionStatementSyntaxWrapper : IWrapper, IEquatable<LocalFunctionStatementSyntaxWrapper>
    {
        /// <summary>
        /// Resolved once per process when the static fields initialize; every accessor below, the
        /// generic store at the end and IsInstance are bound against this Type, so it must be
        /// assigned before any of them, which its place as the first static field ensures.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.CSharp.Syntax.LocalFunctionStatementSyntax");

        /// <summary>
        /// Thread-safe map from Type to bool that IsInstance hands to CanWrap together with
        /// WrappedType, so the check can reuse stored answers across calls and threads.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();
        /// <summary>
        /// Property getters of the wrapped type, compiled into delegates that take the node as a
        /// plain StatementSyntax; each wrapper property below just invokes one of these on
        /// wrappedInstance.
        /// </summary>
        private static readonly Func<StatementSyntax, SyntaxList<AttributeListSyntax>> AttributeListsAccessor = AccessorFactory.CreateProperty<Func<StatementSyntax, SyntaxList<AttributeListSyntax>>>(WrappedType, "AttributeLists");
        private static readonly Func<StatementSyntax, BlockSyntax> BodyAccessor = AccessorFactory.CreateProperty<Func<StatementSyntax, BlockSyntax>>(WrappedType, "Body");
        private static readonly Func<StatementSyntax, SyntaxList<TypeParameterConstraintClauseSyntax>> ConstraintClausesAccessor = AccessorFactory.CreateProperty<Func<StatementSyntax, SyntaxList<TypeParameterConstraintClauseSyntax>>>(WrappedType, "ConstraintClauses");
        private static readonly Func<StatementSyntax, ArrowExpressionClauseSyntax> ExpressionBodyAccessor = AccessorFactory.CreateProperty<Func<StatementSyntax, ArrowExpressionClauseSyntax>>(WrappedType, "ExpressionBody");
        private static readonly Func<StatementSyntax, SyntaxToken> IdentifierAccessor = AccessorFactory.CreateProperty<Func<StatementSyntax, SyntaxToken>>(WrappedType, "Identifier");
        private static readonly Func<StatementSyntax, SyntaxTokenList> ModifiersAccessor = AccessorFactory.CreateProperty<Func<StatementSyntax, SyntaxTokenList>>(WrappedType, "Modifiers");
        private static readonly Func<StatementSyntax, ParameterListSyntax> ParameterListAccessor = AccessorFactory.CreateProperty<Func<StatementSyntax, ParameterListSyntax>>(WrappedType, "ParameterList");
        private static readonly Func<StatementSyntax, TypeSyntax> ReturnTypeAccessor = AccessorFactory.CreateProperty<Func<StatementSyntax, TypeSyntax>>(WrappedType, "ReturnType");
        private static readonly Func<StatementSyntax, SyntaxToken> SemicolonTokenAccessor = AccessorFactory.CreateProperty<Func<StatementSyntax, SyntaxToken>>(WrappedType, "SemicolonToken");
        private static readonly Func<StatementSyntax, TypeParameterListSyntax> TypeParameterListAccessor = AccessorFactory.CreateProperty<Func<StatementSyntax, TypeParameterListSyntax>>(WrappedType, "TypeParameterList");
        /// <summary>
        /// Method accessors for the Add methods; their delegate type returns
        /// LocalFunctionStatementSyntaxWrapper directly, so the node produced by the underlying
        /// method comes back already wrapped.
        /// </summary>
        private static readonly Func<StatementSyntax, AttributeListSyntax[], LocalFunctionStatementSyntaxWrapper> AddAttributeListsAccessor = AccessorFactory.CreateMethod<Func<StatementSyntax, AttributeListSyntax[], LocalFunctionStatementSyntaxWrapper>>(WrappedType, "AddAttributeLists");
        private static readonly Func<StatementSyntax, AttributeListSyntax[], LocalFunctionStatementSyntaxWrapper> AddBodyAttributeListsAccessor = AccessorFactory.CreateMethod<Func<StatementSyntax, AttributeListSyntax[], LocalFunctionStatementSyntaxWrapper>>(WrappedType, "AddBodyAttributeLists");
        private static readonly Func<StatementSyntax, StatementSyntax[], LocalFunctionStatementSyntaxWrapper> AddBodyStatementsAccessor = AccessorFactory.CreateMethod<Func<StatementSyntax, StatementSyntax[], LocalFunctionStatementSyntaxWrapper>>(WrappedType, "AddBodyStatements");
        private static readonly Func<StatementSyntax, TypeParameterConstraintClauseSyntax[], LocalFunctionStatementSyntaxWrapper> AddConstraintClausesAccessor = AccessorFactory.CreateMethod<Func<StatementSyntax, TypeParameterConstraintClauseSyntax[], LocalFunctionStatementSyntaxWrapper>>(WrappedType, "AddConstraintClauses");
        private static readonly Func<StatementSyntax, SyntaxToken[], LocalFunctionStatementSyntaxWrapper> AddModifiersAccessor = AccessorFactory.CreateMethod<Func<StatementSyntax, SyntaxToken[], LocalFunctionStatementSyntaxWrapper>>(WrappedType, "AddModifiers");
        private static readonly Func<StatementSyntax, ParameterSyntax[], LocalFunctionStatementSyntaxWrapper> AddParameterListParametersAccessor = AccessorFactory.CreateMethod<Func<StatementSyntax, ParameterSyntax[], LocalFunctionStatementSyntaxWrapper>>(WrappedType, "AddParameterListParameters");
        private static readonly Func<StatementSyntax, TypeParameterSyntax[], LocalFunctionStatementSyntaxWrapper> AddTypeParameterListParametersAccessor = AccessorFactory.CreateMethod<Func<StatementSyntax, TypeParameterSyntax[], LocalFunctionStatementSyntaxWrapper>>(WrappedType, "AddTypeParameterListParameters");
        /// <summary>
        /// These two members exist on SyntaxNode in some Roslyn versions only, so they are bound by
        /// name here rather than being called directly like the other node-level members.
        /// </summary>
        private static readonly Func<StatementSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<StatementSyntax, int, bool>>(WrappedType, "ContainsDirective");
        private static readonly Func<StatementSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<StatementSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");
        /// <summary>
        /// Binds the Update overload that takes attribute lists first followed by the other nine
        /// parts, matching the ten-argument public Update below in the same order.
        /// </summary>
        private static readonly Func<StatementSyntax, SyntaxList<AttributeListSyntax>, SyntaxTokenList, TypeSyntax, SyntaxToken, TypeParameterListSyntax, ParameterListSyntax, SyntaxList<TypeParameterConstraintClauseSyntax>, BlockSyntax, ArrowExpressionClauseSyntax, SyntaxToken, LocalFunctionStatementSyntaxWrapper> UpdateAccessor = AccessorFactory.CreateMethod<Func<StatementSyntax, SyntaxList<AttributeListSyntax>, SyntaxTokenList, TypeSyntax, SyntaxToken, TypeParameterListSyntax, ParameterListSyntax, SyntaxList<TypeParameterConstraintClauseSyntax>, BlockSyntax, ArrowExpressionClauseSyntax, SyntaxToken, LocalFunctionStatementSyntaxWrapper>>(WrappedType, "Update");
        /// <summary>
        /// Binds the Update overload without attribute lists; the two delegates differ only in that
        /// leading SyntaxList&lt;AttributeListSyntax&gt; parameter, and their signatures tell the
        /// two same-named methods apart.
        /// </summary>
        private static readonly Func<StatementSyntax, SyntaxTokenList, TypeSyntax, SyntaxToken, TypeParameterListSyntax, ParameterListSyntax, SyntaxList<TypeParameterConstraintClauseSyntax>, BlockSyntax, ArrowExpressionClauseSyntax, SyntaxToken, LocalFunctionStatementSyntaxWrapper> UpdateAccessor_Overload2 = AccessorFactory.CreateMethod<Func<StatementSyntax, SyntaxTokenList, TypeSyntax, SyntaxToken, TypeParameterListSyntax, ParameterListSyntax, SyntaxList<TypeParameterConstraintClauseSyntax>, BlockSyntax, ArrowExpressionClauseSyntax, SyntaxToken, LocalFunctionStatementSyntaxWrapper>>(WrappedType, "Update");
        /// <summary>
        /// With accessors each replace one part of the node and return the rebuilt node as a new
        /// wrapper; Roslyn nodes are immutable, so the original wrappedInstance is left unchanged.
        /// </summary>
        private static readonly Func<StatementSyntax, SyntaxList<AttributeListSyntax>, LocalFunctionStatementSyntaxWrapper> WithAttributeListsAccessor = AccessorFactory.CreateMethod<Func<StatementSyntax, SyntaxList<AttributeListSyntax>, LocalFunctionStatementSyntaxWrapper>>(WrappedType, "WithAttributeLists");
        private static readonly Func<StatementSyntax, BlockSyntax, LocalFunctionStatementSyntaxWrapper> WithBodyAccessor = AccessorFactory.CreateMethod<Func<StatementSyntax, BlockSyntax, LocalFunctionStatementSyntaxWrapper>>(WrappedType, "WithBody");
        private static readonly Func<StatementSyntax, SyntaxList<TypeParameterConstraintClauseSyntax>, LocalFunctionStatementSyntaxWrapper> WithConstraintClausesAccessor = AccessorFactory.CreateMethod<Func<StatementSyntax, SyntaxList<TypeParameterConstraintClauseSyntax>, LocalFunctionStatementSyntaxWrapper>>(WrappedType, "WithConstraintClauses");
        private static readonly Func<StatementSyntax, ArrowExpressionClauseSyntax, LocalFunctionStatementSyntaxWrapper> WithExpressionBodyAccessor = AccessorFactory.CreateMethod<Func<StatementSyntax, ArrowExpressionClauseSyntax, LocalFunctionStatementSyntaxWrapper>>(WrappedType, "WithExpressionBody");
        private static readonly Func<StatementSyntax, SyntaxToken, LocalFunctionStatementSyntaxWrapper> WithIdentifierAccessor = AccessorFactory.CreateMethod<Func<StatementSyntax, SyntaxToken, LocalFunctionStatementSyntaxWrapper>>(WrappedType, "WithIdentifier");
        private static readonly Func<StatementSyntax, SyntaxTokenList, LocalFunctionStatementSyntaxWrapper> WithModifiersAccessor = AccessorFactory.CreateMethod<Func<StatementSyntax, SyntaxTokenList, LocalFunctionStatementSyntaxWrapper>>(WrappedType, "WithModifiers");
        private static readonly Func<StatementSyntax, ParameterListSyntax, LocalFunctionStatementSyntaxWrapper> WithParameterListAccessor = AccessorFactory.CreateMethod<Func<StatementSyntax, ParameterListSyntax, LocalFunctionStatementSyntaxWrapper>>(WrappedType, "WithParameterList");
        private static readonly Func<StatementSyntax, TypeSyntax, LocalFunctionStatementSyntaxWrapper> WithReturnTypeAccessor = AccessorFactory.CreateMethod<Func<StatementSyntax, TypeSyntax, LocalFunctionStatementSyntaxWrapper>>(WrappedType, "WithReturnType");
        private static readonly Func<StatementSyntax, SyntaxToken, LocalFunctionStatementSyntaxWrapper> WithSemicolonTokenAccessor = AccessorFactory.CreateMethod<Func<StatementSyntax, SyntaxToken, LocalFunctionStatementSyntaxWrapper>>(WrappedType, "WithSemicolonToken");
        private static readonly Func<StatementSyntax, TypeParameterListSyntax, LocalFunctionStatementSyntaxWrapper> WithTypeParameterListAccessor = AccessorFactory.CreateMethod<Func<StatementSyntax, TypeParameterListSyntax, LocalFunctionStatementSyntaxWrapper>>(WrappedType, "WithTypeParameterList");

        /// <summary>
        /// The wrapped node; null only in a default wrapper. Every forwarding member dereferences
        /// it, so on a default wrapper they throw NullReferenceException, while GetHashCode, Equals
        /// and the operators tolerate null.
        /// </summary>
        private readonly StatementSyntax wrappedInstance;

        /// <summary>
        /// Private so that a wrapper can only come from From or FromOrDefault, which vet the node
        /// with IsInstance before storing it.
        /// </summary>
        private LocalFunctionStatementSyntaxWrapper(StatementSyntax wrappedInstance) =>
            this.wrappedInstance = wrappedInstance;

        public StatementSyntax WrappedInstance => wrappedInstance;
        /// <summary>
        /// Explicit implementation for IWrapper, returning the same node typed as object;
        /// Equals(object) reads this member from any other wrapper it is compared with.
        /// </summary>
        object IWrapper.WrappedInstance => wrappedInstance;

        /// <summary>
        /// Hashes the wrapped node, so a wrapper and its node fall into the same hash bucket; a
        /// default wrapper hashes to 0.
        /// </summary>
        public override int GetHashCode() =>
            wrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// Treats obj as equal when it is any IWrapper around the same node, or when obj is the
        /// bare node itself; for example, wrapper.Equals(wrapper.WrappedInstance) is true. Both
        /// comparisons use the static object.Equals, so two nulls count as equal.
        /// </summary>
        public override bool Equals(object obj) =>
            (obj is IWrapper wrapper && Equals(wrappedInstance, wrapper.WrappedInstance)) || Equals(wrappedInstance, obj);

        /// <summary>
        /// Typed comparison without boxing; two default wrappers are equal because
        /// object.Equals(null, null) is true.
        /// </summary>
        public bool Equals(LocalFunctionStatementSyntaxWrapper other) =>
            Equals(wrappedInstance, other.wrappedInstance);

        /// <summary>
        /// Same rule as the typed Equals: equality is decided by the wrapped nodes, not by the
        /// wrapper values.
        /// </summary>
        public static bool operator ==(LocalFunctionStatementSyntaxWrapper left, LocalFunctionStatementSyntaxWrapper right) =>
            Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(LocalFunctionStatementSyntaxWrapper left, LocalFunctionStatementSyntaxWrapper right) =>
            !Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// From here on, members of SyntaxNode that exist in the referenced Roslyn version are
        /// called directly on wrappedInstance, with no reflection.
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

        /// <summary>
        /// The parent of the wrapped node, returned as a plain SyntaxNode and not wrapped.
        /// </summary>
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
        /// Members specific to the wrapped type start here; each call runs a delegate built from
        /// WrappedType, so they depend on the named type having a property with that exact name and
        /// return type.
        /// </summary>
        public SyntaxList<AttributeListSyntax> AttributeLists =>
            AttributeListsAccessor(wrappedInstance);

        /// <summary>
        /// For a local function, the block body and the expression body are alternatives, so either
        /// of these two getters can return null; the other parts are read separately.
        /// </summary>
        public BlockSyntax Body =>
            BodyAccessor(wrappedInstance);

        public SyntaxList<TypeParameterConstraintClauseSyntax> ConstraintClauses =>
            ConstraintClausesAccessor(wrappedInstance);

        public ArrowExpressionClauseSyntax ExpressionBody =>
            ExpressionBodyAccessor(wrappedInstance);

        public SyntaxToken Identifier =>
            IdentifierAccessor(wrappedInstance);

        public SyntaxTokenList Modifiers =>
            ModifiersAccessor(wrappedInstance);

        public ParameterListSyntax ParameterList =>
            ParameterListAccessor(wrappedInstance);

        public TypeSyntax ReturnType =>
            ReturnTypeAccessor(wrappedInstance);

        /// <summary>
        /// The token that ends the statement; read through its own accessor, like Identifier,
        /// because both are members of the wrapped type rather than of SyntaxNode.
        /// </summary>
        public SyntaxToken SemicolonToken =>
            SemicolonTokenAccessor(wrappedInstance);

        public TypeParameterListSyntax TypeParameterList =>
            TypeParameterListAccessor(wrappedInstance);

        /// <summary>
        /// Visitor dispatch is forwarded, so a CSharpSyntaxVisitor reaches its method for the real
        /// node type, not anything for the wrapper.
        /// </summary>
        public void Accept(CSharpSyntaxVisitor visitor) =>
            wrappedInstance.Accept(visitor);

        public TResult Accept<TResult>(CSharpSyntaxVisitor<TResult> visitor) =>
            wrappedInstance.Accept(visitor);

        /// <summary>
        /// The navigation members below return plain Roslyn nodes, tokens and trivia from the
        /// wrapped node's tree; none of their results are wrapped.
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

        /// <summary>
        /// Copies the annotations of the wrapped node onto the given node and returns what Roslyn
        /// returns, typed as the caller's T.
        /// </summary>
        public T CopyAnnotationsTo<T>(T node) where T : SyntaxNode =>
            wrappedInstance.CopyAnnotationsTo(node);

        /// <summary>
        /// Overloads with a TextSpan limit the walk to nodes that intersect that span; the
        /// descendIntoChildren callback decides which subtrees are entered and descendIntoTrivia
        /// whether structured trivia is searched.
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

        /// <summary>
        /// Positions and spans here are absolute offsets into the whole syntax tree, the same
        /// coordinates used by Span, FullSpan and SpanStart above.
        /// </summary>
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

        /// <summary>
        /// The params overloads accept any number of annotation kinds, matching the Roslyn methods
        /// they forward to.
        /// </summary>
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

        /// <summary>
        /// Diagnostics attached to the wrapped node and its subtree, as reported by Roslyn.
        /// </summary>
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.Diagnostic> GetDiagnostics() =>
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

        /// <summary>
        /// Builds a SourceText from the node's full text, including trivia, using the given
        /// encoding and checksum algorithm.
        /// </summary>
        public SourceText GetText(System.Text.Encoding encoding, SourceHashAlgorithm checksumAlgorithm) =>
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

        /// <summary>
        /// The C# SyntaxKind obtained from the node's RawKind through the CSharp extension method.
        /// </summary>
        public SyntaxKind Kind() =>
            wrappedInstance.Kind();

        /// <summary>
        /// Marked obsolete with error set to true, so any call to this member fails to compile; it
        /// stays only to mirror the node's API.
        /// </summary>
        [Obsolete("Syntax serialization support is no longer supported", true)]
        public void SerializeTo(Stream stream, CancellationToken cancellationToken = default) =>
            wrappedInstance.SerializeTo(stream, cancellationToken);

        /// <summary>
        /// ToFullString includes leading and trailing trivia, whereas the node's ToString leaves
        /// them out.
        /// </summary>
        public string ToFullString() =>
            wrappedInstance.ToFullString();

        public void WriteTo(System.IO.TextWriter writer) =>
            wrappedInstance.WriteTo(writer);

        /// <summary>
        /// Returns a new wrapper whose node has the given attribute lists appended; the current
        /// wrapper and its node are left as they are.
        /// </summary>
        public LocalFunctionStatementSyntaxWrapper AddAttributeLists(params AttributeListSyntax[] items) =>
            AddAttributeListsAccessor(wrappedInstance, items);

        /// <summary>
        /// The AddBody methods act on the block body rather than on the local function itself,
        /// adding attribute lists to the block or statements to its list.
        /// </summary>
        public LocalFunctionStatementSyntaxWrapper AddBodyAttributeLists(params AttributeListSyntax[] items) =>
            AddBodyAttributeListsAccessor(wrappedInstance, items);

        public LocalFunctionStatementSyntaxWrapper AddBodyStatements(params StatementSyntax[] items) =>
            AddBodyStatementsAccessor(wrappedInstance, items);

        public LocalFunctionStatementSyntaxWrapper AddConstraintClauses(params TypeParameterConstraintClauseSyntax[] items) =>
            AddConstraintClausesAccessor(wrappedInstance, items);

        /// <summary>
        /// Appends modifier tokens to the node's existing Modifiers list and returns the rebuilt
        /// node as a new wrapper.
        /// </summary>
        public LocalFunctionStatementSyntaxWrapper AddModifiers(params SyntaxToken[] items) =>
            AddModifiersAccessor(wrappedInstance, items);

        public LocalFunctionStatementSyntaxWrapper AddParameterListParameters(params ParameterSyntax[] items) =>
            AddParameterListParametersAccessor(wrappedInstance, items);

        public LocalFunctionStatementSyntaxWrapper AddTypeParameterListParameters(params TypeParameterSyntax[] items) =>
            AddTypeParameterListParametersAccessor(wrappedInstance, items);

        /// <summary>
        /// Reports whether the subtree contains a directive whose RawKind equals the given value;
        /// it goes through a delegate because the method is bound by name.
        /// </summary>
        public bool ContainsDirective(int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);

        /// <summary>
        /// The predicate receives each candidate node along with argument, so callers can pass
        /// state without a capturing lambda; the delegate comes from a store that is specific to
        /// this TNode and TArg pair.
        /// </summary>
        public TNode FirstAncestorOrSelf<TNode, TArg>(Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

        /// <summary>
        /// Forwarded by name to the node's IsIncrementallyIdenticalTo, with other passed through
        /// unchanged.
        /// </summary>
        public bool IsIncrementallyIdenticalTo(SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);

        /// <summary>
        /// Rebuilds the node from all ten parts at once; pass the current values, such as
        /// AttributeLists or Body, for the parts that should stay the same.
        /// </summary>
        public LocalFunctionStatementSyntaxWrapper Update(SyntaxList<AttributeListSyntax> attributeLists, SyntaxTokenList modifiers, TypeSyntax returnType, SyntaxToken identifier, TypeParameterListSyntax typeParameterList, ParameterListSyntax parameterList, SyntaxList<TypeParameterConstraintClauseSyntax> constraintClauses, BlockSyntax body, ArrowExpressionClauseSyntax expressionBody, SyntaxToken semicolonToken) =>
            UpdateAccessor(wrappedInstance, attributeLists, modifiers, returnType, identifier, typeParameterList, parameterList, constraintClauses, body, expressionBody, semicolonToken);

        /// <summary>
        /// Same as the other Update but without attribute lists; it reaches a different underlying
        /// overload, so the attribute lists are not passed through this wrapper.
        /// </summary>
        public LocalFunctionStatementSyntaxWrapper Update(SyntaxTokenList modifiers, TypeSyntax returnType, SyntaxToken identifier, TypeParameterListSyntax typeParameterList, ParameterListSyntax parameterList, SyntaxList<TypeParameterConstraintClauseSyntax> constraintClauses, BlockSyntax body, ArrowExpressionClauseSyntax expressionBody, SyntaxToken semicolonToken) =>
            UpdateAccessor_Overload2(wrappedInstance, modifiers, returnType, identifier, typeParameterList, parameterList, constraintClauses, body, expressionBody, semicolonToken);

        /// <summary>
        /// Each With method returns a new wrapper with one part replaced, so chained calls such as
        /// WithBody(b).WithExpressionBody(null) work on successive new nodes.
        /// </summary>
        public LocalFunctionStatementSyntaxWrapper WithAttributeLists(SyntaxList<AttributeListSyntax> attributeLists) =>
            WithAttributeListsAccessor(wrappedInstance, attributeLists);

        public LocalFunctionStatementSyntaxWrapper WithBody(BlockSyntax body) =>
            WithBodyAccessor(wrappedInstance, body);

        public LocalFunctionStatementSyntaxWrapper WithConstraintClauses(SyntaxList<TypeParameterConstraintClauseSyntax> constraintClauses) =>
            WithConstraintClausesAccessor(wrappedInstance, constraintClauses);

        public LocalFunctionStatementSyntaxWrapper WithExpressionBody(ArrowExpressionClauseSyntax expressionBody) =>
            WithExpressionBodyAccessor(wrappedInstance, expressionBody);

        public LocalFunctionStatementSyntaxWrapper WithIdentifier(SyntaxToken identifier) =>
            WithIdentifierAccessor(wrappedInstance, identifier);

        public LocalFunctionStatementSyntaxWrapper WithModifiers(SyntaxTokenList modifiers) =>
            WithModifiersAccessor(wrappedInstance, modifiers);

        public LocalFunctionStatementSyntaxWrapper WithParameterList(ParameterListSyntax parameterList) =>
            WithParameterListAccessor(wrappedInstance, parameterList);

        public LocalFunctionStatementSyntaxWrapper WithReturnType(TypeSyntax returnType) =>
            WithReturnTypeAccessor(wrappedInstance, returnType);

        public LocalFunctionStatementSyntaxWrapper WithSemicolonToken(SyntaxToken semicolonToken) =>
            WithSemicolonTokenAccessor(wrappedInstance, semicolonToken);

        public LocalFunctionStatementSyntaxWrapper WithTypeParameterList(TypeParameterListSyntax typeParameterList) =>
            WithTypeParameterListAccessor(wrappedInstance, typeParameterList);

        /// <summary>
        /// Explicit because it can fail: a null node yields a default wrapper and a node that fails
        /// IsInstance throws InvalidCastException, both through From.
        /// </summary>
        public static explicit operator LocalFunctionStatementSyntaxWrapper(SyntaxNode instance) =>
            From(instance);

        /// <summary>
        /// Implicit because it cannot fail; a default wrapper converts to null.
        /// </summary>
        public static implicit operator StatementSyntax(LocalFunctionStatementSyntaxWrapper wrapper) =>
            wrapper.wrappedInstance;

        /// <summary>
        /// Gives null instead of throwing when IsInstance rejects the node, so callers can test and
        /// convert in one step with a Nullable result.
        /// </summary>
        internal static LocalFunctionStatementSyntaxWrapper? FromOrDefault(SyntaxNode instance) =>
            IsInstance(instance) ? new LocalFunctionStatementSyntaxWrapper((StatementSyntax)instance) : (LocalFunctionStatementSyntaxWrapper?)null;

        /// <summary>
        /// Both come from the wrapped node and throw on a default wrapper, like the other
        /// forwarding members.
        /// </summary>
        public SyntaxNodeAs As => wrappedInstance.As;
        public SyntaxNodeTo To => wrappedInstance.To;

        /// <summary>
        /// Three outcomes: null gives the default wrapper without calling IsInstance, an accepted
        /// node is wrapped, and any other node throws InvalidCastException naming the node's
        /// runtime type and the expected type.
        /// </summary>
        public static LocalFunctionStatementSyntaxWrapper From(SyntaxNode instance) =>
            instance is null
                ? default
                : IsInstance(instance)
                    ? new LocalFunctionStatementSyntaxWrapper((StatementSyntax)instance)
                    : throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.CSharp.Syntax.LocalFunctionStatementSyntax'");

        /// <summary>
        /// Hands the node to CanWrap together with WrappedType and the shared cache; From,
        /// FromOrDefault and the explicit cast all depend on this answer.
        /// </summary>
        public static bool IsInstance(SyntaxNode instance) =>
            WrappedType.CanWrap(CanWrapCache, instance);

        /// <summary>
        /// A generic nested class has its own static fields for each closed pair of type arguments,
        /// so the delegate below is built once per TNode and TArg combination and reused on later
        /// calls.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
        {
            /// <summary>
            /// Passes typeof(TNode) and typeof(TArg) to CreateMethod along with the method name, so
            /// the delegate is bound for these type arguments; it is first used the first time
            /// FirstAncestorOrSelf is called with that pair.
            /// </summary>
            public static readonly Func<StatementSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<StatementSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(LocalFunctionStatementSyntaxWrapper.WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }
    }
}
