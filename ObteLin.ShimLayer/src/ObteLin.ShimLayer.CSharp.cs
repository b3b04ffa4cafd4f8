/*
 * Exposes members of three Microsoft.CodeAnalysis C# syntax types (TypeSyntax,
 * UnsafeStatementSyntax and UsingDirectiveSyntax) through static methods that call delegates
 * looked up by member name, instead of binding to those members at compile time. Each class first
 * stores the wrapped type in WrappedType, then builds one private delegate per member:
 * CreateProperty gets a property name, and CreateMethod gets a method name plus an array of
 * generic type arguments. Every public method forwards its arguments unchanged to its delegate and
 * returns that delegate's result. If AccessorFactory throws while a class's static fields are
 * being set up, the runtime reports it as a TypeInitializationException when that class is first
 * used.
 */
using System;
using System.Collections.Immutable;
using Microsoft.CodeAnalysis.CSharp.Syntax;

namespace ObteLin.ShimLayer
{
    /// <summary>
    /// Shims for TypeSyntax: four boolean properties and three methods, each reached through its
    /// own cached delegate.
    /// </summary>
    public static class TypeSyntaxShimExtensions
    {
        /// <summary>
        /// Must stay the first static field. C# runs static field initializers in textual order, so
        /// the accessor fields below read WrappedType only after it is assigned; if it moved below
        /// them, they would pass null to AccessorFactory.
        /// </summary>
        private static readonly Type WrappedType = typeof(global::Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax);
        /// <summary>
        /// Built once, when the class is initialized. The Func's single TypeSyntax parameter stands
        /// for the instance whose "IsNint" property is read, and bool is the property type.
        /// </summary>
        private static readonly Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, bool> IsNintAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, bool>>(WrappedType, "IsNint");

        /// <summary>
        /// Declared without this, so it is not an extension method and must be called as
        /// TypeSyntaxShimExtensions.get_IsNint(node). The get_ prefix matches the name the compiler
        /// gives a property getter.
        /// </summary>
        public static bool get_IsNint(global::Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax wrappedInstance) =>
            IsNintAccessor(wrappedInstance);
        /// <summary>
        /// Same pattern as IsNintAccessor, reading the "IsNotNull" property of the instance passed
        /// as the first argument.
        /// </summary>
        private static readonly Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, bool> IsNotNullAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, bool>>(WrappedType, "IsNotNull");

        public static bool get_IsNotNull(global::Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax wrappedInstance) =>
            IsNotNullAccessor(wrappedInstance);
        /// <summary>
        /// Same pattern as the other boolean accessors, for "IsNuint".
        /// </summary>
        private static readonly Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, bool> IsNuintAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, bool>>(WrappedType, "IsNuint");

        public static bool get_IsNuint(global::Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax wrappedInstance) =>
            IsNuintAccessor(wrappedInstance);
        /// <summary>
        /// Same pattern again, for "IsUnmanaged". The four properties only differ in the name
        /// string, so a typo in that string is not caught by the compiler.
        /// </summary>
        private static readonly Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, bool> IsUnmanagedAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, bool>>(WrappedType, "IsUnmanaged");

        public static bool get_IsUnmanaged(global::Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax wrappedInstance) =>
            IsUnmanagedAccessor(wrappedInstance);
        /// <summary>
        /// Non-generic methods pass Array.Empty&lt;Type&gt;() as the generic type arguments. The
        /// delegate's first parameter is the instance, and the int is forwarded unchanged as
        /// rawKind.
        /// </summary>
        private static readonly Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, int, bool> ContainsDirectiveAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, int, bool>>(WrappedType, "ContainsDirective", Array.Empty<Type>());
        /// <summary>
        /// An extension method, so it can be called as node.ContainsDirective(kind). If the
        /// TypeSyntax type being compiled against declares a matching instance method, C# binds
        /// that call to the instance method and not to this shim.
        /// </summary>
        public static bool ContainsDirective(this global::Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);

