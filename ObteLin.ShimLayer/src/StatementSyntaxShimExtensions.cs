/*
 * Provides StatementSyntax with attribute-list access, directive and identity checks, and ancestor
 * search, all routed through delegates built by AccessorFactory. The property reader comes from
 * CreateProperty, while the method delegates come from CreateMethod. Each takes the wrapped type
 * and a member name. Every non-generic delegate is a static field, created once when the class
 * initializes. The generic ancestor search is created separately for each type-argument pair, in a
 * nested class.
 */
#pragma warning disable RS0026
#pragma warning disable S3฿3
#pragma warning disable CS0436 // Potential conflict with API surface.
using System;
using System.Collections.Immutable;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer;

public static class StatementSyntaxShimExtensions
{
    /// <summary>
    /// This field comes before every accessor field so that it has a value when their initializers
    /// run, since static initializers follow declaration order.
    /// </summary>
    private static readonly System.Type WrappedType = typeof(StatementSyntax);
    /// <summary>
    /// Unlike the other fields, this one is made with CreateProperty, because AttributeLists is
    /// read as a property and not called as a method.
    /// </summary>
    private static readonly System.Func<StatementSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>> AttributeListsAccessor = AccessorFactory.CreateProperty<System.Func<StatementSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>>>(WrappedType, "AttributeLists");
    private static readonly System.Func<StatementSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[], Microsoft.CodeAnalysis.CSharp.Syntax.StatementSyntax> AddAttributeListsAccessor = AccessorFactory.CreateMethod<System.Func<StatementSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[], Microsoft.CodeAnalysis.CSharp.Syntax.StatementSyntax>>(WrappedType, "AddAttributeLists");
    private static readonly System.Func<StatementSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<System.Func<StatementSyntax, int, bool>>(WrappedType, "ContainsDirective");
    private static readonly System.Func<StatementSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<System.Func<StatementSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo");
    private static readonly System.Func<StatementSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, Microsoft.CodeAnalysis.CSharp.Syntax.StatementSyntax> WithAttributeListsAccessor = AccessorFactory.CreateMethod<System.Func<StatementSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, Microsoft.CodeAnalysis.CSharp.Syntax.StatementSyntax>>(WrappedType, "WithAttributeLists");

    /// <summary>
    /// This method has no this modifier, so it is called as
    /// StatementSyntaxShimExtensions.get_AttributeLists(node) and cannot be called on the node
    /// itself.
    /// </summary>
    public static Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax> get_AttributeLists(StatementSyntax wrappedInstance)
    {
        return AttributeListsAccessor.Invoke(wrappedInstance);
    }
    /// <summary>
    /// Because of params, a call such as node.AddAttributeLists(a, b) passes a two-element array. A
    /// call with no items passes an empty array.
    /// </summary>
    public static Microsoft.CodeAnalysis.CSharp.Syntax.StatementSyntax AddAttributeLists(this StatementSyntax wrappedInstance, params Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[] items)
    {
        return AddAttributeListsAccessor.Invoke(wrappedInstance, items);
    }
    public static bool ContainsDirective(this StatementSyntax wrappedInstance, int rawKind)
    {
        return ContainsDirectiveAccessor.Invoke(wrappedInstance, rawKind);
    }
    /// <summary>
    /// Every argument goes to the delegate kept for this TNode and TArg pair. The first call with a
    /// new pair causes that delegate to be built.
    /// </summary>
    public static TNode FirstAncestorOrSelf<TNode, TArg>(this StatementSyntax wrappedInstance, System.Func<TNode, TArg, System.Boolean> predicate, TArg argument, System.Boolean ascendOutOfTrivia) where TNode : Microsoft.CodeAnalysis.SyntaxNode
    {
        return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
    }
    /// <summary>
    /// A generic class keeps separate statics for each closed type, so each type-argument pair gets
    /// exactly one delegate. For example, BlockSyntax with int and BlockSyntax with string give two
    /// delegates.
    /// </summary>
    private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
        where TNode : Microsoft.CodeAnalysis.SyntaxNode
    {
        public static readonly System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.StatementSyntax, System.Func<TNode, TArg, System.Boolean>, TArg, System.Boolean, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.Syntax.StatementSyntax, System.Func<TNode, TArg, System.Boolean>, TArg, System.Boolean, TNode>>(StatementSyntaxShimExtensions.WrappedType, "FirstAncestorOrSelf", typeof(TNode), typeof(TArg));
    }
    public static bool IsIncrementallyIdenticalTo(this StatementSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other)
    {
        // The other parameter uses the base SyntaxNode type, so any node is accepted, and the
        // result comes back from the delegate.
        return IsIncrementallyIdenticalToAccessor.Invoke(wrappedInstance, other);
    }
    /// <summary>
    /// The return type is StatementSyntax, so a caller that needs the derived node type, such as
    /// BlockSyntax, has to cast the result.
    /// </summary>
    public static Microsoft.CodeAnalysis.CSharp.Syntax.StatementSyntax WithAttributeLists(this StatementSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax> attributeLists)
    {
        return WithAttributeListsAccessor.Invoke(wrappedInstance, attributeLists);
    }
}
