/*
 * Lets callers use the Roslyn node type named
 * Microsoft.CodeAnalysis.CSharp.Syntax.UnionDeclarationSyntax through a struct whose field is
 * typed only as TypeDeclarationSyntax. At type initialization, TypeRegister resolves that node
 * type by name. AccessorFactory then binds a fixed set of members by name against it, and the
 * resulting delegates are cached in static fields. The remaining members are ordinary compiled
 * calls on TypeDeclarationSyntax. Wrappers are created through From, FromOrDefault or the explicit
 * cast, and each of these consults IsInstance before wrapping. Equality and hashing defer to the
 * wrapped node, so a wrapper compares equal to the node it holds.
 */
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using System;
using System.IO;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using Microsoft.CodeAnalysis.Text;
using System.Text;
using System.Linq;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{
    /// <summary>
    /// Holds a single node reference and nothing else, so copying the struct copies only that
    /// reference. The default value wraps null, and From also returns that value for a null input.
    /// Members that call straight through on the field throw NullReferenceException on such a
    /// wrapper.
    /// </summary>
    public struct UnionDeclarationSyntaxWrapper : IWrapper, IEquatable<UnionDeclarationSyntaxWrapper>
    {
        #region Reflection cache

        /// <summary>
        /// Resolved once, at type initialization, from the full type name string. Static
        /// initializers run in textual order, so this field must stay above every accessor below.
        /// Each accessor passes it to AccessorFactory and would otherwise receive null.
        /// </summary>
        private static readonly Type WrappedType =
            TypeRegister.LatestType("Microsoft.CodeAnalysis.CSharp.Syntax.UnionDeclarationSyntax");
        /// <summary>
        /// A single Type-to-bool dictionary shared by every wrapper and every thread. IsInstance
        /// hands it to WrappedType.CanWrap together with the node. The concurrent dictionary type
        /// lets those calls run from several threads without a lock in this struct.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();

        /// <summary>
        /// The delegate takes the base-typed node and is bound to the member named ParameterList on
        /// WrappedType. The read is therefore dispatched against the resolved type, not through a
        /// compiled call on TypeDeclarationSyntax.
        /// </summary>
        private static readonly Func<TypeDeclarationSyntax, ParameterListSyntax> ParameterListAccessor =
                AccessorFactory.CreateProperty<Func<TypeDeclarationSyntax, ParameterListSyntax>>(WrappedType, "ParameterList");
        /// <summary>
        /// This and the other Add accessors take the base-typed node plus an array, and their
        /// delegate types declare the wrapper as the return type. Each public Add method can
        /// therefore return the delegate's result as is, with no cast or From call here.
        /// </summary>
        private static readonly Func<TypeDeclarationSyntax, AttributeListSyntax[], UnionDeclarationSyntaxWrapper> AddAttributeListsAccessor =
                AccessorFactory.CreateMethod<Func<TypeDeclarationSyntax, AttributeListSyntax[], UnionDeclarationSyntaxWrapper>>(WrappedType, "AddAttributeLists");
        private static readonly Func<TypeDeclarationSyntax, BaseTypeSyntax[], UnionDeclarationSyntaxWrapper> AddBaseListTypesAccessor =
                AccessorFactory.CreateMethod<Func<TypeDeclarationSyntax, BaseTypeSyntax[], UnionDeclarationSyntaxWrapper>>(WrappedType, "AddBaseListTypes");
        private static readonly Func<TypeDeclarationSyntax, TypeParameterConstraintClauseSyntax[], UnionDeclarationSyntaxWrapper> AddConstraintClausesAccessor =
                AccessorFactory.CreateMethod<Func<TypeDeclarationSyntax, TypeParameterConstraintClauseSyntax[], UnionDeclarationSyntaxWrapper>>(WrappedType, "AddConstraintClauses");
        private static readonly Func<TypeDeclarationSyntax, MemberDeclarationSyntax[], UnionDeclarationSyntaxWrapper> AddMembersAccessor =
                AccessorFactory.CreateMethod<Func<TypeDeclarationSyntax, MemberDeclarationSyntax[], UnionDeclarationSyntaxWrapper>>(WrappedType, "AddMembers");
        private static readonly Func<TypeDeclarationSyntax, SyntaxToken[], UnionDeclarationSyntaxWrapper> AddModifiersAccessor =
                AccessorFactory.CreateMethod<Func<TypeDeclarationSyntax, SyntaxToken[], UnionDeclarationSyntaxWrapper>>(WrappedType, "AddModifiers");
        private static readonly Func<TypeDeclarationSyntax, ParameterSyntax[], UnionDeclarationSyntaxWrapper> AddParameterListParametersAccessor =
                AccessorFactory.CreateMethod<Func<TypeDeclarationSyntax, ParameterSyntax[], UnionDeclarationSyntaxWrapper>>(WrappedType, "AddParameterListParameters");
        private static readonly Func<TypeDeclarationSyntax, TypeParameterSyntax[], UnionDeclarationSyntaxWrapper> AddTypeParameterListParametersAccessor =
                AccessorFactory.CreateMethod<Func<TypeDeclarationSyntax, TypeParameterSyntax[], UnionDeclarationSyntaxWrapper>>(WrappedType, "AddTypeParameterListParameters");
        /// <summary>
        /// Takes the raw kind as a plain int, matching the public ContainsDirective(int) further
        /// down, which passes its argument through unchanged.
        /// </summary>
        private static readonly Func<TypeDeclarationSyntax, int, bool> ContainsDirectiveAccessor =
                AccessorFactory.CreateMethod<Func<TypeDeclarationSyntax, int, bool>>(WrappedType, "ContainsDirective");
        /// <summary>
        /// Bound by name on WrappedType like the other accessors. The public
        /// IsIncrementallyIdenticalTo therefore never calls a member of TypeDeclarationSyntax
        /// directly.
        /// </summary>
        private static readonly Func<TypeDeclarationSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor =
                AccessorFactory.CreateMethod<Func<TypeDeclarationSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");
        /// <summary>
        /// After the node, the type arguments follow the exact parameter order of Update below and
        /// end with the wrapper as the return type. Five of them are SyntaxToken, so reordering
        /// them here or at the call site still compiles but binds values to the wrong slots.
        /// </summary>
        private static readonly Func<TypeDeclarationSyntax, SyntaxList<AttributeListSyntax>, SyntaxTokenList, SyntaxToken, SyntaxToken, TypeParameterListSyntax, ParameterListSyntax, BaseListSyntax, SyntaxList<TypeParameterConstraintClauseSyntax>, SyntaxToken, SyntaxList<MemberDeclarationSyntax>, SyntaxToken, SyntaxToken, UnionDeclarationSyntaxWrapper> UpdateAccessor =
                AccessorFactory.CreateMethod<Func<TypeDeclarationSyntax, SyntaxList<AttributeListSyntax>, SyntaxTokenList, SyntaxToken, SyntaxToken, TypeParameterListSyntax, ParameterListSyntax, BaseListSyntax, SyntaxList<TypeParameterConstraintClauseSyntax>, SyntaxToken, SyntaxList<MemberDeclarationSyntax>, SyntaxToken, SyntaxToken, UnionDeclarationSyntaxWrapper>>(WrappedType, "Update");
        /// <summary>
        /// Like every With accessor below, it takes the node and one replacement value, is bound by
        /// name on WrappedType and is declared to return the wrapper.
        /// </summary>
        private static readonly Func<TypeDeclarationSyntax, SyntaxList<AttributeListSyntax>, UnionDeclarationSyntaxWrapper> WithAttributeListsAccessor =
                AccessorFactory.CreateMethod<Func<TypeDeclarationSyntax, SyntaxList<AttributeListSyntax>, UnionDeclarationSyntaxWrapper>>(WrappedType, "WithAttributeLists");
        private static readonly Func<TypeDeclarationSyntax, BaseListSyntax, UnionDeclarationSyntaxWrapper> WithBaseListAccessor =
                AccessorFactory.CreateMethod<Func<TypeDeclarationSyntax, BaseListSyntax, UnionDeclarationSyntaxWrapper>>(WrappedType, "WithBaseList");
        private static readonly Func<TypeDeclarationSyntax, SyntaxToken, UnionDeclarationSyntaxWrapper> WithCloseBraceTokenAccessor =
                AccessorFactory.CreateMethod<Func<TypeDeclarationSyntax, SyntaxToken, UnionDeclarationSyntaxWrapper>>(WrappedType, "WithCloseBraceToken");
        private static readonly Func<TypeDeclarationSyntax, SyntaxList<TypeParameterConstraintClauseSyntax>, UnionDeclarationSyntaxWrapper> WithConstraintClausesAccessor =
                AccessorFactory.CreateMethod<Func<TypeDeclarationSyntax, SyntaxList<TypeParameterConstraintClauseSyntax>, UnionDeclarationSyntaxWrapper>>(WrappedType, "WithConstraintClauses");
        private static readonly Func<TypeDeclarationSyntax, SyntaxToken, UnionDeclarationSyntaxWrapper> WithIdentifierAccessor =
                AccessorFactory.CreateMethod<Func<TypeDeclarationSyntax, SyntaxToken, UnionDeclarationSyntaxWrapper>>(WrappedType, "WithIdentifier");
        private static readonly Func<TypeDeclarationSyntax, SyntaxToken, UnionDeclarationSyntaxWrapper> WithKeywordAccessor =
                AccessorFactory.CreateMethod<Func<TypeDeclarationSyntax, SyntaxToken, UnionDeclarationSyntaxWrapper>>(WrappedType, "WithKeyword");
        private static readonly Func<TypeDeclarationSyntax, SyntaxList<MemberDeclarationSyntax>, UnionDeclarationSyntaxWrapper> WithMembersAccessor =
                AccessorFactory.CreateMethod<Func<TypeDeclarationSyntax, SyntaxList<MemberDeclarationSyntax>, UnionDeclarationSyntaxWrapper>>(WrappedType, "WithMembers");
        private static readonly Func<TypeDeclarationSyntax, SyntaxTokenList, UnionDeclarationSyntaxWrapper> WithModifiersAccessor =
                AccessorFactory.CreateMethod<Func<TypeDeclarationSyntax, SyntaxTokenList, UnionDeclarationSyntaxWrapper>>(WrappedType, "WithModifiers");
        private static readonly Func<TypeDeclarationSyntax, SyntaxToken, UnionDeclarationSyntaxWrapper> WithOpenBraceTokenAccessor =
                AccessorFactory.CreateMethod<Func<TypeDeclarationSyntax, SyntaxToken, UnionDeclarationSyntaxWrapper>>(WrappedType, "WithOpenBraceToken");
        private static readonly Func<TypeDeclarationSyntax, ParameterListSyntax, UnionDeclarationSyntaxWrapper> WithParameterListAccessor =
                AccessorFactory.CreateMethod<Func<TypeDeclarationSyntax, ParameterListSyntax, UnionDeclarationSyntaxWrapper>>(WrappedType, "WithParameterList");
        private static readonly Func<TypeDeclarationSyntax, SyntaxToken, UnionDeclarationSyntaxWrapper> WithSemicolonTokenAccessor =
                AccessorFactory.CreateMethod<Func<TypeDeclarationSyntax, SyntaxToken, UnionDeclarationSyntaxWrapper>>(WrappedType, "WithSemicolonToken");
        private static readonly Func<TypeDeclarationSyntax, TypeParameterListSyntax, UnionDeclarationSyntaxWrapper> WithTypeParameterListAccessor =
                AccessorFactory.CreateMethod<Func<TypeDeclarationSyntax, TypeParameterListSyntax, UnionDeclarationSyntaxWrapper>>(WrappedType, "WithTypeParameterList");
        /// <summary>
        /// A static field cannot hold a delegate whose type depends on method type arguments, so
        /// the generic method is closed per (TNode, TArg) pair here. The language gives each closed
        /// class its own static field, initialized no later than the first read for that pair. The
        /// reflection work is therefore done once per pair, not once per call.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
        {
            /// <summary>
            /// Passes typeof(TNode) and typeof(TArg) so AccessorFactory can close the generic
            /// method named FirstAncestorOrSelf. The delegate's parameters mirror the public
            /// overload's predicate, argument and ascendOutOfTrivia, in that order.
            /// </summary>
            public static readonly Func<TypeDeclarationSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor =
                    AccessorFactory.CreateMethod<Func<TypeDeclarationSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
        }
        #endregion Reflection cache

        /// <summary>
        /// The only instance state. It is null for default(UnionDeclarationSyntaxWrapper) and is
        /// set only by the private constructor. From and FromOrDefault call that constructor only
        /// after IsInstance has accepted the node.
        /// </summary>
        private readonly TypeDeclarationSyntax wrappedInstance;
        /// <summary>
        /// Private, so instances come only from From, FromOrDefault, the explicit cast or default.
        /// The first three check the node before casting it to TypeDeclarationSyntax.
        /// </summary>
        private UnionDeclarationSyntaxWrapper(TypeDeclarationSyntax wrappedInstance) =>
            this.wrappedInstance = wrappedInstance;
        /// <summary>
        /// Exposes the held node typed as the base class. The implicit conversion further down
        /// returns the same reference.
        /// </summary>
        public TypeDeclarationSyntax WrappedInstance => wrappedInstance;
        /// <summary>
        /// Returns the same node typed as object. Equals(object) reads this member from any other
        /// IWrapper to compare that wrapper's node with this one.
        /// </summary>
        object IWrapper.WrappedInstance => wrappedInstance;

        #region Object methods
        /// <summary>
        /// Hashes the node itself, or returns 0 for a default wrapper. A wrapper and the node it
        /// holds therefore hash alike, consistent with Equals(object) treating them as equal.
        /// </summary>
        public override int GetHashCode() =>
            wrappedInstance?.GetHashCode() ?? 0;
        /// <summary>
        /// Parsed as (obj is IWrapper &amp;&amp; Equals(node, wrapper.WrappedInstance)) ||
        /// Equals(node, obj), since &amp;&amp; binds tighter than ||. For a held node N, this is
        /// true for any IWrapper holding N and for N itself. The two-argument Equals is the static
        /// object.Equals, which is true when both sides are null, so a default wrapper equals null.
        /// </summary>
        public override bool Equals(object obj) =>
            obj is IWrapper wrapper && Equals(wrappedInstance, wrapper.WrappedInstance) || Equals(wrappedInstance, obj);
        #endregion Object methods

        #region IEquatable<T>
        /// <summary>
        /// The typed overload used through IEquatable. It compares only the held nodes through
        /// object.Equals, so two default wrappers are equal.
        /// </summary>
        public bool Equals(UnionDeclarationSyntaxWrapper other) =>
            Equals(wrappedInstance, other.wrappedInstance);
        #endregion IEquatable<T>

        #region Equality operators
        /// <summary>
        /// Uses the same comparison as Equals(UnionDeclarationSyntaxWrapper), so == and the typed
        /// Equals always agree for any pair of wrappers.
        /// </summary>
        public static bool operator ==(UnionDeclarationSyntaxWrapper left, UnionDeclarationSyntaxWrapper right) =>
            Equals(left.wrappedInstance, right.wrappedInstance);
        /// <summary>
        /// The exact negation of ==, built from the same object.Equals call, so exactly one of the
        /// two operators is true for any pair.
        /// </summary>
        public static bool operator !=(UnionDeclarationSyntaxWrapper left, UnionDeclarationSyntaxWrapper right) =>
            !Equals(left.wrappedInstance, right.wrappedInstance);
        #endregion Equality operators

        #region Properties
        /// <summary>
        /// The properties from here through TypeParameterList are compiled reads on the
        /// TypeDeclarationSyntax field. On a default wrapper they throw NullReferenceException
        /// rather than returning an empty value.
        /// </summary>
        public int Arity { get { return wrappedInstance.Arity; } }
        public SyntaxList<AttributeListSyntax> AttributeLists { get { return wrappedInstance.AttributeLists; } }
        public BaseListSyntax BaseList { get { return wrappedInstance.BaseList; } }
        public SyntaxToken CloseBraceToken { get { return wrappedInstance.CloseBraceToken; } }
        public SyntaxList<TypeParameterConstraintClauseSyntax> ConstraintClauses { get { return wrappedInstance.ConstraintClauses; } }
        public bool ContainsAnnotations { get { return wrappedInstance.ContainsAnnotations; } }
        public bool ContainsDiagnostics { get { return wrappedInstance.ContainsDiagnostics; } }
        public bool ContainsDirectives { get { return wrappedInstance.ContainsDirectives; } }
        public bool ContainsSkippedText { get { return wrappedInstance.ContainsSkippedText; } }
        public TextSpan FullSpan { get { return wrappedInstance.FullSpan; } }
        public bool HasLeadingTrivia { get { return wrappedInstance.HasLeadingTrivia; } }
        public bool HasStructuredTrivia { get { return wrappedInstance.HasStructuredTrivia; } }
        public bool HasTrailingTrivia { get { return wrappedInstance.HasTrailingTrivia; } }
        public SyntaxToken Identifier { get { return wrappedInstance.Identifier; } }
        public bool IsMissing { get { return wrappedInstance.IsMissing; } }
        public bool IsStructuredTrivia { get { return wrappedInstance.IsStructuredTrivia; } }
        public SyntaxToken Keyword { get { return wrappedInstance.Keyword; } }
        public string Language { get { return wrappedInstance.Language; } }
        public SyntaxList<MemberDeclarationSyntax> Members { get { return wrappedInstance.Members; } }
        public SyntaxTokenList Modifiers { get { return wrappedInstance.Modifiers; } }
        public SyntaxToken OpenBraceToken { get { return wrappedInstance.OpenBraceToken; } }
        /// <summary>
        /// Returns the parent as a plain SyntaxNode. It is not wrapped, even when the parent is
        /// itself a node this struct could wrap.
        /// </summary>
        public SyntaxNode Parent { get { return wrappedInstance.Parent; } }
        public SyntaxTrivia ParentTrivia { get { return wrappedInstance.ParentTrivia; } }
        public int RawKind { get { return wrappedInstance.RawKind; } }
        public SyntaxToken SemicolonToken { get { return wrappedInstance.SemicolonToken; } }
        public TextSpan Span { get { return wrappedInstance.Span; } }
        public int SpanStart { get { return wrappedInstance.SpanStart; } }
        public TypeParameterListSyntax TypeParameterList { get { return wrappedInstance.TypeParameterList; } }
        /// <summary>
        /// Unlike the properties above, this read goes through ParameterListAccessor. Its result
        /// comes from the member of that name on the resolved type, and a default wrapper passes
        /// null to the delegate.
        /// </summary>
        public ParameterListSyntax ParameterList => ParameterListAccessor(wrappedInstance);
        #endregion Properties

        #region Methods
        /// <summary>
        /// The visitor overloads and the tree-walking and lookup methods that follow forward their
        /// arguments to the node unchanged. Results, enumeration behaviour and exceptions are
        /// therefore those of the Roslyn API itself.
        /// </summary>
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
        /// <summary>
        /// Span overloads pass the TextSpan through exactly as given. This wrapper does no range
        /// checking of its own before the node sees it.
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
        public SyntaxNode FindNode(TextSpan span, bool findInsideTrivia, bool getInnermostNodeForTie) =>
            wrappedInstance.FindNode(span, findInsideTrivia, getInnermostNodeForTie);
        public SyntaxToken FindToken(int position, bool findInsideTrivia) =>
            wrappedInstance.FindToken(position, findInsideTrivia);
        public SyntaxTrivia FindTrivia(int position, bool findInsideTrivia) =>
            wrappedInstance.FindTrivia(position, findInsideTrivia);
        public SyntaxTrivia FindTrivia(int position, Func<SyntaxTrivia, bool> stepInto) =>
            wrappedInstance.FindTrivia(position, stepInto);
        /// <summary>
        /// This single-type-argument overload is a compiled call. The two-type-argument overload
        /// below instead reads the delegate stored for its (TNode, TArg) pair.
        /// </summary>
        public TNode FirstAncestorOrSelf<TNode>(Func<TNode, bool> predicate, bool ascendOutOfTrivia) where TNode : SyntaxNode =>
            wrappedInstance.FirstAncestorOrSelf(predicate, ascendOutOfTrivia);
        /// <summary>
        /// Reaches the delegate through the nested generic class. The delegate for a given pair of
        /// type arguments is built once and reused by every later call with that pair.
        /// </summary>
        public TNode FirstAncestorOrSelf<TNode, TArg>(Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        public IEnumerable<SyntaxNode> GetAnnotatedNodes(SyntaxAnnotation syntaxAnnotation) =>
            wrappedInstance.GetAnnotatedNodes(syntaxAnnotation);
        public IEnumerable<SyntaxNode> GetAnnotatedNodes(string annotationKind) =>
            wrappedInstance.GetAnnotatedNodes(annotationKind);
        public IEnumerable<SyntaxNodeOrToken> GetAnnotatedNodesAndTokens(SyntaxAnnotation annotation) =>
            wrappedInstance.GetAnnotatedNodesAndTokens(annotation);
        public IEnumerable<SyntaxNodeOrToken> GetAnnotatedNodesAndTokens(string annotationKind) =>
            wrappedInstance.GetAnnotatedNodesAndTokens(annotationKind);
        /// <summary>
        /// Takes a params array, so a call with no kinds passes an empty array to the node rather
        /// than null.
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
        public IEnumerable<Diagnostic> GetDiagnostics() =>
            wrappedInstance.GetDiagnostics();
        /// <summary>
        /// The predicate defaults to null, and that null is passed to the node unchanged.
        /// GetLastDirective below follows the same pattern.
        /// </summary>
        public DirectiveTriviaSyntax GetFirstDirective(Func<DirectiveTriviaSyntax, bool> predicate = null) =>
            wrappedInstance.GetFirstDirective(predicate);
        public SyntaxToken GetFirstToken(bool includeZeroWidth, bool includeSkipped, bool includeDirectives, bool includeDocumentationComments) =>
            wrappedInstance.GetFirstToken(includeZeroWidth, includeSkipped, includeDirectives, includeDocumentationComments);
        public DirectiveTriviaSyntax GetLastDirective(Func<DirectiveTriviaSyntax, bool> predicate = null) =>
            wrappedInstance.GetLastDirective(predicate);
        /// <summary>
        /// All four flags default to false here, whereas GetFirstToken above requires every flag to
        /// be given explicitly.
        /// </summary>
        public SyntaxToken GetLastToken(bool includeZeroWidth = false, bool includeSkipped = false, bool includeDirectives = false, bool includeDocumentationComments = false) =>
            wrappedInstance.GetLastToken(includeZeroWidth, includeSkipped, includeDirectives, includeDocumentationComments);
        public SyntaxTriviaList GetLeadingTrivia() =>
            wrappedInstance.GetLeadingTrivia();
        public Location GetLocation() =>
            wrappedInstance.GetLocation();
        public SyntaxReference GetReference() =>
            wrappedInstance.GetReference();
        /// <summary>
        /// Both the encoding and the checksum algorithm are passed through as given. This wrapper
        /// supplies no defaults for either.
        /// </summary>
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
        /// Marked obsolete with the error flag set to true, so any call to it from compiled code
        /// fails at compile time.
        /// </summary>
        [Obsolete("Syntax serialization support is no longer supported", true)]
        public void SerializeTo(Stream stream, CancellationToken cancellationToken = default(CancellationToken)) =>
            wrappedInstance.SerializeTo(stream, cancellationToken);
        /// <summary>
        /// Returns the node's text including its leading and trailing trivia.
        /// </summary>
        public string ToFullString() =>
            wrappedInstance.ToFullString();
        /// <summary>
        /// Writes the same full text, trivia included, to the given writer.
        /// </summary>
        public void WriteTo(TextWriter writer) =>
            wrappedInstance.WriteTo(writer);
        /// <summary>
        /// Each Add method passes its params array straight to its cached delegate. Calling with no
        /// items passes an empty array rather than null.
        /// </summary>
        public UnionDeclarationSyntaxWrapper AddAttributeLists(params AttributeListSyntax[] items) =>
            AddAttributeListsAccessor(wrappedInstance, items);
        public UnionDeclarationSyntaxWrapper AddBaseListTypes(params BaseTypeSyntax[] items) =>
            AddBaseListTypesAccessor(wrappedInstance, items);
        public UnionDeclarationSyntaxWrapper AddConstraintClauses(params TypeParameterConstraintClauseSyntax[] items) =>
            AddConstraintClausesAccessor(wrappedInstance, items);
        public UnionDeclarationSyntaxWrapper AddMembers(params MemberDeclarationSyntax[] items) =>
            AddMembersAccessor(wrappedInstance, items);
        public UnionDeclarationSyntaxWrapper AddModifiers(params SyntaxToken[] items) =>
            AddModifiersAccessor(wrappedInstance, items);
        public UnionDeclarationSyntaxWrapper AddParameterListParameters(params ParameterSyntax[] items) =>
            AddParameterListParametersAccessor(wrappedInstance, items);
        public UnionDeclarationSyntaxWrapper AddTypeParameterListParameters(params TypeParameterSyntax[] items) =>
            AddTypeParameterListParametersAccessor(wrappedInstance, items);
        /// <summary>
        /// Goes through the reflected delegate rather than a compiled call, as
        /// IsIncrementallyIdenticalTo below does.
        /// </summary>
        public bool ContainsDirective(int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);
        public bool IsIncrementallyIdenticalTo(SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
        /// <summary>
        /// Argument order must match the type parameters of UpdateAccessor exactly. Because
        /// keyword, identifier, openBraceToken, closeBraceToken and semicolonToken are all
        /// SyntaxToken, swapping any two still compiles but passes tokens into the wrong slots.
        /// </summary>
        public UnionDeclarationSyntaxWrapper Update(SyntaxList<AttributeListSyntax> attributeLists, SyntaxTokenList modifiers, SyntaxToken keyword, SyntaxToken identifier, TypeParameterListSyntax typeParameterList, ParameterListSyntax parameterList, BaseListSyntax baseList, SyntaxList<TypeParameterConstraintClauseSyntax> constraintClauses, SyntaxToken openBraceToken, SyntaxList<MemberDeclarationSyntax> members, SyntaxToken closeBraceToken, SyntaxToken semicolonToken) =>
            UpdateAccessor(wrappedInstance, attributeLists, modifiers, keyword, identifier, typeParameterList, parameterList, baseList, constraintClauses, openBraceToken, members, closeBraceToken, semicolonToken);
        /// <summary>
        /// Each With method hands the node and one replacement value to its cached delegate and
        /// returns whatever wrapper that delegate yields. This wrapper's field is readonly, so it
        /// keeps pointing at the original node.
        /// </summary>
        public UnionDeclarationSyntaxWrapper WithAttributeLists(SyntaxList<AttributeListSyntax> attributeLists) =>
            WithAttributeListsAccessor(wrappedInstance, attributeLists);
        public UnionDeclarationSyntaxWrapper WithBaseList(BaseListSyntax baseList) =>
            WithBaseListAccessor(wrappedInstance, baseList);
        public UnionDeclarationSyntaxWrapper WithCloseBraceToken(SyntaxToken closeBraceToken) =>
            WithCloseBraceTokenAccessor(wrappedInstance, closeBraceToken);
        public UnionDeclarationSyntaxWrapper WithConstraintClauses(SyntaxList<TypeParameterConstraintClauseSyntax> constraintClauses) =>
            WithConstraintClausesAccessor(wrappedInstance, constraintClauses);
        public UnionDeclarationSyntaxWrapper WithIdentifier(SyntaxToken identifier) =>
            WithIdentifierAccessor(wrappedInstance, identifier);
        public UnionDeclarationSyntaxWrapper WithKeyword(SyntaxToken keyword) =>
            WithKeywordAccessor(wrappedInstance, keyword);
        public UnionDeclarationSyntaxWrapper WithMembers(SyntaxList<MemberDeclarationSyntax> members) =>
            WithMembersAccessor(wrappedInstance, members);
        public UnionDeclarationSyntaxWrapper WithModifiers(SyntaxTokenList modifiers) =>
            WithModifiersAccessor(wrappedInstance, modifiers);
        public UnionDeclarationSyntaxWrapper WithOpenBraceToken(SyntaxToken openBraceToken) =>
            WithOpenBraceTokenAccessor(wrappedInstance, openBraceToken);
        public UnionDeclarationSyntaxWrapper WithParameterList(ParameterListSyntax parameterList) =>
            WithParameterListAccessor(wrappedInstance, parameterList);
        public UnionDeclarationSyntaxWrapper WithSemicolonToken(SyntaxToken semicolonToken) =>
            WithSemicolonTokenAccessor(wrappedInstance, semicolonToken);
        public UnionDeclarationSyntaxWrapper WithTypeParameterList(TypeParameterListSyntax typeParameterList) =>
            WithTypeParameterListAccessor(wrappedInstance, typeParameterList);
        #endregion Methods

        /// <summary>
        /// Explicit because the conversion can fail. It delegates to From, so null yields a default
        /// wrapper and a node IsInstance rejects throws InvalidCastException.
        /// </summary>
        public static explicit operator UnionDeclarationSyntaxWrapper(SyntaxNode instance) =>
            From(instance);

        /// <summary>
        /// Implicit because it cannot fail. For a default wrapper it yields null rather than
        /// throwing.
        /// </summary>
        public static implicit operator TypeDeclarationSyntax(UnionDeclarationSyntaxWrapper wrapper) =>
            wrapper.wrappedInstance;

        /// <summary>
        /// Returns wrapping struct if match, null otherwise. Not a strict type check.
        /// </summary>
        internal static UnionDeclarationSyntaxWrapper? FromOrDefault(SyntaxNode instance) =>
            IsInstance(instance) ? new UnionDeclarationSyntaxWrapper((TypeDeclarationSyntax)instance) : null;

        public SyntaxNodeAs As => wrappedInstance.As;
        public SyntaxNodeTo To => wrappedInstance.To;

        /// <summary>
        /// Casts compatible instance to a wrapper. Strict type check.
        /// </summary>
        public static UnionDeclarationSyntaxWrapper From(SyntaxNode instance)
        {
            // Null is not an error here: it returns the default wrapper, which the implicit
            // conversion turns back into null, so null round-trips through the two casts.
            if (instance is null)
            {
                return default;
            }
            // This is the same check FromOrDefault uses, so both agree on which nodes are
            // accepted. Only the failure handling differs: one throws and the other returns null.
            if (IsInstance(instance))
            {
                // An ordinary checked cast. It relies on IsInstance having just accepted the node
                // before the private constructor stores it.
                return new UnionDeclarationSyntaxWrapper((TypeDeclarationSyntax)instance);
            }
            // Reached only for a non-null node that IsInstance rejected. The message names the
            // node's runtime type by its full name.
            throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.CSharp.Syntax.UnionDeclarationSyntax'");
        }

        /// <summary>
        /// Returns true if instance can be wrapped.
        /// </summary>
        public static bool IsInstance(SyntaxNode instance) =>
            WrappedType.CanWrap(CanWrapCache, instance);
    }
}