        /// <summary>
        /// One closed copy of this nested static class exists per TNode/TArg pair. Its field is
        /// initialized on first use of that pair and then reused, so
        /// FirstAncestorOrSelf&lt;IdentifierNameSyntax, int&gt; and
        /// FirstAncestorOrSelf&lt;BlockSyntax, string&gt; each get their own delegate built once.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            /// <summary>
            /// Passes typeof(TNode) and typeof(TArg) as the generic arguments, so the delegate is
            /// built for exactly the pair the caller used. The TNode : SyntaxNode constraint here
            /// must match the one on the public method that reads this field.
            /// </summary>
            public static readonly Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor =
                ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", new[] { typeof(TNode), typeof(TArg) });
        }
        /// <summary>
        /// Forwards predicate, argument and ascendOutOfTrivia in the same order the delegate type
        /// declares them, and returns whatever TNode that delegate returns.
        /// </summary>
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this global::Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : Microsoft.CodeAnalysis.SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        /// <summary>
        /// Non-generic method accessor whose second Func parameter is the SyntaxNode compared
        /// against the instance.
        /// </summary>
        private static readonly Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo", Array.Empty<Type>());
        /// <summary>
        /// Also an extension method; other is forwarded as given.
        /// </summary>
        public static bool IsIncrementallyIdenticalTo(this global::Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
    }

    /// <summary>
    /// Shims for UnsafeStatementSyntax: one property, the Add and With builders, Update, and the
    /// same three general methods as the TypeSyntax shims.
    /// </summary>
    public static class UnsafeStatementSyntaxShimExtensions
    {
        /// <summary>
        /// Declared before every accessor that reads it, for the same initialization-order reason
        /// as in TypeSyntaxShimExtensions.
        /// </summary>
        private static readonly Type WrappedType = typeof(global::Microsoft.CodeAnalysis.CSharp.Syntax.UnsafeStatementSyntax);
        /// <summary>
        /// The Func's result type is the SyntaxList&lt;AttributeListSyntax&gt; returned by the
        /// "AttributeLists" getter.
        /// </summary>
        private static readonly Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.UnsafeStatementSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>> AttributeListsAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.UnsafeStatementSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>>>(WrappedType, "AttributeLists");

        /// <summary>
        /// Called statically, like the other get_ shims. SyntaxList is a struct, so the result is a
        /// value and never a null reference.
        /// </summary>
        public static Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax> get_AttributeLists(global::Microsoft.CodeAnalysis.CSharp.Syntax.UnsafeStatementSyntax wrappedInstance) =>
            AttributeListsAccessor(wrappedInstance);
        /// <summary>
        /// The params array in the public method below reaches this delegate as an ordinary
        /// AttributeListSyntax[] argument.
        /// </summary>
        private static readonly Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.UnsafeStatementSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[], Microsoft.CodeAnalysis.CSharp.Syntax.UnsafeStatementSyntax> AddAttributeListsAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.UnsafeStatementSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[], Microsoft.CodeAnalysis.CSharp.Syntax.UnsafeStatementSyntax>>(WrappedType, "AddAttributeLists", Array.Empty<Type>());
        /// <summary>
        /// Because items is params, node.AddAttributeLists(a, b) packs a and b into a two-element
        /// array before the call. Syntax nodes in this library are immutable, so the result is the
        /// node the wrapped method returns and the receiver itself is not changed.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.UnsafeStatementSyntax AddAttributeLists(this global::Microsoft.CodeAnalysis.CSharp.Syntax.UnsafeStatementSyntax wrappedInstance, params Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[] items) =>
            AddAttributeListsAccessor(wrappedInstance, items);
        /// <summary>
        /// Differs from AddAttributeListsAccessor only in the name "AddBlockAttributeLists"; both
        /// have the same delegate type.
        /// </summary>
        private static readonly Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.UnsafeStatementSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[], Microsoft.CodeAnalysis.CSharp.Syntax.UnsafeStatementSyntax> AddBlockAttributeListsAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.UnsafeStatementSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[], Microsoft.CodeAnalysis.CSharp.Syntax.UnsafeStatementSyntax>>(WrappedType, "AddBlockAttributeLists", Array.Empty<Type>());
        /// <summary>
        /// Same forwarding as AddAttributeLists. The array goes to the wrapped method under the
        /// name "AddBlockAttributeLists".
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.UnsafeStatementSyntax AddBlockAttributeLists(this global::Microsoft.CodeAnalysis.CSharp.Syntax.UnsafeStatementSyntax wrappedInstance, params Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax[] items) =>
            AddBlockAttributeListsAccessor(wrappedInstance, items);
        private static readonly Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.UnsafeStatementSyntax, int, bool> ContainsDirectiveAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.UnsafeStatementSyntax, int, bool>>(WrappedType, "ContainsDirective", Array.Empty<Type>());
        public static bool ContainsDirective(this global::Microsoft.CodeAnalysis.CSharp.Syntax.UnsafeStatementSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);

