/*
 * Exposes ContainsDirective, FirstAncestorOrSelf and IsIncrementallyIdenticalTo as extension
 * methods on four Roslyn syntax node types. Each method forwards to a delegate that
 * AccessorFactory.CreateMethod builds from the node type, the method name and any generic type
 * arguments. Each class builds its non-generic delegates once, in its static initializer, and each
 * public method passes its own arguments straight to the stored delegate with no checks of its
 * own. The four classes repeat one pattern and share no fields with each other.
 */
using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer;

/// <summary>
/// The delegates target AnonymousObjectMemberDeclaratorSyntax, so each call forwards to a member
/// resolved on that type.
/// </summary>
public static class AnonymousObjectMemberDeclaratorSyntaxShimExtensions
{
    /// <summary>
    /// Must stay declared above the accessor fields: static initializers run in textual order, so
    /// an accessor placed earlier would be built while this is still null.
    /// </summary>
    private static readonly Type WrappedType = typeof(AnonymousObjectMemberDeclaratorSyntax);
    /// <summary>
    /// The empty type-argument array marks a non-generic target. nameof yields the extension
    /// method's own name, so renaming the extension method also changes the member being looked up.
    /// </summary>
    private static readonly Func<AnonymousObjectMemberDeclaratorSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<AnonymousObjectMemberDeclaratorSyntax, int, bool>>(WrappedType, nameof(ContainsDirective), []);
    /// <summary>
    /// A generic static class gets a separate static field for each closed TNode and TArg pair. The
    /// accessor for a pair is built the first time that pair is used and is reused after that.
    /// </summary>
    private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
    {
        /// <summary>
        /// The type-argument array passes TNode and TArg in that order, matching the generic
        /// parameters of FirstAncestorOrSelf. If CreateMethod throws here, the error surfaces as a
        /// TypeInitializationException on the first call for that pair, not when the outer class
        /// loads.
        /// </summary>
        public static readonly Func<AnonymousObjectMemberDeclaratorSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<AnonymousObjectMemberDeclaratorSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, nameof(FirstAncestorOrSelf), [typeof(TNode), typeof(TArg)]);
    }
    /// <summary>
    /// Declared as taking the base SyntaxNode, so any node can be passed as the comparison target.
    /// </summary>
    private static readonly Func<AnonymousObjectMemberDeclaratorSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<AnonymousObjectMemberDeclaratorSyntax, SyntaxNode, bool>>(WrappedType, nameof(IsIncrementallyIdenticalTo), []);

    /// <summary>
    /// A throw from CreateMethod in this class's static initializer makes any of these methods fail
    /// with TypeInitializationException.
    /// </summary>
    public static bool ContainsDirective(this AnonymousObjectMemberDeclaratorSyntax wrappedInstance, int rawKind)
        => ContainsDirectiveAccessor(wrappedInstance, rawKind);
    /// <summary>
    /// The caller's predicate, argument and trivia flag pass through unchanged. Whatever node the
    /// delegate returns, including null, reaches the caller as is.
    /// </summary>
    public static TNode FirstAncestorOrSelf<TNode, TArg>(this AnonymousObjectMemberDeclaratorSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : SyntaxNode
        => FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
    public static bool IsIncrementallyIdenticalTo(this AnonymousObjectMemberDeclaratorSyntax wrappedInstance, SyntaxNode other)
        => IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
}

/// <summary>
/// Same pattern as the class above, with delegates aimed at
/// AnonymousObjectCreationExpressionSyntax.
/// </summary>
public static class AnonymousObjectCreationExpressionSyntaxShimExtensions
{
    /// <summary>
    /// Must precede the accessor fields below for the same initialization-order reason.
    /// </summary>
    private static readonly Type WrappedType = typeof(AnonymousObjectCreationExpressionSyntax);
    private static readonly Func<AnonymousObjectCreationExpressionSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<AnonymousObjectCreationExpressionSyntax, int, bool>>(WrappedType, nameof(ContainsDirective), []);
    /// <summary>
    /// The nested store is private per outer class. Caches for one node type never serve another,
    /// even for the same TNode and TArg.
    /// </summary>
    private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
    {
        public static readonly Func<AnonymousObjectCreationExpressionSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<AnonymousObjectCreationExpressionSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, nameof(FirstAncestorOrSelf), [typeof(TNode), typeof(TArg)]);
    }
    private static readonly Func<AnonymousObjectCreationExpressionSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<AnonymousObjectCreationExpressionSyntax, SyntaxNode, bool>>(WrappedType, nameof(IsIncrementallyIdenticalTo), []);

    public static bool ContainsDirective(this AnonymousObjectCreationExpressionSyntax wrappedInstance, int rawKind)
        => ContainsDirectiveAccessor(wrappedInstance, rawKind);
    /// <summary>
    /// Fetching the accessor through the nested class forces that pair's delegate to be created on
    /// first use.
    /// </summary>
    public static TNode FirstAncestorOrSelf<TNode, TArg>(this AnonymousObjectCreationExpressionSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : SyntaxNode
        => FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
    public static bool IsIncrementallyIdenticalTo(this AnonymousObjectCreationExpressionSyntax wrappedInstance, SyntaxNode other)
        => IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
}

