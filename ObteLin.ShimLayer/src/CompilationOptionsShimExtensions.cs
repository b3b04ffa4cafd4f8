/*
 * Exposes members of Roslyn's CompilationOptions through delegates that AccessorFactory builds
 * once per member name when the class is first used, so the members are bound by name at run time.
 * Property reads are plain static methods named after their getters, and they take the options as
 * an argument. The With methods are extension methods that return the CompilationOptions produced
 * by the underlying With method. The SyntaxTreeOptionsProvider members pass
 * SyntaxTreeOptionsProviderWrapper instead of a concrete provider type.
 */
using System;
using System.Collections.Immutable;
using Microsoft.CodeAnalysis;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    public static class CompilationOptionsShimExtensions
    {
        /// <summary>
        /// Known at compile time, so it is taken with typeof instead of by name. It must stay
        /// declared before the accessors, because static initializers run in textual order and each
        /// accessor reads it.
        /// </summary>
        private static readonly Type WrappedType = typeof(CompilationOptions);
        /// <summary>
        /// Property accessors: each delegate takes the options instance and returns the value of
        /// the named property.
        /// </summary>
        private static readonly Func<CompilationOptions, string> LanguageAccessor = AccessorFactory.CreateProperty<Func<CompilationOptions, string>>(WrappedType, "Language");
        private static readonly Func<CompilationOptions, MetadataImportOptions> MetadataImportOptionsAccessor = AccessorFactory.CreateProperty<Func<CompilationOptions, MetadataImportOptions>>(WrappedType, "MetadataImportOptions");
        private static readonly Func<CompilationOptions, NullableContextOptions> NullableContextOptionsAccessor = AccessorFactory.CreateProperty<Func<CompilationOptions, NullableContextOptions>>(WrappedType, "NullableContextOptions");
        /// <summary>
        /// Returns SyntaxTreeOptionsProviderWrapper instead of a provider type, so callers of
        /// get_SyntaxTreeOptionsProvider receive the wrapper struct.
        /// </summary>
        private static readonly Func<CompilationOptions, SyntaxTreeOptionsProviderWrapper> SyntaxTreeOptionsProviderAccessor = AccessorFactory.CreateProperty<Func<CompilationOptions, SyntaxTreeOptionsProviderWrapper>>(WrappedType, "SyntaxTreeOptionsProvider");
        /// <summary>
        /// Method accessors: each delegate takes the options instance followed by the single
        /// argument of the named With method, and it returns the resulting options object.
        /// </summary>
        private static readonly Func<CompilationOptions, bool, CompilationOptions> WithConcurrentBuildAccessor = AccessorFactory.CreateMethod<Func<CompilationOptions, bool, CompilationOptions>>(WrappedType, "WithConcurrentBuild");
        private static readonly Func<CompilationOptions, string, CompilationOptions> WithCryptoKeyContainerAccessor = AccessorFactory.CreateMethod<Func<CompilationOptions, string, CompilationOptions>>(WrappedType, "WithCryptoKeyContainer");
        private static readonly Func<CompilationOptions, string, CompilationOptions> WithCryptoKeyFileAccessor = AccessorFactory.CreateMethod<Func<CompilationOptions, string, CompilationOptions>>(WrappedType, "WithCryptoKeyFile");
        private static readonly Func<CompilationOptions, ImmutableArray<byte>, CompilationOptions> WithCryptoPublicKeyAccessor = AccessorFactory.CreateMethod<Func<CompilationOptions, ImmutableArray<byte>, CompilationOptions>>(WrappedType, "WithCryptoPublicKey");
        /// <summary>
        /// Takes bool?, so a null delay-sign value passes unchanged to the underlying method.
        /// </summary>
        private static readonly Func<CompilationOptions, bool?, CompilationOptions> WithDelaySignAccessor = AccessorFactory.CreateMethod<Func<CompilationOptions, bool?, CompilationOptions>>(WrappedType, "WithDelaySign");
        private static readonly Func<CompilationOptions, string, CompilationOptions> WithMainTypeNameAccessor = AccessorFactory.CreateMethod<Func<CompilationOptions, string, CompilationOptions>>(WrappedType, "WithMainTypeName");
        private static readonly Func<CompilationOptions, MetadataImportOptions, CompilationOptions> WithMetadataImportOptionsAccessor = AccessorFactory.CreateMethod<Func<CompilationOptions, MetadataImportOptions, CompilationOptions>>(WrappedType, "WithMetadataImportOptions");
        private static readonly Func<CompilationOptions, string, CompilationOptions> WithModuleNameAccessor = AccessorFactory.CreateMethod<Func<CompilationOptions, string, CompilationOptions>>(WrappedType, "WithModuleName");
        private static readonly Func<CompilationOptions, bool, CompilationOptions> WithOverflowChecksAccessor = AccessorFactory.CreateMethod<Func<CompilationOptions, bool, CompilationOptions>>(WrappedType, "WithOverflowChecks");
        private static readonly Func<CompilationOptions, string, CompilationOptions> WithScriptClassNameAccessor = AccessorFactory.CreateMethod<Func<CompilationOptions, string, CompilationOptions>>(WrappedType, "WithScriptClassName");
        private static readonly Func<CompilationOptions, SyntaxTreeOptionsProviderWrapper, CompilationOptions> WithSyntaxTreeOptionsProviderAccessor = AccessorFactory.CreateMethod<Func<CompilationOptions, SyntaxTreeOptionsProviderWrapper, CompilationOptions>>(WrappedType, "WithSyntaxTreeOptionsProvider");

        /// <summary>
        /// Not an extension method: it is called as
        /// CompilationOptionsShimExtensions.get_Language(options), as are the other get_ methods
        /// below.
        /// </summary>
        public static string get_Language(CompilationOptions wrappedInstance) =>
            LanguageAccessor(wrappedInstance);

        public static MetadataImportOptions get_MetadataImportOptions(CompilationOptions wrappedInstance) =>
            MetadataImportOptionsAccessor(wrappedInstance);

        public static NullableContextOptions get_NullableContextOptions(CompilationOptions wrappedInstance) =>
            NullableContextOptionsAccessor(wrappedInstance);

        public static SyntaxTreeOptionsProviderWrapper get_SyntaxTreeOptionsProvider(CompilationOptions wrappedInstance) =>
            SyntaxTreeOptionsProviderAccessor(wrappedInstance);

        /// <summary>
        /// CompilationOptions is immutable, so the caller must keep the result, as in options =
        /// options.WithConcurrentBuild(false); the same holds for every With method below.
        /// </summary>
        public static CompilationOptions WithConcurrentBuild(this CompilationOptions wrappedInstance, bool concurrent) =>
            WithConcurrentBuildAccessor(wrappedInstance, concurrent);

        public static CompilationOptions WithCryptoKeyContainer(this CompilationOptions wrappedInstance, string cryptoKeyContainer) =>
            WithCryptoKeyContainerAccessor(wrappedInstance, cryptoKeyContainer);

        public static CompilationOptions WithCryptoKeyFile(this CompilationOptions wrappedInstance, string cryptoKeyFile) =>
            WithCryptoKeyFileAccessor(wrappedInstance, cryptoKeyFile);

        public static CompilationOptions WithCryptoPublicKey(this CompilationOptions wrappedInstance, ImmutableArray<byte> cryptoPublicKey) =>
            WithCryptoPublicKeyAccessor(wrappedInstance, cryptoPublicKey);

        public static CompilationOptions WithDelaySign(this CompilationOptions wrappedInstance, bool? delaySign) =>
            WithDelaySignAccessor(wrappedInstance, delaySign);

        /// <summary>
        /// A null mainTypeName is forwarded unchanged, because this shim adds no checks of its own,
        /// as with every With method here.
        /// </summary>
        public static CompilationOptions WithMainTypeName(this CompilationOptions wrappedInstance, string mainTypeName) =>
            WithMainTypeNameAccessor(wrappedInstance, mainTypeName);

        public static CompilationOptions WithMetadataImportOptions(this CompilationOptions wrappedInstance, MetadataImportOptions value) =>
            WithMetadataImportOptionsAccessor(wrappedInstance, value);

        public static CompilationOptions WithModuleName(this CompilationOptions wrappedInstance, string moduleName) =>
            WithModuleNameAccessor(wrappedInstance, moduleName);

        public static CompilationOptions WithOverflowChecks(this CompilationOptions wrappedInstance, bool checkOverflow) =>
            WithOverflowChecksAccessor(wrappedInstance, checkOverflow);

        public static CompilationOptions WithScriptClassName(this CompilationOptions wrappedInstance, string scriptClassName) =>
            WithScriptClassNameAccessor(wrappedInstance, scriptClassName);

        /// <summary>
        /// The provider travels as SyntaxTreeOptionsProviderWrapper, which matches the delegate
        /// type built for WithSyntaxTreeOptionsProvider.
        /// </summary>
        public static CompilationOptions WithSyntaxTreeOptionsProvider(this CompilationOptions wrappedInstance, SyntaxTreeOptionsProviderWrapper provider) =>
            WithSyntaxTreeOptionsProviderAccessor(wrappedInstance, provider);
    }
}
