/*
 * Exposes members of Roslyn's AnonymousMethodExpressionSyntax as static and extension methods,
 * each of which calls a delegate instead of calling the member directly. Common.AccessorFactory
 * builds every delegate from WrappedType, a member name and, for methods, the delegate's own
 * signature. Each delegate is stored in a static readonly field, so it is built once. The public
 * methods only pass their arguments on and return the delegate's result; they share no other state
 * and need no call order. The generic FirstAncestorOrSelf keeps one delegate per pair of type
 * arguments in a nested generic class.
 */
using System;

namespace ObteLin.ShimLayer
{
    public static class AnonymousMethodExpressionSyntaxShimExtensions
    {
        #region Private fields
        /// <summary>
        /// Keep this declared above every accessor field. Static field initializers run in textual
        /// order, so an accessor placed before it would be built while WrappedType is still null.
        /// </summary>
        private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousMethodExpressionSyntax);
        /// <summary>
        /// Built with CreateProperty rather than CreateMethod and read only by get_ExpressionBody.
        /// The Func's single input is the node whose property is read.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousMethodExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax> ExpressionBodyAccessor =
            Common.AccessorFactory.CreateProperty<
                Func<Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousMethodExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax>>(
                    WrappedType,
                    "ExpressionBody");
        /// <summary>
        /// SyntaxTokenList is a struct, so get_Modifiers hands back a value that is never null, not
        /// a node reference.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousMethodExpressionSyntax, Microsoft.CodeAnalysis.SyntaxTokenList> ModifiersAccessor =
            Common.AccessorFactory.CreateProperty<
                Func<Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousMethodExpressionSyntax, Microsoft.CodeAnalysis.SyntaxTokenList>>(
                    WrappedType,
                    "Modifiers");
        /// <summary>
        /// The array parameter mirrors the params array of the public AddBlockAttributeLists, which
        /// passes it through unchanged. A call with no items therefore hands the delegate an empty
        /// array.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousMethodExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[],
                                         Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousMethodExpressionSyntax> AddBlockAttributeListsAccessor =
            Common.AccessorFactory.CreateMethod<
                Func<Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousMethodExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[],
                         Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousMethodExpressionSyntax>>(
                    WrappedType,
                    "AddBlockAttributeLists");
        /// <summary>
        /// Same shape as the attribute-list accessor, but takes SyntaxToken items; AddModifiers
        /// forwards its params array as is.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousMethodExpressionSyntax, Microsoft.CodeAnalysis.SyntaxToken[],
                                         Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousMethodExpressionSyntax> AddModifiersAccessor =
            Common.AccessorFactory.CreateMethod<
                Func<Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousMethodExpressionSyntax, Microsoft.CodeAnalysis.SyntaxToken[],
                         Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousMethodExpressionSyntax>>(
                    WrappedType,
                    "AddModifiers");
        /// <summary>
        /// The int is a raw syntax kind, handed over unchanged, so a caller holding a SyntaxKind
        /// must cast it to int.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousMethodExpressionSyntax, int, bool> ContainsDirectiveAccessor =
            Common.AccessorFactory.CreateMethod<
                Func<Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousMethodExpressionSyntax, int, bool>>(
                    WrappedType,
                    "ContainsDirective");
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousMethodExpressionSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor =
            Common.AccessorFactory.CreateMethod<
                Func<Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousMethodExpressionSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(
                    WrappedType,
                    "IsIncrementallyIdenticalTo");
        /// <summary>
        /// Both Update accessors bind the same member name, so only the delegate signature tells
        /// the two requests apart. This one takes a single SyntaxToken in second position, where
        /// UpdateAccessor_Overload3 takes a SyntaxTokenList. Changing that type argument changes
        /// which Update this field asks for.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousMethodExpressionSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.BlockSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax,
                                         Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousMethodExpressionSyntax> UpdateAccessor_Overload2 =
            Common.AccessorFactory.CreateMethod<
                Func<Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousMethodExpressionSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.BlockSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax,
                         Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousMethodExpressionSyntax>>(
                    WrappedType,
                    "Update");
        /// <summary>
        /// Differs from UpdateAccessor_Overload2 only in its second argument, a SyntaxTokenList of
        /// modifiers instead of one SyntaxToken.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousMethodExpressionSyntax, Microsoft.CodeAnalysis.SyntaxTokenList, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.BlockSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax,
                                         Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousMethodExpressionSyntax> UpdateAccessor_Overload3 =
            Common.AccessorFactory.CreateMethod<
                Func<Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousMethodExpressionSyntax, Microsoft.CodeAnalysis.SyntaxTokenList, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.BlockSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax,
                         Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousMethodExpressionSyntax>>(
                    WrappedType,
                    "Update");
        /// <summary>
        /// Roslyn nodes are immutable, so this accessor and the With, Add and Update accessors
        /// return a new node and leave the input as it was.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousMethodExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax,
                                         Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousMethodExpressionSyntax> WithExpressionBodyAccessor =
            Common.AccessorFactory.CreateMethod<
                Func<Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousMethodExpressionSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax,
                         Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousMethodExpressionSyntax>>(
                    WrappedType,
                    "WithExpressionBody");
        private static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousMethodExpressionSyntax, Microsoft.CodeAnalysis.SyntaxTokenList,
                                         Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousMethodExpressionSyntax> WithModifiersAccessor =
            Common.AccessorFactory.CreateMethod<
                Func<Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousMethodExpressionSyntax, Microsoft.CodeAnalysis.SyntaxTokenList,
                         Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousMethodExpressionSyntax>>(
                    WrappedType,
                    "WithModifiers");
        /// <summary>
        /// A static field cannot vary with method type arguments, so each TNode, TArg pair gets its
        /// own closed class. The runtime initializes that class's field once per pair, on first
        /// use, and reuses it afterwards. For example, one call with TNode BlockSyntax and TArg int
        /// builds a delegate, and a later call with TArg string builds a second one.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>
            where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            /// <summary>
            /// The Type array supplies TNode and TArg so the generic method is closed over them
            /// before binding. The Func mirrors the closed signature, and the predicate receives
            /// the caller's argument on each test.
            /// </summary>
            public static readonly Func<Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousMethodExpressionSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor =
                Common.AccessorFactory.CreateMethod<
                    Func<Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousMethodExpressionSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(
                        WrappedType,
                        "FirstAncestorOrSelf",
                        new Type[] { typeof(TNode), typeof(TArg) });
        }
        #endregion
        #region Methods
        /// <summary>
        /// Not an extension method, since it has no this parameter, so call it through the class
        /// name. The get_ prefix matches a property getter's name.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax get_ExpressionBody(Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousMethodExpressionSyntax wrappedInstance)
        {
            return ExpressionBodyAccessor(wrappedInstance);
        }
        /// <summary>
        /// Also callable only through the class name; returns the token list from ModifiersAccessor
        /// as is.
        /// </summary>
        public static Microsoft.CodeAnalysis.SyntaxTokenList get_Modifiers(Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousMethodExpressionSyntax wrappedInstance)
        {
            return ModifiersAccessor(wrappedInstance);
        }
        /// <summary>
        /// Returns a new node with the lists added while the original stays unchanged, so callers
        /// must keep the return value.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousMethodExpressionSyntax AddBlockAttributeLists(this Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousMethodExpressionSyntax wrappedInstance, params Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[] items)
        {
            return AddBlockAttributeListsAccessor(wrappedInstance, items);
        }
        /// <summary>
        /// Like AddBlockAttributeLists, the result is a separate node, and calling with no tokens
        /// still goes through the delegate.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousMethodExpressionSyntax AddModifiers(this Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousMethodExpressionSyntax wrappedInstance, params Microsoft.CodeAnalysis.SyntaxToken[] items)
        {
            return AddModifiersAccessor(wrappedInstance, items);
        }
        public static bool ContainsDirective(this Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousMethodExpressionSyntax wrappedInstance, int rawKind)
        {
            return ContainsDirectiveAccessor(wrappedInstance, rawKind);
        }
        /// <summary>
        /// The first call with a given TNode, TArg pair triggers one delegate build. Later calls
        /// with the same pair reuse the cached delegate.
        /// </summary>
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousMethodExpressionSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia)
            where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            return FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        }
        public static bool IsIncrementallyIdenticalTo(this Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousMethodExpressionSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other)
        {
            return IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
        }
        /// <summary>
        /// The compiler picks this overload when asyncKeyword is a SyntaxToken; passing a
        /// SyntaxTokenList in that position selects the next overload instead.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousMethodExpressionSyntax Update(this Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousMethodExpressionSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxToken asyncKeyword, Microsoft.CodeAnalysis.SyntaxToken delegateKeyword, Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax parameterList, Microsoft.CodeAnalysis.CSharp.Syntax.BlockSyntax block, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax expressionBody)
        {
            return UpdateAccessor_Overload2(wrappedInstance, asyncKeyword, delegateKeyword, parameterList, block, expressionBody);
        }
        /// <summary>
        /// Forwards to UpdateAccessor_Overload3, whose second parameter is the modifiers list.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousMethodExpressionSyntax Update(this Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousMethodExpressionSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxTokenList modifiers, Microsoft.CodeAnalysis.SyntaxToken delegateKeyword, Microsoft.CodeAnalysis.CSharp.Syntax.ParameterListSyntax parameterList, Microsoft.CodeAnalysis.CSharp.Syntax.BlockSyntax block, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax expressionBody)
        {
            return UpdateAccessor_Overload3(wrappedInstance, modifiers, delegateKeyword, parameterList, block, expressionBody);
        }
        /// <summary>
        /// Returns a new node carrying expressionBody; the input node is not modified.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousMethodExpressionSyntax WithExpressionBody(this Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousMethodExpressionSyntax wrappedInstance, Microsoft.CodeAnalysis.CSharp.Syntax.ExpressionSyntax expressionBody)
        {
            return WithExpressionBodyAccessor(wrappedInstance, expressionBody);
        }
        /// <summary>
        /// Replaces the whole modifier list on a new node, unlike AddModifiers, which appends to
        /// it.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousMethodExpressionSyntax WithModifiers(this Microsoft.CodeAnalysis.CSharp.Syntax.AnonymousMethodExpressionSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxTokenList modifiers)
        {
            return WithModifiersAccessor(wrappedInstance, modifiers);
        }
        #endregion
    }
}
