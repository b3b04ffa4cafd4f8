/*
 * Exposes members of NullableTypeSyntax through delegates built once, in static field
 * initializers, from the wrapped type and each member's name string, and called by thin forwarding
 * methods. Property getters become plain static get_ methods taking the node as a parameter, while
 * methods become extension methods. The generic FirstAncestorOrSelf needs one delegate per pair of
 * type arguments, so a nested generic static class holds each closed delegate. Every call passes
 * its arguments through unchanged and returns the delegate's result.
 */
using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer;

/// <summary>
/// Source: https://github.com/dotnet/roslyn/blob/main/src/Compilers/CSharp/Portable/Generated/Syntax.xml.Main.Generated.cs
/// </summary>
public static class NullableTypeSyntaxShimExtensions
{
    /// <summary>
    /// The accessor initializers below read this field, and static initializers run in textual
    /// order, so it must stay declared above them.
    /// </summary>
    private static readonly Type WrappedType = typeof(NullableTypeSyntax);

    /// <summary>
    /// Each delegate signature must match the member: the node first, then the member's parameters,
    /// then its return type.
    /// </summary>
    private static readonly Func<NullableTypeSyntax, bool> IsNintAccessor = AccessorFactory.CreateProperty<Func<NullableTypeSyntax, bool>>(WrappedType, "IsNint");
    private static readonly Func<NullableTypeSyntax, bool> IsNotNullAccessor = AccessorFactory.CreateProperty<Func<NullableTypeSyntax, bool>>(WrappedType, "IsNotNull");
    private static readonly Func<NullableTypeSyntax, bool> IsNuintAccessor = AccessorFactory.CreateProperty<Func<NullableTypeSyntax, bool>>(WrappedType, "IsNuint");
    private static readonly Func<NullableTypeSyntax, bool> IsUnmanagedAccessor = AccessorFactory.CreateProperty<Func<NullableTypeSyntax, bool>>(WrappedType, "IsUnmanaged");

    private static readonly Func<NullableTypeSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<NullableTypeSyntax, int, bool>>(WrappedType, "ContainsDirective");
    private static readonly Func<NullableTypeSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<NullableTypeSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

    /// <summary>
    /// Not an extension method, so callers write get_IsNint(node) rather than node.get_IsNint().
    /// </summary>
    public static bool get_IsNint(NullableTypeSyntax wrappedInstance) =>
        IsNintAccessor(wrappedInstance);

    public static bool get_IsNotNull(NullableTypeSyntax wrappedInstance) =>
        IsNotNullAccessor(wrappedInstance);

    public static bool get_IsNuint(NullableTypeSyntax wrappedInstance) =>
        IsNuintAccessor(wrappedInstance);

    public static bool get_IsUnmanaged(NullableTypeSyntax wrappedInstance) =>
        IsUnmanagedAccessor(wrappedInstance);

    public static bool ContainsDirective(this NullableTypeSyntax wrappedInstance, int rawKind) =>
        ContainsDirectiveAccessor(wrappedInstance, rawKind);

    /// <summary>
    /// The nested store's static field is initialized the first time a given TNode and TArg pair is
    /// used.
    /// </summary>
    public static TNode FirstAncestorOrSelf<TNode, TArg>(this NullableTypeSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
        where TNode : SyntaxNode =>
        FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

    public static bool IsIncrementallyIdenticalTo(this NullableTypeSyntax wrappedInstance, SyntaxNode other) =>
        IsIncrementallyIdenticalToAccessor(wrappedInstance, other);

    /// <summary>
    /// Each distinct pair of type arguments gets its own static class and delegate, so TArg=int and
    /// TArg=string are cached separately.
    /// </summary>
    private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
        where TNode : SyntaxNode
    {
        /// <summary>
        /// Passing typeof(TNode) and typeof(TArg) lets the factory target the method closed over
        /// these arguments.
        /// </summary>
        public static readonly Func<NullableTypeSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<NullableTypeSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
    }
}
