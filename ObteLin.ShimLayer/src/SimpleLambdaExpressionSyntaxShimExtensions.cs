/*
 * Exposes members of Roslyn's SimpleLambdaExpressionSyntax through delegates that AccessorFactory
 * builds from the wrapped type and a member name, instead of through direct member calls. Each
 * private field pairs one property or method name with a delegate signature, and each public
 * method passes its arguments to exactly one of those delegates and returns the result unchanged.
 * The non-generic delegates are all created while the class's static fields are initialized, so if
 * any one creation throws, every later use of the class fails with a TypeInitializationException.
 * The generic FirstAncestorOrSelf is served from a nested generic class, which holds one delegate
 * per TNode/TArg pair.
 */
using System;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    /// <summary>
    /// This class provides the shim access to members of
    /// <see cref="Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax"/>
    /// for all shim consumers.
    /// </summary>
    public static class SimpleLambdaExpressionSyntaxShimExtensions
    {
        /// <summary>
        /// The type that every accessor below is resolved against. It must stay above the accessor
        /// fields, because static field initializers run in textual order; placed lower, it would
        /// still be null when they read it.
        /// </summary>
        private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax);

        /// <summary>
        /// Property accessors take only the node and get no type-argument array, unlike the method
        /// accessors below. SyntaxList is a struct, so this delegate returns a list value rather
        /// than a reference.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>> AttributeListsAccessor
            = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>>>(WrappedType, "AttributeLists");

        /// <summary>
        /// A lambda written with braces has a block body, and one written as x =&gt; expr has an
        /// expression body. Read this together with ExpressionBodyAccessor to learn which form a
        /// given lambda uses.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.BlockSyntax> BlockAccessor
            = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.BlockSyntax>>(WrappedType, "Block");

        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax> ExpressionBodyAccessor
            = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax>>(WrappedType, "ExpressionBody");

        /// <summary>
        /// Reads the lambda's modifier tokens as a SyntaxTokenList, a struct, so the delegate
        /// returns a list value rather than a reference.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax, Microsoft.CodeAnalysis.SyntaxTokenList> ModifiersAccessor
            = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax, Microsoft.CodeAnalysis.SyntaxTokenList>>(WrappedType, "Modifiers");

        /// <summary>
        /// Method accessors pass Type.EmptyTypes because these members are not generic. The
        /// delegate's first parameter is the node the method runs on, followed by the method's own
        /// parameters in order.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[], Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax> AddAttributeListsAccessor
            = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[], Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax>>(WrappedType, "AddAttributeLists", Type.EmptyTypes);

        /// <summary>
        /// Adds attribute lists to the lambda's block body rather than to the lambda itself. Roslyn
        /// syntax nodes are immutable, so the delegate returns a new lambda node and the given node
        /// is left as it was.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[], Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax> AddBlockAttributeListsAccessor
            = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[], Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax>>(WrappedType, "AddBlockAttributeLists", Type.EmptyTypes);

        /// <summary>
        /// Appends statements to the block body and returns a new lambda node. The delegate's
        /// parameter is an array, matching the params array of the public wrapper.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.StatementSyntax[], Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax> AddBlockStatementsAccessor
            = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.StatementSyntax[], Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax>>(WrappedType, "AddBlockStatements", Type.EmptyTypes);

        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax, Microsoft.CodeAnalysis.SyntaxToken[], Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax> AddModifiersAccessor
            = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax, Microsoft.CodeAnalysis.SyntaxToken[], Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax>>(WrappedType, "AddModifiers", Type.EmptyTypes);

        /// <summary>
        /// The directive kind travels as a plain int, not as a SyntaxKind.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax, int, bool> ContainsDirectiveAccessor
            = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax, int, bool>>(WrappedType, "ContainsDirective", Type.EmptyTypes);

        /// <summary>
        /// The second parameter is typed SyntaxNode, so the lambda can be compared with a node of
        /// any kind.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor
            = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo", Type.EmptyTypes);

        /// <summary>
        /// Three accessors use the member name Update with the same empty type-argument array, so
        /// their delegate types are the only thing that tells them apart. This one has the widest
        /// signature: attribute lists, modifiers, parameter, arrow token, block and expression
        /// body.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, Microsoft.CodeAnalysis.SyntaxTokenList, Microsoft.CodeAnalysis.CSharp.Syntax.ParameterSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.BlockSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax> UpdateAccessor
            = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, Microsoft.CodeAnalysis.SyntaxTokenList, Microsoft.CodeAnalysis.CSharp.Syntax.ParameterSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.BlockSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax>>(WrappedType, "Update", Type.EmptyTypes);

        /// <summary>
        /// This Update takes a single SyntaxToken for the async keyword in place of attribute lists
        /// and modifiers. Keep its delegate types exact, since they are all that distinguish it
        /// from the other two Update accessors.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.ParameterSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.BlockSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax> UpdateAccessor_Overload3
            = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.ParameterSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.BlockSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax>>(WrappedType, "Update", Type.EmptyTypes);

        /// <summary>
        /// This Update omits attribute lists and differs from the previous accessor only in its
        /// second slot, SyntaxTokenList versus SyntaxToken.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax, Microsoft.CodeAnalysis.SyntaxTokenList, Microsoft.CodeAnalysis.CSharp.Syntax.ParameterSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.BlockSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax> UpdateAccessor_Overload4
            = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax, Microsoft.CodeAnalysis.SyntaxTokenList, Microsoft.CodeAnalysis.CSharp.Syntax.ParameterSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.BlockSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax>>(WrappedType, "Update", Type.EmptyTypes);

        /// <summary>
        /// The With accessors each replace one child of the lambda and return a new node.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax> WithAttributeListsAccessor
            = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax>>(WrappedType, "WithAttributeLists", Type.EmptyTypes);

        /// <summary>
        /// Replaces the block body and returns a new lambda node; the delegate has the same shape
        /// as the other With accessors.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.BlockSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax> WithBlockAccessor
            = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.BlockSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax>>(WrappedType, "WithBlock", Type.EmptyTypes);

        /// <summary>
        /// Replaces the expression body and returns a new lambda node.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax> WithExpressionBodyAccessor
            = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax>>(WrappedType, "WithExpressionBody", Type.EmptyTypes);

        /// <summary>
        /// Replaces the whole modifier list, not just one token. To add a single modifier, use
        /// AddModifiersAccessor instead.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax, Microsoft.CodeAnalysis.SyntaxTokenList, Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax> WithModifiersAccessor
            = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax, Microsoft.CodeAnalysis.SyntaxTokenList, Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax>>(WrappedType, "WithModifiers", Type.EmptyTypes);

        /// <summary>
        /// A static field cannot depend on the type parameters of a method, so this nested generic
        /// class holds the field instead. The runtime keeps a separate copy of the field for each
        /// TNode/TArg combination and initializes it before that combination is first used. The
        /// TNode constraint matches the one on FirstAncestorOrSelf, which lets that method name
        /// this class with its own type parameters.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : SyntaxNode
        {

            /// <summary>
            /// Passes typeof(TNode) and typeof(TArg) where the other accessors pass
            /// Type.EmptyTypes, supplying the generic arguments. For example,
            /// FirstAncestorOrSelf&lt;BlockSyntax, int&gt; builds its delegate with {
            /// typeof(BlockSyntax), typeof(int) }.
            /// </summary>
            public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor
                = AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", new Type[] { typeof(TNode), typeof(TArg) });
        }

        /// <summary>
        /// The property getters are plain static methods, not extension methods, so callers write
        /// SimpleLambdaExpressionSyntaxShimExtensions.get_AttributeLists(node). Every call invokes
        /// the delegate again, and nothing is cached here.
        /// </summary>
        public static Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax> get_AttributeLists(Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax wrappedInstance)
        {
            return AttributeListsAccessor(wrappedInstance);
        }

        /// <summary>
        /// Returns the block body through BlockAccessor. When the body form is unknown, check
        /// get_ExpressionBody as well.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.BlockSyntax get_Block(Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax wrappedInstance)
        {
            return BlockAccessor(wrappedInstance);
        }

        /// <summary>
        /// Returns the expression body through ExpressionBodyAccessor, the counterpart of
        /// get_Block.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax get_ExpressionBody(Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax wrappedInstance)
        {
            return ExpressionBodyAccessor(wrappedInstance);
        }

        /// <summary>
        /// Returns the modifier list through ModifiersAccessor.
        /// </summary>
        public static Microsoft.CodeAnalysis.SyntaxTokenList get_Modifiers(Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax wrappedInstance)
        {
            return ModifiersAccessor(wrappedInstance);
        }

        /// <summary>
        /// With params, callers can pass any number of lists, including none, and the array is
        /// passed to the delegate as it is. The result is a new node, so the caller must use the
        /// return value.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax AddAttributeLists(this Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax wrappedInstance, params Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[] items)
        {
            return AddAttributeListsAccessor(wrappedInstance, items);
        }

        /// <summary>
        /// Forwards to AddBlockAttributeListsAccessor. The attributes go to the block body, not to
        /// the lambda's own attribute lists.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax AddBlockAttributeLists(this Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax wrappedInstance, params Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[] items)
        {
            return AddBlockAttributeListsAccessor(wrappedInstance, items);
        }

        /// <summary>
        /// Forwards the params array of statements to AddBlockStatementsAccessor and returns the
        /// new lambda node.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax AddBlockStatements(this Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax wrappedInstance, params Microsoft.CodeAnalysis.CSharp.Syntax.StatementSyntax[] items)
        {
            return AddBlockStatementsAccessor(wrappedInstance, items);
        }

        /// <summary>
        /// Forwards the tokens to AddModifiersAccessor. The existing modifiers remain, which sets
        /// this apart from WithModifiers.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax AddModifiers(this Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax wrappedInstance, params Microsoft.CodeAnalysis.SyntaxToken[] items)
        {
            return AddModifiersAccessor(wrappedInstance, items);
        }

        /// <summary>
        /// rawKind is forwarded as an int without conversion, so a caller that holds a SyntaxKind
        /// must cast it.
        /// </summary>
        public static bool ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax wrappedInstance, System.Int32 rawKind)
        {
            return ContainsDirectiveAccessor(wrappedInstance, rawKind);
        }

        /// <summary>
        /// Looks up the delegate for this exact TNode/TArg pair in the nested store and calls it.
        /// The first call with a new pair also runs the CreateMethod call that builds that pair's
        /// delegate.
        /// </summary>
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax wrappedInstance, System.Func<TNode, TArg, bool> predicate, TArg argument, System.Boolean ascendOutOfTrivia)
        where TNode : SyntaxNode
        {
            return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        }

        /// <summary>
        /// Forwards both nodes to IsIncrementallyIdenticalToAccessor and returns its answer.
        /// </summary>
        public static bool IsIncrementallyIdenticalTo(this Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other)
        {
            return IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
        }

        /// <summary>
        /// C# overload resolution chooses among the three Update methods by the caller's argument
        /// types. A SyntaxList as the second argument selects this form, a SyntaxToken selects the
        /// asyncKeyword form, and a SyntaxTokenList selects the modifiers form.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax Update(this Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax> attributeLists, Microsoft.CodeAnalysis.SyntaxTokenList modifiers, Microsoft.CodeAnalysis.CSharp.Syntax.ParameterSyntax parameter, Microsoft.CodeAnalysis.SyntaxToken arrowToken, Microsoft.CodeAnalysis.CSharp.Syntax.BlockSyntax block, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax expressionBody)
        {
            return UpdateAccessor(wrappedInstance, attributeLists, modifiers, parameter, arrowToken, block, expressionBody);
        }

        /// <summary>
        /// This overload forwards to the accessor whose second delegate parameter is a single
        /// SyntaxToken.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax Update(this Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxToken asyncKeyword, Microsoft.CodeAnalysis.CSharp.Syntax.ParameterSyntax parameter, Microsoft.CodeAnalysis.SyntaxToken arrowToken, Microsoft.CodeAnalysis.CSharp.Syntax.BlockSyntax block, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax expressionBody)
        {
            return UpdateAccessor_Overload3(wrappedInstance, asyncKeyword, parameter, arrowToken, block, expressionBody);
        }

        /// <summary>
        /// This overload forwards to the accessor whose second delegate parameter is a
        /// SyntaxTokenList and that takes no attribute lists.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax Update(this Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxTokenList modifiers, Microsoft.CodeAnalysis.CSharp.Syntax.ParameterSyntax parameter, Microsoft.CodeAnalysis.SyntaxToken arrowToken, Microsoft.CodeAnalysis.CSharp.Syntax.BlockSyntax block, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax expressionBody)
        {
            return UpdateAccessor_Overload4(wrappedInstance, modifiers, parameter, arrowToken, block, expressionBody);
        }

        /// <summary>
        /// Forwards to WithAttributeListsAccessor. The given list replaces the existing attribute
        /// lists instead of being appended to them.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax WithAttributeLists(this Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax> attributeLists)
        {
            return WithAttributeListsAccessor(wrappedInstance, attributeLists);
        }

        /// <summary>
        /// Forwards the new block to WithBlockAccessor and returns the new lambda node.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax WithBlock(this Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax wrappedInstance, Microsoft.CodeAnalysis.CSharp.Syntax.BlockSyntax block)
        {
            return WithBlockAccessor(wrappedInstance, block);
        }

        /// <summary>
        /// Forwards the new expression body to WithExpressionBodyAccessor and returns the new
        /// lambda node.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax WithExpressionBody(this Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax wrappedInstance, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax expressionBody)
        {
            return WithExpressionBodyAccessor(wrappedInstance, expressionBody);
        }

        /// <summary>
        /// Forwards to WithModifiersAccessor, which replaces the modifier list as a whole.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax WithModifiers(this Microsoft.CodeAnalysis.CSharp.Syntax.SimpleLambdaExpressionSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxTokenList modifiers)
        {
            return WithModifiersAccessor(wrappedInstance, modifiers);
        }

    }

}