        /// <summary>
        /// Per-pair generic delegate cache, the same as the one in TypeSyntaxShimExtensions but
        /// typed on UnsafeStatementSyntax.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            public static readonly Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.UnsafeStatementSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor =
                ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.UnsafeStatementSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", new[] { typeof(TNode), typeof(TArg) });
        }
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this global::Microsoft.CodeAnalysis.CSharp.Syntax.UnsafeStatementSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : Microsoft.CodeAnalysis.SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        private static readonly Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.UnsafeStatementSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.UnsafeStatementSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo", Array.Empty<Type>());
        public static bool IsIncrementallyIdenticalTo(this global::Microsoft.CodeAnalysis.CSharp.Syntax.UnsafeStatementSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
        /// <summary>
        /// The delegate type lists attributeLists, unsafeKeyword and block in that order. The
        /// public Update must pass them in the same order, because they are matched by position.
        /// </summary>
        private static readonly Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.UnsafeStatementSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.BlockSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.UnsafeStatementSyntax> UpdateAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.UnsafeStatementSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.BlockSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.UnsafeStatementSyntax>>(WrappedType, "Update", Array.Empty<Type>());
        /// <summary>
        /// Returns the UnsafeStatementSyntax produced by the wrapped "Update" from the three given
        /// parts.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.UnsafeStatementSyntax Update(this global::Microsoft.CodeAnalysis.CSharp.Syntax.UnsafeStatementSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax> attributeLists, Microsoft.CodeAnalysis.SyntaxToken unsafeKeyword, Microsoft.CodeAnalysis.CSharp.Syntax.BlockSyntax block) =>
            UpdateAccessor(wrappedInstance, attributeLists, unsafeKeyword, block);
        /// <summary>
        /// Builder accessor with one SyntaxList argument, resolved by the name
        /// "WithAttributeLists".
        /// </summary>
        private static readonly Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.UnsafeStatementSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, Microsoft.CodeAnalysis.CSharp.Syntax.UnsafeStatementSyntax> WithAttributeListsAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.UnsafeStatementSyntax, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax>, Microsoft.CodeAnalysis.CSharp.Syntax.UnsafeStatementSyntax>>(WrappedType, "WithAttributeLists", Array.Empty<Type>());
        /// <summary>
        /// Forwards the whole list as given, so an empty list is passed through unchanged like any
        /// other list.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.UnsafeStatementSyntax WithAttributeLists(this global::Microsoft.CodeAnalysis.CSharp.Syntax.UnsafeStatementSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxList<Microsoft.CodeAnalysis.CSharp.Syntax.AttributeListSyntax> attributeLists) =>
            WithAttributeListsAccessor(wrappedInstance, attributeLists);
    }

    /// <summary>
    /// Shims for UsingDirectiveSyntax: three properties, three With builders and two Update
    /// overloads, plus the general methods shared with the other classes.
    /// </summary>
    public static class UsingDirectiveSyntaxShimExtensions
    {
        /// <summary>
        /// Must precede the accessor fields below, for the same initialization-order reason as the
        /// other WrappedType fields.
        /// </summary>
        private static readonly Type WrappedType = typeof(global::Microsoft.CodeAnalysis.CSharp.Syntax.UsingDirectiveSyntax);
        /// <summary>
        /// Property accessor whose result is the SyntaxToken returned by the "GlobalKeyword"
        /// getter.
        /// </summary>
        private static readonly Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.UsingDirectiveSyntax, Microsoft.CodeAnalysis.SyntaxToken> GlobalKeywordAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.UsingDirectiveSyntax, Microsoft.CodeAnalysis.SyntaxToken>>(WrappedType, "GlobalKeyword");

        public static Microsoft.CodeAnalysis.SyntaxToken get_GlobalKeyword(global::Microsoft.CodeAnalysis.CSharp.Syntax.UsingDirectiveSyntax wrappedInstance) =>
            GlobalKeywordAccessor(wrappedInstance);
        /// <summary>
        /// The "NamespaceOrType" getter is typed as TypeSyntax. That same type is the one extended
        /// by TypeSyntaxShimExtensions, so its result can be passed directly to those shims.
        /// </summary>
        private static readonly Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.UsingDirectiveSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax> NamespaceOrTypeAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.UsingDirectiveSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax>>(WrappedType, "NamespaceOrType");

