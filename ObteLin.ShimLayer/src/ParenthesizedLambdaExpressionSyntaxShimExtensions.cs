/*
 * Exposes members of Roslyn's ParenthesizedLambdaExpressionSyntax through delegates instead of
 * direct member calls. Each private static field holds one delegate, obtained from AccessorFactory
 * by passing the wrapped type, the member name as a string and a list of generic type arguments.
 * Each public method forwards its arguments to exactly one of those delegates and returns the
 * result unchanged. The non-generic delegates are created during type initialization, before any
 * of them is first used. The delegate for the generic FirstAncestorOrSelf is created separately
 * for each pair of type arguments inside a nested generic class, and the class keeps no other
 * state, so its calls need no particular order.
 */
using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    /// <summary>
    /// Static class of forwarding methods. Every public member except the get_ methods is declared
    /// as an extension on ParenthesizedLambdaExpressionSyntax, so callers write node.WithBlock(b).
    /// The get_ methods take the node as an ordinary argument, as in get_Block(node).
    /// </summary>
    public static class ParenthesizedLambdaExpressionSyntaxShimExtensions
    {
        /// <summary>
        /// Shared target for every accessor below. Static field initializers run in textual order,
        /// so this must stay the first field; otherwise the later initializers would read it while
        /// it is still null.
        /// </summary>
        private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax);
        /// <summary>
        /// Property accessors are requested by property name with no generic type arguments. The
        /// delegate type fixes the result as a SyntaxList, which is a struct, so this accessor
        /// yields a value and never a null reference.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>> get_AttributeListsAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>>>(WrappedType, "AttributeLists");
        /// <summary>
        /// Block and ExpressionBody (next line) are the two alternative bodies of a lambda; a
        /// parsed lambda normally has one set and the other null, so callers reading either should
        /// be ready for null.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.BlockSyntax> get_BlockAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.BlockSyntax>>(WrappedType, "Block");
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax> get_ExpressionBodyAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax>>(WrappedType, "ExpressionBody");
        /// <summary>
        /// Modifiers is a SyntaxTokenList, a struct, so unlike Block it cannot be null; a lambda
        /// written without static or async yields a list with Count 0.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax, Microsoft.CodeAnalysis.SyntaxTokenList> get_ModifiersAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax, Microsoft.CodeAnalysis.SyntaxTokenList>>(WrappedType, "Modifiers");
        /// <summary>
        /// ReturnType holds an explicit return type written before the parameter list, such as int
        /// in int (x) =&gt; x.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax> get_ReturnTypeAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax>>(WrappedType, "ReturnType");
        /// <summary>
        /// Methods are requested with the member name and Array.Empty&lt;Type&gt;(), an empty list
        /// of generic type arguments for a non-generic member. The delegate takes the node first,
        /// then the member's own arguments in order.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[], Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax> AddAttributeListsAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[], Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax>>(WrappedType, "AddAttributeLists", Array.Empty<Type>());
        /// <summary>
        /// AddBlockAttributeLists and AddBlockStatements (next line) work on the block body rather
        /// than on the lambda's own attribute lists.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[], Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax> AddBlockAttributeListsAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[], Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax>>(WrappedType, "AddBlockAttributeLists", Array.Empty<Type>());
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.StatementSyntax[], Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax> AddBlockStatementsAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.StatementSyntax[], Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax>>(WrappedType, "AddBlockStatements", Array.Empty<Type>());
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax, Microsoft.CodeAnalysis.SyntaxToken[], Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax> AddModifiersAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax, Microsoft.CodeAnalysis.SyntaxToken[], Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax>>(WrappedType, "AddModifiers", Array.Empty<Type>());
        /// <summary>
        /// The int is a raw syntax kind, the numeric value of a SyntaxKind member; callers pass,
        /// for example, (int)SyntaxKind.IfDirectiveTrivia.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax, int, bool> ContainsDirectiveAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax, int, bool>>(WrappedType, "ContainsDirective", Array.Empty<Type>());
        /// <summary>
        /// Nested generic holder: each distinct TNode and TArg pair closes a separate type with its
        /// own static field. The accessor for, say, TNode = BlockSyntax and TArg = int is created
        /// on first use of that pair and then reused, and a second pair gets its own delegate. The
        /// constraint repeats the one on FirstAncestorOrSelf so its type arguments can be passed
        /// through.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
        where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            /// <summary>
            /// Unlike the other accessors, this one passes typeof(TNode) and typeof(TArg) as
            /// generic type arguments, in that order.
            /// </summary>
            public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax, System.Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax, System.Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", new Type[] { typeof(TNode), typeof(TArg) });
        }
        /// <summary>
        /// The other node is typed as the general SyntaxNode, so any node, not only a lambda, can
        /// be passed.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo", Array.Empty<Type>());
        /// <summary>
        /// This field and the next three all name "Update" with an empty generic argument list, so
        /// only their delegate signatures differ. Editing one of these signatures means the
        /// matching public Update must change the same way. This one takes attribute lists,
        /// modifiers, parameter list, arrow token, block and expression body, with no return type.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, Microsoft.CodeAnalysis.SyntaxTokenList, Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.BlockSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax> UpdateAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, Microsoft.CodeAnalysis.SyntaxTokenList, Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.BlockSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax>>(WrappedType, "Update", Array.Empty<Type>());
        /// <summary>
        /// Same shape as the previous Update delegate, with a TypeSyntax return type slotted
        /// between modifiers and parameter list.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, Microsoft.CodeAnalysis.SyntaxTokenList, Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.BlockSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax> UpdateAccessor_Overload2 = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, Microsoft.CodeAnalysis.SyntaxTokenList, Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.BlockSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax>>(WrappedType, "Update", Array.Empty<Type>());
        /// <summary>
        /// Takes a single async keyword token in place of attribute lists and a modifier list.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.BlockSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax> UpdateAccessor_Overload4 = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.BlockSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax>>(WrappedType, "Update", Array.Empty<Type>());
        /// <summary>
        /// Takes a modifier list but no attribute lists or return type.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax, Microsoft.CodeAnalysis.SyntaxTokenList, Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.BlockSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax> UpdateAccessor_Overload5 = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax, Microsoft.CodeAnalysis.SyntaxTokenList, Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.BlockSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax>>(WrappedType, "Update", Array.Empty<Type>());
        /// <summary>
        /// Each With accessor replaces one part of the node. Roslyn nodes are immutable, so the
        /// result is a new node and the original stays as it was.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax> WithAttributeListsAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax>>(WrappedType, "WithAttributeLists", Array.Empty<Type>());
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.BlockSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax> WithBlockAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.BlockSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax>>(WrappedType, "WithBlock", Array.Empty<Type>());
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax> WithExpressionBodyAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax>>(WrappedType, "WithExpressionBody", Array.Empty<Type>());
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax, Microsoft.CodeAnalysis.SyntaxTokenList, Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax> WithModifiersAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax, Microsoft.CodeAnalysis.SyntaxTokenList, Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax>>(WrappedType, "WithModifiers", Array.Empty<Type>());
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax> WithReturnTypeAccessor = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax>>(WrappedType, "WithReturnType", Array.Empty<Type>());
        /// <summary>
        /// Called as get_AttributeLists(node), not node.get_AttributeLists(), because the parameter
        /// has no this modifier.
        /// </summary>
        public static Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax> get_AttributeLists(Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax wrappedInstance) =>
            get_AttributeListsAccessor(wrappedInstance);
        /// <summary>
        /// Returns null when the lambda has an expression body, as in (x) =&gt; x + 1.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.BlockSyntax get_Block(Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax wrappedInstance) =>
            get_BlockAccessor(wrappedInstance);
        /// <summary>
        /// For (x) =&gt; x + 1 this returns the x + 1 expression; for (x) =&gt; { return x; } it
        /// returns null.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax get_ExpressionBody(Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax wrappedInstance) =>
            get_ExpressionBodyAccessor(wrappedInstance);
        /// <summary>
        /// For static async (x) =&gt; x the list holds two tokens, static then async.
        /// </summary>
        public static Microsoft.CodeAnalysis.SyntaxTokenList get_Modifiers(Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax wrappedInstance) =>
            get_ModifiersAccessor(wrappedInstance);
        /// <summary>
        /// Returns null for (x) =&gt; x and the int type node for int (x) =&gt; x.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax get_ReturnType(Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax wrappedInstance) =>
            get_ReturnTypeAccessor(wrappedInstance);
        /// <summary>
        /// The params array lets callers pass lists one by one; calling with no arguments passes an
        /// empty array rather than null. The new node has the items appended after any existing
        /// attribute lists.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax AddAttributeLists(this Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax wrappedInstance, params Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[] items) =>
            AddAttributeListsAccessor(wrappedInstance, items);
        /// <summary>
        /// Forwards the items as one array; the returned lambda's block carries the added attribute
        /// lists.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax AddBlockAttributeLists(this Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax wrappedInstance, params Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[] items) =>
            AddBlockAttributeListsAccessor(wrappedInstance, items);
        /// <summary>
        /// Statements are appended to the block body in argument order, so AddBlockStatements(a, b)
        /// places a before b after any existing statements.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax AddBlockStatements(this Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax wrappedInstance, params Microsoft.CodeAnalysis.CSharp.Syntax.StatementSyntax[] items) =>
            AddBlockStatementsAccessor(wrappedInstance, items);
        /// <summary>
        /// For AddModifiers(staticToken) the items array has length 1, and the token is appended to
        /// the existing modifier list.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax AddModifiers(this Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax wrappedInstance, params Microsoft.CodeAnalysis.SyntaxToken[] items) =>
            AddModifiersAccessor(wrappedInstance, items);
        /// <summary>
        /// Returns whether a directive of the given raw kind appears within this node, e.g.
        /// ContainsDirective((int)SyntaxKind.IfDirectiveTrivia).
        /// </summary>
        public static bool ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);
        /// <summary>
        /// Walks upward from this lambda, the lambda itself included, and returns the first node of
        /// type TNode for which predicate(node, argument) is true, or null if none matches. The
        /// argument reaches each predicate call, so the predicate can be a static lambda.
        /// ascendOutOfTrivia decides whether the walk continues from structured trivia into the
        /// token that holds it.
        /// </summary>
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax wrappedInstance, System.Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
            where TNode : Microsoft.CodeAnalysis.SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        /// <summary>
        /// Compares against any SyntaxNode. In Roslyn this is true when both nodes share the same
        /// underlying green node, as happens when an incremental reparse reuses an unchanged
        /// subtree.
        /// </summary>
        public static bool IsIncrementallyIdenticalTo(this Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
        /// <summary>
        /// Builds a new lambda from all given parts at once. Each argument replaces its matching
        /// part, so pass the current value, such as node.ParameterList, for any part that should
        /// stay.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax Update(this Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax> attributeLists, Microsoft.CodeAnalysis.SyntaxTokenList modifiers, Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax parameterList, Microsoft.CodeAnalysis.SyntaxToken arrowToken, Microsoft.CodeAnalysis.CSharp.Syntax.BlockSyntax block, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax expressionBody) =>
            UpdateAccessor(wrappedInstance, attributeLists, modifiers, parameterList, arrowToken, block, expressionBody);
        /// <summary>
        /// Same as the overload above plus returnType between modifiers and parameterList; passing
        /// null for returnType gives a lambda with no explicit return type.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax Update(this Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax> attributeLists, Microsoft.CodeAnalysis.SyntaxTokenList modifiers, Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax returnType, Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax parameterList, Microsoft.CodeAnalysis.SyntaxToken arrowToken, Microsoft.CodeAnalysis.CSharp.Syntax.BlockSyntax block, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax expressionBody) =>
            UpdateAccessor_Overload2(wrappedInstance, attributeLists, modifiers, returnType, parameterList, arrowToken, block, expressionBody);
        /// <summary>
        /// Takes one asyncKeyword token instead of a modifier list. The arguments map one-to-one
        /// onto UpdateAccessor_Overload4, whose delegate has the same six-argument shape.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax Update(this Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxToken asyncKeyword, Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax parameterList, Microsoft.CodeAnalysis.SyntaxToken arrowToken, Microsoft.CodeAnalysis.CSharp.Syntax.BlockSyntax block, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax expressionBody) =>
            UpdateAccessor_Overload4(wrappedInstance, asyncKeyword, parameterList, arrowToken, block, expressionBody);
        /// <summary>
        /// Takes the full modifiers list but no attribute lists or return type, so those parts are
        /// not named in the call.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax Update(this Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxTokenList modifiers, Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax parameterList, Microsoft.CodeAnalysis.SyntaxToken arrowToken, Microsoft.CodeAnalysis.CSharp.Syntax.BlockSyntax block, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax expressionBody) =>
            UpdateAccessor_Overload5(wrappedInstance, modifiers, parameterList, arrowToken, block, expressionBody);
        /// <summary>
        /// Replaces the whole attribute list collection; pass an empty SyntaxList to remove every
        /// attribute list from the returned node.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax WithAttributeLists(this Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax> attributeLists) =>
            WithAttributeListsAccessor(wrappedInstance, attributeLists);
        /// <summary>
        /// Replaces only the block body; the expression body is left as it was. Switching a lambda
        /// from expression form to block form also needs WithExpressionBody(null).
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax WithBlock(this Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax wrappedInstance, Microsoft.CodeAnalysis.CSharp.Syntax.BlockSyntax block) =>
            WithBlockAccessor(wrappedInstance, block);
        /// <summary>
        /// Mirror of WithBlock: sets the expression body and leaves Block as it was.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax WithExpressionBody(this Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax wrappedInstance, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax expressionBody) =>
            WithExpressionBodyAccessor(wrappedInstance, expressionBody);
        /// <summary>
        /// Replaces the modifier list as a whole, unlike AddModifiers, which keeps the existing
        /// tokens.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax WithModifiers(this Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxTokenList modifiers) =>
            WithModifiersAccessor(wrappedInstance, modifiers);
        /// <summary>
        /// Pass null to drop an explicit return type, or a TypeSyntax such as the node for int to
        /// add one.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax WithReturnType(this Microsoft.CodeAnalysis.CSharp.Syntax.ParenthesizedLambdaExpressionSyntax wrappedInstance, Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax returnType) =>
            WithReturnTypeAccessor(wrappedInstance, returnType);
    }
}