/// <summary>
/// Same forwarding pattern for ArrayCreationExpressionSyntax.
/// </summary>
public static class ArrayCreationExpressionSyntaxShimExtensions
{
    private static readonly Type WrappedType = typeof(ArrayCreationExpressionSyntax);
    /// <summary>
    /// Built eagerly, so it exists whether or not ContainsDirective is ever called on this type.
    /// </summary>
    private static readonly Func<ArrayCreationExpressionSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<ArrayCreationExpressionSyntax, int, bool>>(WrappedType, nameof(ContainsDirective), []);
    /// <summary>
    /// Only the generic method is cached lazily per type-argument pair; the two non-generic
    /// accessors are built once for the whole class.
    /// </summary>
    private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
    {
        public static readonly Func<ArrayCreationExpressionSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<ArrayCreationExpressionSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, nameof(FirstAncestorOrSelf), [typeof(TNode), typeof(TArg)]);
    }
    private static readonly Func<ArrayCreationExpressionSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<ArrayCreationExpressionSyntax, SyntaxNode, bool>>(WrappedType, nameof(IsIncrementallyIdenticalTo), []);

    public static bool ContainsDirective(this ArrayCreationExpressionSyntax wrappedInstance, int rawKind)
        => ContainsDirectiveAccessor(wrappedInstance, rawKind);
    public static TNode FirstAncestorOrSelf<TNode, TArg>(this ArrayCreationExpressionSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : SyntaxNode
        => FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
    public static bool IsIncrementallyIdenticalTo(this ArrayCreationExpressionSyntax wrappedInstance, SyntaxNode other)
        => IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
}

/// <summary>
/// Same forwarding pattern for ImplicitArrayCreationExpressionSyntax, the last of the four wrapped
/// node types.
/// </summary>
public static class ImplicitArrayCreationExpressionSyntaxShimExtensions
{
    private static readonly Type WrappedType = typeof(ImplicitArrayCreationExpressionSyntax);
    /// <summary>
    /// Passes rawKind as an int unchanged, so callers supply the numeric kind value themselves.
    /// </summary>
    private static readonly Func<ImplicitArrayCreationExpressionSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<ImplicitArrayCreationExpressionSyntax, int, bool>>(WrappedType, nameof(ContainsDirective), []);
    /// <summary>
    /// One cached accessor per TNode and TArg pair, separate from the caches of the other three
    /// classes.
    /// </summary>
    private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
    {
        public static readonly Func<ImplicitArrayCreationExpressionSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<ImplicitArrayCreationExpressionSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, nameof(FirstAncestorOrSelf), [typeof(TNode), typeof(TArg)]);
    }
    private static readonly Func<ImplicitArrayCreationExpressionSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<ImplicitArrayCreationExpressionSyntax, SyntaxNode, bool>>(WrappedType, nameof(IsIncrementallyIdenticalTo), []);

    public static bool ContainsDirective(this ImplicitArrayCreationExpressionSyntax wrappedInstance, int rawKind)
        => ContainsDirectiveAccessor(wrappedInstance, rawKind);
    /// <summary>
    /// Any exception thrown by the target method propagates unchanged through this call.
    /// </summary>
    public static TNode FirstAncestorOrSelf<TNode, TArg>(this ImplicitArrayCreationExpressionSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : SyntaxNode
        => FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
    /// <summary>
    /// A null other is handed to the delegate unchecked, so its handling rests on the target
    /// method.
    /// </summary>
    public static bool IsIncrementallyIdenticalTo(this ImplicitArrayCreationExpressionSyntax wrappedInstance, SyntaxNode other)
        => IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
}
