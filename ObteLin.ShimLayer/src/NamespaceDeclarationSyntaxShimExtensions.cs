using System;
using System.Linq.Expressions;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    public static partial class NamespaceDeclarationSyntaxShimExtensions
    {
        // This factory wraps an expression for accessing a property named AttributeLists on NamespaceDeclarationSyntax
        private static readonly Func<NamespaceDeclarationSyntax, SyntaxList<AttributeListSyntax>> AttributeListsAccessor =
            AccessorFactory.CreateProperty<Func<NamespaceDeclarationSyntax, SyntaxList<AttributeListSyntax>>>(typeof(NamespaceDeclarationSyntax), "AttributeLists");

        // This factory wraps an expression for accessing a property named Modifiers on NamespaceDeclarationSyntax
        private static readonly Func<NamespaceDeclarationSyntax, SyntaxTokenList> ModifiersAccessor =
            AccessorFactory.CreateProperty<Func<NamespaceDeclarationSyntax, SyntaxTokenList>>(typeof(NamespaceDeclarationSyntax), "Modifiers");

        /// <summary>
        /// Exposed as a plain static method rather than an extension, so a call site never binds to
        /// this where the loaded compiler already has the AttributeLists property.
        /// </summary>
        public static SyntaxList<AttributeListSyntax> get_AttributeLists(NamespaceDeclarationSyntax wrappedInstance) =>
            AttributeListsAccessor(wrappedInstance);

        /// <summary>
        /// Reads Modifiers through the reflection-built delegate, so this compiles against a
        /// compiler that lacks the property and resolves against whichever version is loaded.
        /// </summary>
        public static SyntaxTokenList get_Modifiers(NamespaceDeclarationSyntax wrappedInstance) =>
            ModifiersAccessor(wrappedInstance);
    }
}
