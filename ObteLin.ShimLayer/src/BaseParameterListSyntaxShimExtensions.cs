/*
 * Wraps BaseParameterListSyntax with extension methods that each forward to a delegate created
 * once by AccessorFactory from WrappedType and a member name, passing the receiver first. Besides
 * the query members, AddParameters and WithParameters return a list typed as
 * BaseParameterListSyntax, so callers holding a derived list type must cast the result back. Outer
 * delegates are built during class initialization; FirstAncestorOrSelf gets one delegate per
 * type-argument pair from the nested generic class.
 */
using System;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer;

public static class BaseParameterListSyntaxShimExtensions
{
    /// <summary>
    /// Must precede the accessor fields below, whose initializers read it in textual order.
    /// </summary>
    private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.BaseParameterListSyntax);

    /// <summary>
    /// The delegate takes the items as a plain array, which is what the params parameter of
    /// AddParameters collects.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseParameterListSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ParameterSyntax[], Microsoft.CodeAnalysis.CSharp.Syntax.BaseParameterListSyntax> AddParametersAccessor =
        AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseParameterListSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ParameterSyntax[], Microsoft.CodeAnalysis.CSharp.Syntax.BaseParameterListSyntax>>(WrappedType, "AddParameters");

    private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseParameterListSyntax, int, bool> ContainsDirectiveAccessor =
        AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseParameterListSyntax, int, bool>>(WrappedType, "ContainsDirective");

    private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseParameterListSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor =
        AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseParameterListSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");

    /// <summary>
    /// SeparatedSyntaxList is a struct, so the list reaches the delegate by value.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseParameterListSyntax, Microsoft.CodeAnalysis.SeparatedSyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.ParameterSyntax>, Microsoft.CodeAnalysis.CSharp.Syntax.BaseParameterListSyntax> WithParametersAccessor =
        AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseParameterListSyntax, Microsoft.CodeAnalysis.SeparatedSyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.ParameterSyntax>, Microsoft.CodeAnalysis.CSharp.Syntax.BaseParameterListSyntax>>(WrappedType, "WithParameters");

    /// <summary>
    /// Called with no items, items is an empty array; an explicit null goes straight through, since
    /// this method neither checks nor copies the array.
    /// </summary>
    public static Microsoft.CodeAnalysis.CSharp.Syntax.BaseParameterListSyntax AddParameters(this Microsoft.CodeAnalysis.CSharp.Syntax.BaseParameterListSyntax wrappedInstance, params Microsoft.CodeAnalysis.CSharp.Syntax.ParameterSyntax[] items) =>
        AddParametersAccessor(wrappedInstance, items);

    public static bool ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.BaseParameterListSyntax wrappedInstance, int rawKind) =>
        ContainsDirectiveAccessor(wrappedInstance, rawKind);

    public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.BaseParameterListSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : Microsoft.CodeAnalysis.SyntaxNode =>
        FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);

    public static bool IsIncrementallyIdenticalTo(this Microsoft.CodeAnalysis.CSharp.Syntax.BaseParameterListSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other) =>
        IsIncrementallyIdenticalToAccessor(wrappedInstance, other);

    public static Microsoft.CodeAnalysis.CSharp.Syntax.BaseParameterListSyntax WithParameters(this Microsoft.CodeAnalysis.CSharp.Syntax.BaseParameterListSyntax wrappedInstance, Microsoft.CodeAnalysis.SeparatedSyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.ParameterSyntax> parameters) =>
        WithParametersAccessor(wrappedInstance, parameters);

    /// <summary>
    /// Each distinct TNode and TArg pair closes to its own class with its own static field, so the
    /// delegate is built no later than the first use of that pair and reused afterwards, and a
    /// build failure affects only that pair.
    /// </summary>
    private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : Microsoft.CodeAnalysis.SyntaxNode
    {
        public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseParameterListSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor =
            AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.BaseParameterListSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
    }
}
