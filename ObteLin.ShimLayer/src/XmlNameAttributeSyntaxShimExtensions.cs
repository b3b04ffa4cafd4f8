/*
 * Routes three members of XmlNameAttributeSyntax through delegates that AccessorFactory makes from
 * the wrapped type and a member name. Static readonly fields cache the ContainsDirective and
 * IsIncrementallyIdenticalTo delegates for all calls. A nested generic class caches one
 * FirstAncestorOrSelf delegate per TNode and TArg pair. The methods only forward, so return values
 * and exceptions are the delegate's.
 */
using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer;

public static class XmlNameAttributeSyntaxShimExtensions
{
    private static readonly Type WrappedType = typeof(XmlNameAttributeSyntax);
    /// <summary>
    /// The Func type decides which signature is matched: the instance, then an int raw kind, giving
    /// bool. If CreateMethod throws, the class's type initializer fails and any later use throws
    /// TypeInitializationException.
    /// </summary>
    private static readonly Func<XmlNameAttributeSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<XmlNameAttributeSyntax, int, bool>>(WrappedType, "ContainsDirective");
    private static readonly Func<XmlNameAttributeSyntax, SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<XmlNameAttributeSyntax, SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

    public static bool ContainsDirective(this XmlNameAttributeSyntax wrappedInstance, int rawKind)
    {
        return ContainsDirectiveAccessor(wrappedInstance, rawKind);
    }

    public static TNode FirstAncestorOrSelf<TNode, TArg>(this XmlNameAttributeSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
        where TNode : SyntaxNode
    {
        // Reaching the closed store builds the delegate for a new TNode and TArg pair once; calls
        // with a pair already seen reuse that delegate.
        return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
    }

    public static bool IsIncrementallyIdenticalTo(this XmlNameAttributeSyntax wrappedInstance, SyntaxNode other)
    {
        return IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
    }

    /// <summary>
    /// One static field exists per closed generic type, so each type argument pair keeps its own
    /// delegate. TNode and TArg are also given to CreateMethod as the method's generic arguments.
    /// </summary>
    private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : SyntaxNode
    {
        public static readonly Func<XmlNameAttributeSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor =
            AccessorFactory.CreateMethod<Func<XmlNameAttributeSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(
                WrappedType, "FirstAncestorOrSelf", new[] { typeof(TNode), typeof(TArg) });
    }
}
