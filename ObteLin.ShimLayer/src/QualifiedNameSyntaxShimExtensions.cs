/*
 * Adds members to Roslyn's QualifiedNameSyntax that forward to delegates built once by
 * AccessorFactory from the wrapped type and a member name. Four boolean property reads are bound
 * with CreateProperty and exposed as plain static methods with a get_ prefix. The other members
 * are extension methods bound with CreateMethod. The generic FirstAncestorOrSelf takes its
 * delegate from a nested class that holds one delegate per pair of type arguments.
 */
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer;
using ObteLin.ShimLayer.Common;
using System;

namespace ObteLin.ShimLayer;
public static class QualifiedNameSyntaxShimExtensions
{
    /// <summary>
    /// The initializers below use this value, and static field initializers run in textual order,
    /// so this field must stay above them.
    /// </summary>
    private static readonly Type WrappedType = typeof(QualifiedNameSyntax);
    /// <summary>
    /// These four fields use CreateProperty with a Func from the node to bool, so each reads the
    /// named property of the instance passed in.
    /// </summary>
    private static readonly Func<QualifiedNameSyntax, bool> IsNintAccessor = AccessorFactory.CreateProperty<Func<QualifiedNameSyntax, bool>>(WrappedType, "IsNint");
    private static readonly Func<QualifiedNameSyntax, bool> IsNotNullAccessor = AccessorFactory.CreateProperty<Func<QualifiedNameSyntax, bool>>(WrappedType, "IsNotNull");
    private static readonly Func<QualifiedNameSyntax, bool> IsNuintAccessor = AccessorFactory.CreateProperty<Func<QualifiedNameSyntax, bool>>(WrappedType, "IsNuint");
    private static readonly Func<QualifiedNameSyntax, bool> IsUnmanagedAccessor = AccessorFactory.CreateProperty<Func<QualifiedNameSyntax, bool>>(WrappedType, "IsUnmanaged");
    private static readonly Func<QualifiedNameSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<QualifiedNameSyntax, int, bool>>(WrappedType, "ContainsDirective");
    private static readonly Func<QualifiedNameSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<QualifiedNameSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

    /// <summary>
    /// The get_ methods have no this modifier, so callers pass the node explicitly as an argument
    /// rather than using extension syntax.
    /// </summary>
    public static bool get_IsNint(QualifiedNameSyntax wrappedInstance) =>
            IsNintAccessor(wrappedInstance);

    public static bool get_IsNotNull(QualifiedNameSyntax wrappedInstance) =>
            IsNotNullAccessor(wrappedInstance);

    public static bool get_IsNuint(QualifiedNameSyntax wrappedInstance) =>
            IsNuintAccessor(wrappedInstance);

    public static bool get_IsUnmanaged(QualifiedNameSyntax wrappedInstance) =>
            IsUnmanagedAccessor(wrappedInstance);

    public static bool ContainsDirective(this QualifiedNameSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);

    /// <summary>
    /// Uses the nested store because a delegate whose type contains TNode and TArg cannot sit in a
    /// non-generic static field.
    /// </summary>
    public static TNode FirstAncestorOrSelf<TNode, TArg>(this QualifiedNameSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
        where TNode : SyntaxNode =>
        FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

    public static bool IsIncrementallyIdenticalTo(this QualifiedNameSyntax wrappedInstance, SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);

    /// <summary>
    /// Each distinct TNode/TArg pair gets its own static field here, built on that pair's first
    /// call and then reused.
    /// </summary>
    private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
        where TNode : SyntaxNode
    {
        public static readonly Func<QualifiedNameSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<QualifiedNameSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", new Type[] { typeof(TNode), typeof(TArg) });
    }
}
