/*
 * Exposes members of Roslyn's CSharpCompilationOptions through delegates bound by member name
 * instead of through direct calls. Each static field holds one delegate, built from WrappedType
 * and a name string when the class is first initialized. The extension properties and With methods
 * only pass their receiver, plus any argument, to the matching delegate. Getters read a value from
 * the options instance, and the With methods return whatever options object the delegate produces,
 * so callers should continue with the returned instance.
 */
using System;
using System.Collections.Immutable;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    public static class CSharpCompilationOptionsShimExtensions
    {
        /// <summary>
        /// Every accessor below is bound against this type. Static field initializers run in
        /// textual order, so this field must stay above the fields that read it or they would see
        /// null.
        /// </summary>
        private static readonly Type WrappedType = typeof(CSharpCompilationOptions);
        /// <summary>
        /// Property getters come from CreateProperty and a name string; the generic argument fixes
        /// the delegate shape as the options receiver in and the property value out.
        /// </summary>
        private static readonly Func<CSharpCompilationOptions, string> LanguageAccessor =
            AccessorFactory.CreateProperty<Func<CSharpCompilationOptions, string>>(WrappedType, "Language");
        private static readonly Func<CSharpCompilationOptions, MemorySafetyRulesVersion> MemorySafetyRulesVersionAccessor =
            AccessorFactory.CreateProperty<Func<CSharpCompilationOptions, MemorySafetyRulesVersion>>(WrappedType, "MemorySafetyRulesVersion");
        private static readonly Func<CSharpCompilationOptions, MetadataImportOptions> MetadataImportOptionsAccessor =
            AccessorFactory.CreateProperty<Func<CSharpCompilationOptions, MetadataImportOptions>>(WrappedType, "MetadataImportOptions");
        private static readonly Func<CSharpCompilationOptions, NullableContextOptions> NullableContextOptionsAccessor =
            AccessorFactory.CreateProperty<Func<CSharpCompilationOptions, NullableContextOptions>>(WrappedType, "NullableContextOptions");
        /// <summary>
        /// The value is typed as SyntaxTreeOptionsProviderWrapper rather than a Roslyn type, so
        /// callers get the wrapper form straight from the delegate.
        /// </summary>
        private static readonly Func<CSharpCompilationOptions, SyntaxTreeOptionsProviderWrapper> SyntaxTreeOptionsProviderAccessor =
            AccessorFactory.CreateProperty<Func<CSharpCompilationOptions, SyntaxTreeOptionsProviderWrapper>>(WrappedType, "SyntaxTreeOptionsProvider");
        /// <summary>
        /// Method delegates take the receiver plus one argument and return an options object,
        /// matching the shape of the With methods further down.
        /// </summary>
        private static readonly Func<CSharpCompilationOptions, MemorySafetyRulesVersion, CSharpCompilationOptions> WithMemorySafetyRulesVersionAccessor =
            AccessorFactory.CreateMethod<Func<CSharpCompilationOptions, MemorySafetyRulesVersion, CSharpCompilationOptions>>(WrappedType, "WithMemorySafetyRulesVersion");
        private static readonly Func<CSharpCompilationOptions, MetadataImportOptions, CSharpCompilationOptions> WithMetadataImportOptionsAccessor =
            AccessorFactory.CreateMethod<Func<CSharpCompilationOptions, MetadataImportOptions, CSharpCompilationOptions>>(WrappedType, "WithMetadataImportOptions");
        private static readonly Func<CSharpCompilationOptions, NullableContextOptions, CSharpCompilationOptions> WithNullableContextOptionsAccessor =
            AccessorFactory.CreateMethod<Func<CSharpCompilationOptions, NullableContextOptions, CSharpCompilationOptions>>(WrappedType, "WithNullableContextOptions");
        private static readonly Func<CSharpCompilationOptions, SyntaxTreeOptionsProviderWrapper, CSharpCompilationOptions> WithSyntaxTreeOptionsProviderAccessor =
            AccessorFactory.CreateMethod<Func<CSharpCompilationOptions, SyntaxTreeOptionsProviderWrapper, CSharpCompilationOptions>>(WrappedType, "WithSyntaxTreeOptionsProvider");

        /// <summary>
        /// C# extension block: the properties inside read like instance properties on any
        /// CSharpCompilationOptions value, with wrappedInstance passed as the receiver to each
        /// delegate.
        /// </summary>
        extension(CSharpCompilationOptions wrappedInstance)
        {
            public string Language =>
                LanguageAccessor(wrappedInstance);
            public MemorySafetyRulesVersion MemorySafetyRulesVersion =>
                MemorySafetyRulesVersionAccessor(wrappedInstance);
            public MetadataImportOptions MetadataImportOptions =>
                MetadataImportOptionsAccessor(wrappedInstance);
            public NullableContextOptions NullableContextOptions =>
                NullableContextOptionsAccessor(wrappedInstance);
            public SyntaxTreeOptionsProviderWrapper SyntaxTreeOptionsProvider =>
                SyntaxTreeOptionsProviderAccessor(wrappedInstance);
        }

        /// <summary>
        /// Classic this-parameter extension methods declared outside the block; each passes the
        /// receiver and argument straight through and returns the delegate's result unchanged.
        /// </summary>
        public static CSharpCompilationOptions WithMemorySafetyRulesVersion(this CSharpCompilationOptions wrappedInstance, MemorySafetyRulesVersion version) =>
            WithMemorySafetyRulesVersionAccessor(wrappedInstance, version);
        public static CSharpCompilationOptions WithMetadataImportOptions(this CSharpCompilationOptions wrappedInstance, MetadataImportOptions value) =>
            WithMetadataImportOptionsAccessor(wrappedInstance, value);
        public static CSharpCompilationOptions WithNullableContextOptions(this CSharpCompilationOptions wrappedInstance, NullableContextOptions options) =>
            WithNullableContextOptionsAccessor(wrappedInstance, options);
        public static CSharpCompilationOptions WithSyntaxTreeOptionsProvider(this CSharpCompilationOptions wrappedInstance, SyntaxTreeOptionsProviderWrapper provider) =>
            WithSyntaxTreeOptionsProviderAccessor(wrappedInstance, provider);
    }
}