        public static Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax get_NamespaceOrType(global::Microsoft.CodeAnalysis.CSharp.Syntax.UsingDirectiveSyntax wrappedInstance) =>
            NamespaceOrTypeAccessor(wrappedInstance);
        /// <summary>
        /// Same token-returning pattern as GlobalKeywordAccessor, for "UnsafeKeyword".
        /// </summary>
        private static readonly Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.UsingDirectiveSyntax, Microsoft.CodeAnalysis.SyntaxToken> UnsafeKeywordAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.UsingDirectiveSyntax, Microsoft.CodeAnalysis.SyntaxToken>>(WrappedType, "UnsafeKeyword");

        public static Microsoft.CodeAnalysis.SyntaxToken get_UnsafeKeyword(global::Microsoft.CodeAnalysis.CSharp.Syntax.UsingDirectiveSyntax wrappedInstance) =>
            UnsafeKeywordAccessor(wrappedInstance);
        /// <summary>
        /// Same ContainsDirective accessor as in the other classes, typed on UsingDirectiveSyntax.
        /// </summary>
        private static readonly Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.UsingDirectiveSyntax, int, bool> ContainsDirectiveAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.UsingDirectiveSyntax, int, bool>>(WrappedType, "ContainsDirective", Array.Empty<Type>());
        public static bool ContainsDirective(this global::Microsoft.CodeAnalysis.CSharp.Syntax.UsingDirectiveSyntax wrappedInstance, int rawKind) =>
            ContainsDirectiveAccessor(wrappedInstance, rawKind);

