/*
 * Wraps a C# syntax node whose runtime type is looked up by name through TypeRegister.LatestType,
 * and exposes it as a parenthesized variable designation. General node members forward straight to
 * the wrapped CSharpSyntaxNode. Members tied to the designation itself (the paren tokens,
 * Variables, Update and the With methods) call delegates that AccessorFactory builds from the
 * resolved type and stores in static readonly fields. The private constructor is only reached
 * after IsInstance has accepted the node. Equality and hashing use the wrapped node, and
 * conversions to and from VariableDesignationSyntaxWrapper pass through the From methods, which
 * repeat the type check.
 */
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using Microsoft.CodeAnalysis.Text;

namespace ObteLin.ShimLayer
{
    /// <summary>
    /// As a struct, default(ParenthesizedVariableDesignationSyntaxWrapper) is valid and holds a
    /// null node. From returns exactly that for a null input, so callers must allow for an empty
    /// wrapper.
    /// </summary>
    public struct ParenthesizedVariableDesignationSyntaxWrapper : IWrapper, IEquatable<ParenthesizedVariableDesignationSyntaxWrapper>
    {
        /// <summary>
        /// This field is null for a default wrapper. Every forwarding member below then
        /// dereferences null and throws NullReferenceException; only the equality members,
        /// GetHashCode and the CSharpSyntaxNode conversion handle it.
        /// </summary>
        private readonly CSharpSyntaxNode wrappedInstance;

        /// <summary>
        /// The constructor does no type check of its own. FromOrDefault and From call IsInstance
        /// before reaching it, so a new call site must do the same.
        /// </summary>
        private ParenthesizedVariableDesignationSyntaxWrapper(CSharpSyntaxNode wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        public CSharpSyntaxNode WrappedInstance => this.wrappedInstance;

        /// <summary>
        /// The node is exposed as object through IWrapper so that Equals(object) can compare
        /// against wrappers of any other type by their nodes.
        /// </summary>
        object IWrapper.WrappedInstance => this.wrappedInstance;

        /// <summary>
        /// A default wrapper hashes to 0. Otherwise the hash is the node's, which keeps it
        /// consistent with the node-based equality below.
        /// </summary>
        public override int GetHashCode() => this.wrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// An IWrapper argument is compared by its wrapped node; any other object is compared
        /// directly with the node. So a wrapper around node n gives true for both Equals(n) and
        /// Equals(otherWrapperAround(n)). Two default wrappers are equal, since object.Equals(null,
        /// null) is true.
        /// </summary>
        public override bool Equals(object obj) => (obj is IWrapper wrapper && Equals(wrappedInstance, wrapper.WrappedInstance)) || Equals(wrappedInstance, obj);

        public bool Equals(ParenthesizedVariableDesignationSyntaxWrapper other) => Equals(wrappedInstance, other.wrappedInstance);

        /// <summary>
        /// Both operators use object.Equals on the nodes, so two default wrappers compare equal and
        /// a default never equals a populated one.
        /// </summary>
        public static bool operator ==(ParenthesizedVariableDesignationSyntaxWrapper left, ParenthesizedVariableDesignationSyntaxWrapper right) => Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(ParenthesizedVariableDesignationSyntaxWrapper left, ParenthesizedVariableDesignationSyntaxWrapper right) => !Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// The plain properties from here down simply read the node's value, and they throw for a
        /// default wrapper.
        /// </summary>
        public bool ContainsAnnotations => this.wrappedInstance.ContainsAnnotations;

        public bool ContainsDiagnostics => this.wrappedInstance.ContainsDiagnostics;

        public bool ContainsDirectives => this.wrappedInstance.ContainsDirectives;

        public bool ContainsSkippedText => this.wrappedInstance.ContainsSkippedText;

        public TextSpan FullSpan => this.wrappedInstance.FullSpan;

        public bool HasLeadingTrivia => this.wrappedInstance.HasLeadingTrivia;

        public bool HasStructuredTrivia => this.wrappedInstance.HasStructuredTrivia;

        public bool HasTrailingTrivia => this.wrappedInstance.HasTrailingTrivia;

        public bool IsMissing => this.wrappedInstance.IsMissing;

        public bool IsStructuredTrivia => this.wrappedInstance.IsStructuredTrivia;

        public string Language => this.wrappedInstance.Language;

        public SyntaxNode Parent => this.wrappedInstance.Parent;

        public SyntaxTrivia ParentTrivia => this.wrappedInstance.ParentTrivia;

        public int RawKind => this.wrappedInstance.RawKind;

        public TextSpan Span => this.wrappedInstance.Span;

        public int SpanStart => this.wrappedInstance.SpanStart;

        /// <summary>
        /// This member and the next two use cached delegates bound by name to the resolved type's
        /// properties, not a compile-time member of CSharpSyntaxNode.
        /// </summary>
        public SyntaxToken CloseParenToken => CloseParenTokenAccessor.Invoke(this.wrappedInstance);

        public SyntaxToken OpenParenToken => OpenParenTokenAccessor.Invoke(this.wrappedInstance);

        /// <summary>
        /// The delegate's declared return type is SeparatedSyntaxListWrapper, so the element list
        /// arrives already in wrapper form through AccessorFactory.
        /// </summary>
        public SeparatedSyntaxListWrapper<VariableDesignationSyntaxWrapper> Variables => VariablesAccessor.Invoke(this.wrappedInstance);

        public void Accept(CSharpSyntaxVisitor visitor) => this.wrappedInstance.Accept(visitor);

        public TResult Accept<TResult>(CSharpSyntaxVisitor<TResult> visitor) => this.wrappedInstance.Accept<TResult>(visitor);

        public IEnumerable<SyntaxNode> Ancestors(bool ascendOutOfTrivia) => this.wrappedInstance.Ancestors(ascendOutOfTrivia);

        public IEnumerable<SyntaxNode> AncestorsAndSelf(bool ascendOutOfTrivia) => this.wrappedInstance.AncestorsAndSelf(ascendOutOfTrivia);

        public IEnumerable<SyntaxNode> ChildNodes() => this.wrappedInstance.ChildNodes();

        public ChildSyntaxList ChildNodesAndTokens() => this.wrappedInstance.ChildNodesAndTokens();

        public SyntaxNodeOrToken ChildThatContainsPosition(int position) => this.wrappedInstance.ChildThatContainsPosition(position);

        public IEnumerable<SyntaxToken> ChildTokens() => this.wrappedInstance.ChildTokens();

        public bool Contains(SyntaxNode node) => this.wrappedInstance.Contains(node);

        public T CopyAnnotationsTo<T>(T node) where T : SyntaxNode => this.wrappedInstance.CopyAnnotationsTo(node);

        /// <summary>
        /// The descendant overloads pass span, the optional descendIntoChildren filter (null
        /// allowed) and the trivia flag to the node unchanged.
        /// </summary>
        public IEnumerable<SyntaxNode> DescendantNodes(TextSpan span,Func<SyntaxNode, bool>? descendIntoChildren,bool descendIntoTrivia) => this.wrappedInstance.DescendantNodes(span,descendIntoChildren,descendIntoTrivia);

        public IEnumerable<SyntaxNode> DescendantNodes(Func<SyntaxNode, bool>? descendIntoChildren,bool descendIntoTrivia) => this.wrappedInstance.DescendantNodes(descendIntoChildren,descendIntoTrivia);

        public IEnumerable<SyntaxNode> DescendantNodesAndSelf(TextSpan span,Func<SyntaxNode, bool>? descendIntoChildren,bool descendIntoTrivia) => this.wrappedInstance.DescendantNodesAndSelf(span,descendIntoChildren,descendIntoTrivia);

        public IEnumerable<SyntaxNode> DescendantNodesAndSelf(Func<SyntaxNode, bool>? descendIntoChildren,bool descendIntoTrivia) => this.wrappedInstance.DescendantNodesAndSelf(descendIntoChildren,descendIntoTrivia);

        public IEnumerable<SyntaxNodeOrToken> DescendantNodesAndTokens(TextSpan span,Func<SyntaxNode, bool>? descendIntoChildren,bool descendIntoTrivia) => this.wrappedInstance.DescendantNodesAndTokens(span,descendIntoChildren,descendIntoTrivia);

        public IEnumerable<SyntaxNodeOrToken> DescendantNodesAndTokens(Func<SyntaxNode, bool>? descendIntoChildren,bool descendIntoTrivia) => this.wrappedInstance.DescendantNodesAndTokens(descendIntoChildren,descendIntoTrivia);

        public IEnumerable<SyntaxNodeOrToken> DescendantNodesAndTokensAndSelf(TextSpan span,Func<SyntaxNode, bool>? descendIntoChildren,bool descendIntoTrivia) => this.wrappedInstance.DescendantNodesAndTokensAndSelf(span,descendIntoChildren,descendIntoTrivia);

        public IEnumerable<SyntaxNodeOrToken> DescendantNodesAndTokensAndSelf(Func<SyntaxNode, bool>? descendIntoChildren,bool descendIntoTrivia) => this.wrappedInstance.DescendantNodesAndTokensAndSelf(descendIntoChildren,descendIntoTrivia);

        public IEnumerable<SyntaxToken> DescendantTokens(TextSpan span,Func<SyntaxNode, bool>? descendIntoChildren,bool descendIntoTrivia) => this.wrappedInstance.DescendantTokens(span,descendIntoChildren,descendIntoTrivia);

        public IEnumerable<SyntaxToken> DescendantTokens(Func<SyntaxNode, bool>? descendIntoChildren,bool descendIntoTrivia) => this.wrappedInstance.DescendantTokens(descendIntoChildren,descendIntoTrivia);

        public IEnumerable<SyntaxTrivia> DescendantTrivia(TextSpan span,Func<SyntaxNode, bool>? descendIntoChildren,bool descendIntoTrivia) => this.wrappedInstance.DescendantTrivia(span,descendIntoChildren,descendIntoTrivia);

        public IEnumerable<SyntaxTrivia> DescendantTrivia(Func<SyntaxNode, bool>? descendIntoChildren,bool descendIntoTrivia) => this.wrappedInstance.DescendantTrivia(descendIntoChildren,descendIntoTrivia);

        public SyntaxNode FindNode(TextSpan span,bool findInsideTrivia,bool getInnermostNodeForTie) => this.wrappedInstance.FindNode(span,findInsideTrivia,getInnermostNodeForTie);

        public SyntaxToken FindToken(int position,bool findInsideTrivia) => this.wrappedInstance.FindToken(position,findInsideTrivia);

        public SyntaxTrivia FindTrivia(int position,bool findInsideTrivia) => this.wrappedInstance.FindTrivia(position,findInsideTrivia);

        public SyntaxTrivia FindTrivia(int position,Func<SyntaxTrivia, bool> stepInto) => this.wrappedInstance.FindTrivia(position,stepInto);

        /// <summary>
        /// This single-type-argument overload calls the node directly. The two-type-argument
        /// overload further down goes through a cached accessor instead.
        /// </summary>
        public TNode? FirstAncestorOrSelf<TNode>(Func<TNode, bool>? predicate,bool ascendOutOfTrivia) where TNode : SyntaxNode => this.wrappedInstance.FirstAncestorOrSelf(predicate,ascendOutOfTrivia);

        public IEnumerable<SyntaxNode> GetAnnotatedNodes(SyntaxAnnotation syntaxAnnotation) => this.wrappedInstance.GetAnnotatedNodes(syntaxAnnotation);

        public IEnumerable<SyntaxNode> GetAnnotatedNodes(string annotationKind) => this.wrappedInstance.GetAnnotatedNodes(annotationKind);

        public IEnumerable<SyntaxNodeOrToken> GetAnnotatedNodesAndTokens(SyntaxAnnotation annotation) => this.wrappedInstance.GetAnnotatedNodesAndTokens(annotation);

        public IEnumerable<SyntaxNodeOrToken> GetAnnotatedNodesAndTokens(string annotationKind) => this.wrappedInstance.GetAnnotatedNodesAndTokens(annotationKind);

        public IEnumerable<SyntaxNodeOrToken> GetAnnotatedNodesAndTokens(params string[] annotationKinds) => this.wrappedInstance.GetAnnotatedNodesAndTokens(annotationKinds);

        public IEnumerable<SyntaxToken> GetAnnotatedTokens(SyntaxAnnotation syntaxAnnotation) => this.wrappedInstance.GetAnnotatedTokens(syntaxAnnotation);

        public IEnumerable<SyntaxToken> GetAnnotatedTokens(string annotationKind) => this.wrappedInstance.GetAnnotatedTokens(annotationKind);

        public IEnumerable<SyntaxTrivia> GetAnnotatedTrivia(SyntaxAnnotation annotation) => this.wrappedInstance.GetAnnotatedTrivia(annotation);

        public IEnumerable<SyntaxTrivia> GetAnnotatedTrivia(string annotationKind) => this.wrappedInstance.GetAnnotatedTrivia(annotationKind);

        public IEnumerable<SyntaxTrivia> GetAnnotatedTrivia(params string[] annotationKinds) => this.wrappedInstance.GetAnnotatedTrivia(annotationKinds);

        public IEnumerable<SyntaxAnnotation> GetAnnotations(IEnumerable<string> annotationKinds) => this.wrappedInstance.GetAnnotations(annotationKinds);

        public IEnumerable<SyntaxAnnotation> GetAnnotations(string annotationKind) => this.wrappedInstance.GetAnnotations(annotationKind);

        public IEnumerable<Diagnostic> GetDiagnostics() => this.wrappedInstance.GetDiagnostics();

        public DirectiveTriviaSyntax? GetFirstDirective(Func<DirectiveTriviaSyntax, bool>? predicate) => this.wrappedInstance.GetFirstDirective(predicate);

        public SyntaxToken GetFirstToken(bool includeZeroWidth,bool includeSkipped,bool includeDirectives,bool includeDocumentationComments) => this.wrappedInstance.GetFirstToken(includeZeroWidth,includeSkipped,includeDirectives,includeDocumentationComments);

        public DirectiveTriviaSyntax? GetLastDirective(Func<DirectiveTriviaSyntax, bool>? predicate) => this.wrappedInstance.GetLastDirective(predicate);

        public SyntaxToken GetLastToken(bool includeZeroWidth,bool includeSkipped,bool includeDirectives,bool includeDocumentationComments) => this.wrappedInstance.GetLastToken(includeZeroWidth,includeSkipped,includeDirectives,includeDocumentationComments);

        public SyntaxTriviaList GetLeadingTrivia() => this.wrappedInstance.GetLeadingTrivia();

        public Location GetLocation() => this.wrappedInstance.GetLocation();

        public SyntaxReference GetReference() => this.wrappedInstance.GetReference();

        public SourceText GetText(Encoding? encoding,SourceHashAlgorithm checksumAlgorithm) => this.wrappedInstance.GetText(encoding,checksumAlgorithm);

        public SyntaxTriviaList GetTrailingTrivia() => this.wrappedInstance.GetTrailingTrivia();

        public bool HasAnnotation(SyntaxAnnotation annotation) => this.wrappedInstance.HasAnnotation(annotation);

        public bool HasAnnotations(IEnumerable<string> annotationKinds) => this.wrappedInstance.HasAnnotations(annotationKinds);

        public bool HasAnnotations(string annotationKind) => this.wrappedInstance.HasAnnotations(annotationKind);

        public bool IsEquivalentTo(SyntaxNode? other) => this.wrappedInstance.IsEquivalentTo(other);

        public bool IsEquivalentTo(SyntaxNode? node,bool topLevel) => this.wrappedInstance.IsEquivalentTo(node,topLevel);

        public bool IsPartOfStructuredTrivia() => this.wrappedInstance.IsPartOfStructuredTrivia();

        public SyntaxKind Kind() => this.wrappedInstance.Kind();

        /// <summary>
        /// Because the attribute's error flag is true, any call to this member fails to compile,
        /// even though the body still forwards.
        /// </summary>
        [Obsolete("Syntax serialization support is no longer supported", true)]
        public void SerializeTo(Stream stream,CancellationToken cancellationToken) => this.wrappedInstance.SerializeTo(stream,cancellationToken);

        public string ToFullString() => this.wrappedInstance.ToFullString();

        public void WriteTo(TextWriter writer) => this.wrappedInstance.WriteTo(writer);

        /// <summary>
        /// The items array is passed to the accessor as is, and the accessor's result comes back as
        /// a new wrapper value.
        /// </summary>
        public ParenthesizedVariableDesignationSyntaxWrapper AddVariables(params VariableDesignationSyntaxWrapper[] items) => AddVariablesAccessor.Invoke(this.wrappedInstance,items);

        /// <summary>
        /// This and IsIncrementallyIdenticalTo go through accessors bound by name rather than
        /// calling the node directly.
        /// </summary>
        public bool ContainsDirective(int rawKind) => ContainsDirectiveAccessor.Invoke(this.wrappedInstance,rawKind);

        /// <summary>
        /// A delegate exists for each closed (TNode, TArg) pair. It is built the first time that
        /// pair is used, through the nested generic store class.
        /// </summary>
        public TNode? FirstAncestorOrSelf<TNode,TArg>(Func<TNode, TArg, bool>? predicate,TArg argument,bool ascendOutOfTrivia) where TNode : SyntaxNode => FirstAncestorOrSelfAccessor_GenericStore<TNode,TArg>.FirstAncestorOrSelfAccessor.Invoke(this.wrappedInstance,predicate,argument,ascendOutOfTrivia);

        public bool IsIncrementallyIdenticalTo(SyntaxNode? other) => IsIncrementallyIdenticalToAccessor.Invoke(this.wrappedInstance,other);

        /// <summary>
        /// The tokens pass through as SyntaxToken, and the variables pass in wrapper form. The
        /// result is typed as this wrapper by the accessor's delegate signature.
        /// </summary>
        public ParenthesizedVariableDesignationSyntaxWrapper Update(SyntaxToken openParenToken,SeparatedSyntaxListWrapper<VariableDesignationSyntaxWrapper> variables,SyntaxToken closeParenToken) => UpdateAccessor.Invoke(this.wrappedInstance,openParenToken,variables,closeParenToken);

        /// <summary>
        /// The With methods each replace one part through their own accessor and return the
        /// accessor's result rather than changing this wrapper's field.
        /// </summary>
        public ParenthesizedVariableDesignationSyntaxWrapper WithCloseParenToken(SyntaxToken closeParenToken) => WithCloseParenTokenAccessor.Invoke(this.wrappedInstance,closeParenToken);

        public ParenthesizedVariableDesignationSyntaxWrapper WithOpenParenToken(SyntaxToken openParenToken) => WithOpenParenTokenAccessor.Invoke(this.wrappedInstance,openParenToken);

        public ParenthesizedVariableDesignationSyntaxWrapper WithVariables(SeparatedSyntaxListWrapper<VariableDesignationSyntaxWrapper> variables) => WithVariablesAccessor.Invoke(this.wrappedInstance,variables);

        /// <summary>
        /// This goes through From. A null node gives a default wrapper, and a node of another kind
        /// throws InvalidCastException.
        /// </summary>
        public static explicit operator ParenthesizedVariableDesignationSyntaxWrapper(SyntaxNode instance) { return From(instance); }

        /// <summary>
        /// The stored node comes back without any check, so a default wrapper converts to null.
        /// </summary>
        public static implicit operator CSharpSyntaxNode(ParenthesizedVariableDesignationSyntaxWrapper wrapper) { return wrapper.wrappedInstance; }

        /// <summary>
        /// This is the non-throwing version of From: when IsInstance rejects the node, the nullable
        /// result is null rather than an exception.
        /// </summary>
        internal static ParenthesizedVariableDesignationSyntaxWrapper? FromOrDefault(SyntaxNode instance)
        {
            if (!IsInstance(instance))
            {
                return null;
            }

            return new ParenthesizedVariableDesignationSyntaxWrapper((CSharpSyntaxNode)instance);
        }
        /// <summary>
        /// As and To are read from the node and returned unchanged.
        /// </summary>
        public SyntaxNodeAs As => this.wrappedInstance.As;

        public SyntaxNodeTo To => this.wrappedInstance.To;

        /// <summary>
        /// The null test comes first, so a null node yields a default wrapper without being passed
        /// to IsInstance. The error message names the node's runtime type so a mismatch can be
        /// traced.
        /// </summary>
        public static ParenthesizedVariableDesignationSyntaxWrapper From(SyntaxNode instance)
        {
            if (instance == null)
            {
                return default(ParenthesizedVariableDesignationSyntaxWrapper);
            }
            else if (IsInstance(instance))
            {
                return new ParenthesizedVariableDesignationSyntaxWrapper((CSharpSyntaxNode)instance);
            }
            else
            {
                throw new InvalidCastException("Cannot cast '" + instance.GetType().FullName + "' to '" + "Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedVariableDesignationSyntax" + "'");
            }
        }

        /// <summary>
        /// The answer comes from CanWrap on the resolved type. It receives this struct's
        /// ConcurrentDictionary of per-Type results, which is shared by every call and thread.
        /// </summary>
        public static bool IsInstance(SyntaxNode instance)
        {
            return WrappedType.CanWrap(CanWrapCache, instance);
        }

        /// <summary>
        /// The upcast rewraps the same node through VariableDesignationSyntaxWrapper.From, which
        /// applies that wrapper's own checks.
        /// </summary>
        public static implicit operator VariableDesignationSyntaxWrapper(ParenthesizedVariableDesignationSyntaxWrapper up)
        {
            return VariableDesignationSyntaxWrapper.From(up.WrappedInstance);
        }

        /// <summary>
        /// The downcast calls From. A base wrapper holding a null node gives a default value, and
        /// one holding any other designation kind throws InvalidCastException.
        /// </summary>
        public static explicit operator ParenthesizedVariableDesignationSyntaxWrapper(VariableDesignationSyntaxWrapper down)
        {
            return From(down.WrappedInstance);
        }

        /// <summary>
        /// Static field initializers run in textual order, and every accessor below passes
        /// WrappedType to AccessorFactory. This field must therefore stay above them, or they would
        /// be built from a null type.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedVariableDesignationSyntax");
        /// <summary>
        /// This cache is scoped to this struct and keyed by runtime Type. It is only handed to
        /// CanWrap inside IsInstance.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();

        /// <summary>
        /// The property accessors are created once, when the struct's static fields are
        /// initialized, and are reused by every instance.
        /// </summary>
        private static readonly Func<CSharpSyntaxNode, SyntaxToken> CloseParenTokenAccessor = AccessorFactory.CreateProperty<Func<CSharpSyntaxNode, SyntaxToken>>(WrappedType, "CloseParenToken");
        private static readonly Func<CSharpSyntaxNode, SyntaxToken> OpenParenTokenAccessor = AccessorFactory.CreateProperty<Func<CSharpSyntaxNode, SyntaxToken>>(WrappedType, "OpenParenToken");
        private static readonly Func<CSharpSyntaxNode, SeparatedSyntaxListWrapper<VariableDesignationSyntaxWrapper>> VariablesAccessor = AccessorFactory.CreateProperty<Func<CSharpSyntaxNode, SeparatedSyntaxListWrapper<VariableDesignationSyntaxWrapper>>>(WrappedType, "Variables");
        /// <summary>
        /// The method accessors pass an empty Type array as the third argument. The generic store
        /// below passes its two type arguments in that position.
        /// </summary>
        private static readonly Func<CSharpSyntaxNode, VariableDesignationSyntaxWrapper[], ParenthesizedVariableDesignationSyntaxWrapper> AddVariablesAccessor = AccessorFactory.CreateMethod<Func<CSharpSyntaxNode, VariableDesignationSyntaxWrapper[], ParenthesizedVariableDesignationSyntaxWrapper>>(WrappedType, "AddVariables", Array.Empty<Type>());
        private static readonly Func<CSharpSyntaxNode, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<CSharpSyntaxNode, int, bool>>(WrappedType, "ContainsDirective", Array.Empty<Type>());
        /// <summary>
        /// The delegate takes a plain SyntaxNode for the other node, so IsIncrementallyIdenticalTo
        /// passes its argument through without converting it.
        /// </summary>
        private static readonly Func<CSharpSyntaxNode, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<CSharpSyntaxNode, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo", Array.Empty<Type>());
        private static readonly Func<CSharpSyntaxNode, SyntaxToken, SeparatedSyntaxListWrapper<VariableDesignationSyntaxWrapper>, SyntaxToken, ParenthesizedVariableDesignationSyntaxWrapper> UpdateAccessor = AccessorFactory.CreateMethod<Func<CSharpSyntaxNode, SyntaxToken, SeparatedSyntaxListWrapper<VariableDesignationSyntaxWrapper>, SyntaxToken, ParenthesizedVariableDesignationSyntaxWrapper>>(WrappedType, "Update", Array.Empty<Type>());
        private static readonly Func<CSharpSyntaxNode, SyntaxToken, ParenthesizedVariableDesignationSyntaxWrapper> WithCloseParenTokenAccessor = AccessorFactory.CreateMethod<Func<CSharpSyntaxNode, SyntaxToken, ParenthesizedVariableDesignationSyntaxWrapper>>(WrappedType, "WithCloseParenToken", Array.Empty<Type>());
        private static readonly Func<CSharpSyntaxNode, SyntaxToken, ParenthesizedVariableDesignationSyntaxWrapper> WithOpenParenTokenAccessor = AccessorFactory.CreateMethod<Func<CSharpSyntaxNode, SyntaxToken, ParenthesizedVariableDesignationSyntaxWrapper>>(WrappedType, "WithOpenParenToken", Array.Empty<Type>());
        private static readonly Func<CSharpSyntaxNode, SeparatedSyntaxListWrapper<VariableDesignationSyntaxWrapper>, ParenthesizedVariableDesignationSyntaxWrapper> WithVariablesAccessor = AccessorFactory.CreateMethod<Func<CSharpSyntaxNode, SeparatedSyntaxListWrapper<VariableDesignationSyntaxWrapper>, ParenthesizedVariableDesignationSyntaxWrapper>>(WrappedType, "WithVariables", Array.Empty<Type>());

        /// <summary>
        /// A generic static class gives each (TNode, TArg) pair its own static field. That pair
        /// exists only on a generic method, so it cannot be cached in one field of the struct.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
        {
            /// <summary>
            /// The Type array here carries TNode and TArg. It is filled when this closed class is
            /// first touched, which happens on the first call of the matching FirstAncestorOrSelf
            /// overload.
            /// </summary>
            public static readonly Func<CSharpSyntaxNode, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<CSharpSyntaxNode, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", new Type[] { typeof(TNode), typeof(TArg) });
        }
    }
}