        /// <summary>
        /// Per-pair generic delegate cache, typed on UsingDirectiveSyntax.
        /// </summary>
        private static class FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg> where TNode : Microsoft.CodeAnalysis.SyntaxNode
        {
            public static readonly Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.UsingDirectiveSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode> FirstAncestorOrSelfAccessor =
                ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.UsingDirectiveSyntax, Func<TNode, TArg, bool>, TArg, bool, TNode>>(WrappedType, "FirstAncestorOrSelf", new[] { typeof(TNode), typeof(TArg) });
        }
        public static TNode FirstAncestorOrSelf<TNode, TArg>(this global::Microsoft.CodeAnalysis.CSharp.Syntax.UsingDirectiveSyntax wrappedInstance, Func<TNode, TArg, bool> predicate, TArg argument, bool ascendOutOfTrivia) where TNode : Microsoft.CodeAnalysis.SyntaxNode =>
            FirstAncestorOrSelfAccessor_GenericStore<TNode, TArg>.FirstAncestorOrSelfAccessor(wrappedInstance, predicate, argument, ascendOutOfTrivia);
        /// <summary>
        /// Compares the instance with another SyntaxNode through the wrapped
        /// "IsIncrementallyIdenticalTo".
        /// </summary>
        private static readonly Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.UsingDirectiveSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool> IsIncrementallyIdenticalToAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.UsingDirectiveSyntax, Microsoft.CodeAnalysis.SyntaxNode, bool>>(WrappedType, "IsIncrementallyIdenticalTo", Array.Empty<Type>());
        public static bool IsIncrementallyIdenticalTo(this global::Microsoft.CodeAnalysis.CSharp.Syntax.UsingDirectiveSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxNode other) =>
            IsIncrementallyIdenticalToAccessor(wrappedInstance, other);
        /// <summary>
        /// Both Update accessors pass only the name "Update" and no type arguments, so the two
        /// fields differ only in their Func type parameters. This one takes six parts: three
        /// keyword tokens, a NameEqualsSyntax alias, a NameSyntax name and a semicolon.
        /// </summary>
        private static readonly Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.UsingDirectiveSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.NameEqualsSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.NameSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.UsingDirectiveSyntax> UpdateAccessor_Overload2 =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.UsingDirectiveSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.NameEqualsSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.NameSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.UsingDirectiveSyntax>>(WrappedType, "Update", Array.Empty<Type>());
        /// <summary>
        /// The six-part overload has no unsafeKeyword, and it takes a NameSyntax name instead of a
        /// TypeSyntax.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.UsingDirectiveSyntax Update(this global::Microsoft.CodeAnalysis.CSharp.Syntax.UsingDirectiveSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxToken globalKeyword, Microsoft.CodeAnalysis.SyntaxToken usingKeyword, Microsoft.CodeAnalysis.SyntaxToken staticKeyword, Microsoft.CodeAnalysis.CSharp.Syntax.NameEqualsSyntax alias, Microsoft.CodeAnalysis.CSharp.Syntax.NameSyntax name, Microsoft.CodeAnalysis.SyntaxToken semicolonToken) =>
            UpdateAccessor_Overload2(wrappedInstance, globalKeyword, usingKeyword, staticKeyword, alias, name, semicolonToken);
        /// <summary>
        /// This is the seven-part shape. It adds an unsafeKeyword token after staticKeyword and
        /// widens the target from NameSyntax to TypeSyntax.
        /// </summary>
        private static readonly Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.UsingDirectiveSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.NameEqualsSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.UsingDirectiveSyntax> UpdateAccessor_Overload3 =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.UsingDirectiveSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.NameEqualsSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.UsingDirectiveSyntax>>(WrappedType, "Update", Array.Empty<Type>());
        /// <summary>
        /// Arguments go to the delegate by position: globalKeyword, usingKeyword, staticKeyword,
        /// unsafeKeyword, alias, namespaceOrType, semicolonToken. Swapping two of the same type,
        /// such as two tokens, still compiles but changes the node that is built.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.UsingDirectiveSyntax Update(this global::Microsoft.CodeAnalysis.CSharp.Syntax.UsingDirectiveSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxToken globalKeyword, Microsoft.CodeAnalysis.SyntaxToken usingKeyword, Microsoft.CodeAnalysis.SyntaxToken staticKeyword, Microsoft.CodeAnalysis.SyntaxToken unsafeKeyword, Microsoft.CodeAnalysis.CSharp.Syntax.NameEqualsSyntax alias, Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax namespaceOrType, Microsoft.CodeAnalysis.SyntaxToken semicolonToken) =>
            UpdateAccessor_Overload3(wrappedInstance, globalKeyword, usingKeyword, staticKeyword, unsafeKeyword, alias, namespaceOrType, semicolonToken);
        /// <summary>
        /// Builder accessor that takes one SyntaxToken and is resolved by the name
        /// "WithGlobalKeyword".
        /// </summary>
        private static readonly Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.UsingDirectiveSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.UsingDirectiveSyntax> WithGlobalKeywordAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.UsingDirectiveSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.UsingDirectiveSyntax>>(WrappedType, "WithGlobalKeyword", Array.Empty<Type>());
        public static Microsoft.CodeAnalysis.CSharp.Syntax.UsingDirectiveSyntax WithGlobalKeyword(this global::Microsoft.CodeAnalysis.CSharp.Syntax.UsingDirectiveSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxToken globalKeyword) =>
            WithGlobalKeywordAccessor(wrappedInstance, globalKeyword);
        /// <summary>
        /// The replacement is typed as TypeSyntax, matching what get_NamespaceOrType returns, so a
        /// value read from one directive can be given to another.
        /// </summary>
        private static readonly Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.UsingDirectiveSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.UsingDirectiveSyntax> WithNamespaceOrTypeAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.UsingDirectiveSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax, Microsoft.CodeAnalysis.CSharp.Syntax.UsingDirectiveSyntax>>(WrappedType, "WithNamespaceOrType", Array.Empty<Type>());
        public static Microsoft.CodeAnalysis.CSharp.Syntax.UsingDirectiveSyntax WithNamespaceOrType(this global::Microsoft.CodeAnalysis.CSharp.Syntax.UsingDirectiveSyntax wrappedInstance, Microsoft.CodeAnalysis.CSharp.Syntax.TypeSyntax namespaceOrType) =>
            WithNamespaceOrTypeAccessor(wrappedInstance, namespaceOrType);
        /// <summary>
        /// Same shape as WithGlobalKeywordAccessor, for "WithUnsafeKeyword"; the two fields differ
        /// only in that name string.
        /// </summary>
        private static readonly Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.UsingDirectiveSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.UsingDirectiveSyntax> WithUnsafeKeywordAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<global::Microsoft.CodeAnalysis.CSharp.Syntax.UsingDirectiveSyntax, Microsoft.CodeAnalysis.SyntaxToken, Microsoft.CodeAnalysis.CSharp.Syntax.UsingDirectiveSyntax>>(WrappedType, "WithUnsafeKeyword", Array.Empty<Type>());
        /// <summary>
        /// Returns the directive produced by the wrapped "WithUnsafeKeyword" with the given token;
        /// the receiver is left unchanged.
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.Syntax.UsingDirectiveSyntax WithUnsafeKeyword(this global::Microsoft.CodeAnalysis.CSharp.Syntax.UsingDirectiveSyntax wrappedInstance, Microsoft.CodeAnalysis.SyntaxToken unsafeKeyword) =>
            WithUnsafeKeywordAccessor(wrappedInstance, unsafeKeyword);
    }
}
