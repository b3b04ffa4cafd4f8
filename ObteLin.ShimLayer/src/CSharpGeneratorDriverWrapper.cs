/*
 * Wraps an object of the C# generator driver type, which is resolved by name, and forwards each
 * driver call to a delegate built once for the named method on that type. New wrappers come from
 * From, the static Create methods or the explicit cast, and From checks the object's type before
 * wrapping it. Most instance calls return a GeneratorDriverWrapper rather than this struct, so a
 * chain of updates stays in the base wrapper until the explicit cast narrows it again. The struct
 * holds only one object, so its copies share that object and equality follows it.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Immutable;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.Text;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Extensions;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    /// <summary>
    /// The default value holds null, hashes to 0, equals any other default, and is what From
    /// returns for a null input.
    /// </summary>
    public readonly struct CSharpGeneratorDriverWrapper : IWrapper, IEquatable<CSharpGeneratorDriverWrapper>
    {
        /// <summary>
        /// This field must stay above every accessor field, because static initializers run in
        /// textual order and those initializers read it; moved below them, they would see null.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.CSharp.CSharpGeneratorDriver");
        /// <summary>
        /// This field is handed to CanWrap as its per-Type memo and is shared by every thread that
        /// calls IsInstance.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();
        private readonly object wrappedInstance;

        private CSharpGeneratorDriverWrapper(object wrappedInstance) => this.wrappedInstance = wrappedInstance;

        public object WrappedInstance => wrappedInstance;
        object IWrapper.WrappedInstance => wrappedInstance;

        public override int GetHashCode() => wrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, this is true when obj is a wrapper around an
        /// equal instance, or else when obj itself equals the wrapped instance, so a wrapper
        /// compares equal to its raw driver object.
        /// </summary>
        public override bool Equals(object obj) =>
            obj is IWrapper objWrapper && Equals(wrappedInstance, objWrapper.WrappedInstance) ||
            Equals(wrappedInstance, obj);

        public bool Equals(CSharpGeneratorDriverWrapper other) => Equals(wrappedInstance, other.wrappedInstance);

        /// <summary>
        /// The operators compare only the wrapped objects, so two default wrappers are equal.
        /// </summary>
        public static bool operator ==(CSharpGeneratorDriverWrapper left, CSharpGeneratorDriverWrapper right) => Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(CSharpGeneratorDriverWrapper left, CSharpGeneratorDriverWrapper right) => !Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// Each instance member passes the wrapped object as the delegate's first argument, which
        /// is the target the named method is called on.
        /// </summary>
        public GeneratorDriverWrapper AddAdditionalTexts(ImmutableArray<AdditionalText> additionalTexts) => AddAdditionalTextsAccessor(wrappedInstance, additionalTexts);

        /// <summary>
        /// The two Create overloads are chosen by the element type of the params array, and each
        /// has its own accessor.
        /// </summary>
        public static CSharpGeneratorDriverWrapper Create(params IIncrementalGeneratorWrapper[] incrementalGenerators) => CreateAccessor(incrementalGenerators);

        public static CSharpGeneratorDriverWrapper Create(params ISourceGeneratorWrapper[] generators) => CreateAccessor_Overload2(generators);

        public GeneratorDriverRunResultWrapper GetRunResult() => GetRunResultAccessor(wrappedInstance);

        public GeneratorDriverTimingInfoWrapper GetTimingInfo() => GetTimingInfoAccessor(wrappedInstance);

        public GeneratorDriverWrapper RemoveAdditionalTexts(ImmutableArray<AdditionalText> additionalTexts) => RemoveAdditionalTextsAccessor(wrappedInstance, additionalTexts);

        public GeneratorDriverWrapper ReplaceAdditionalText(AdditionalText oldText, AdditionalText newText) => ReplaceAdditionalTextAccessor(wrappedInstance, oldText, newText);

        public GeneratorDriverWrapper ReplaceAdditionalTexts(ImmutableArray<AdditionalText> newTexts) => ReplaceAdditionalTextsAccessor(wrappedInstance, newTexts);

        public GeneratorDriverWrapper RunGenerators(Compilation compilation) => RunGeneratorsAccessor(wrappedInstance, compilation);

        public GeneratorDriverWrapper RunGenerators(Compilation compilation, System.Threading.CancellationToken cancellationToken) => RunGeneratorsAccessor_Overload3(wrappedInstance, compilation, cancellationToken);

        /// <summary>
        /// Both out values are filled by the wrapped call itself, through the custom delegate type
        /// declared below.
        /// </summary>
        public GeneratorDriverWrapper RunGeneratorsAndUpdateCompilation(Compilation compilation, out Compilation outputCompilation, out ImmutableArray<Diagnostic> diagnostics, System.Threading.CancellationToken cancellationToken) => RunGeneratorsAndUpdateCompilationAccessor(wrappedInstance, compilation, out outputCompilation, out diagnostics, cancellationToken);

        public GeneratorDriverWrapper WithUpdatedAnalyzerConfigOptions(AnalyzerConfigOptionsProviderWrapper newOptions) => WithUpdatedAnalyzerConfigOptionsAccessor(wrappedInstance, newOptions);

        public GeneratorDriverWrapper WithUpdatedParseOptions(ParseOptions newOptions) => WithUpdatedParseOptionsAccessor(wrappedInstance, newOptions);

        /// <summary>
        /// Widening re-wraps the same object through GeneratorDriverWrapper.From rather than
        /// copying the driver.
        /// </summary>
        public static implicit operator GeneratorDriverWrapper(CSharpGeneratorDriverWrapper up) => GeneratorDriverWrapper.From(up.WrappedInstance);

        /// <summary>
        /// Narrowing runs the same check as From, so an object that is not the C# driver type
        /// throws InvalidCastException, while a base wrapper holding null gives default.
        /// </summary>
        public static explicit operator CSharpGeneratorDriverWrapper(GeneratorDriverWrapper down) => From(down.WrappedInstance);

        /// <summary>
        /// The answer depends on the instance's runtime type, and CanWrap is given CanWrapCache so
        /// it can reuse results per Type.
        /// </summary>
        public static bool IsInstance(object instance) => WrappedType.CanWrap(CanWrapCache, instance);

        /// <summary>
        /// The order matters: null is handled first, so the type check and the error message never
        /// dereference a null instance; for example, From(null) returns default, and a string
        /// throws naming System.String.
        /// </summary>
        public static CSharpGeneratorDriverWrapper From(object instance)
        {
            if (instance == null)
            {
                return default;
            }
            else if (IsInstance(instance))
            {
                return new CSharpGeneratorDriverWrapper(instance);
            }
            else
            {
                throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.CSharp.CSharpGeneratorDriver'");
            }
        }

        /// <summary>
        /// Each accessor is looked up by method name on WrappedType, and its delegate type gives
        /// the parameter list that selects the method and the wrapper type the caller gets back.
        /// </summary>
        private static readonly Func<object, ImmutableArray<AdditionalText>, GeneratorDriverWrapper> AddAdditionalTextsAccessor = AccessorFactory.CreateMethod<Func<object, ImmutableArray<AdditionalText>, GeneratorDriverWrapper>>(WrappedType, "AddAdditionalTexts");

        /// <summary>
        /// Both Create accessors bind the same name and differ only in their array parameter type,
        /// which is what separates the two overloads.
        /// </summary>
        private static readonly Func<IIncrementalGeneratorWrapper[], CSharpGeneratorDriverWrapper> CreateAccessor = AccessorFactory.CreateStaticMethod<Func<IIncrementalGeneratorWrapper[], CSharpGeneratorDriverWrapper>>(WrappedType, "Create");

        private static readonly Func<ISourceGeneratorWrapper[], CSharpGeneratorDriverWrapper> CreateAccessor_Overload2 = AccessorFactory.CreateStaticMethod<Func<ISourceGeneratorWrapper[], CSharpGeneratorDriverWrapper>>(WrappedType, "Create");

        private static readonly Func<object, GeneratorDriverRunResultWrapper> GetRunResultAccessor = AccessorFactory.CreateMethod<Func<object, GeneratorDriverRunResultWrapper>>(WrappedType, "GetRunResult");

        private static readonly Func<object, GeneratorDriverTimingInfoWrapper> GetTimingInfoAccessor = AccessorFactory.CreateMethod<Func<object, GeneratorDriverTimingInfoWrapper>>(WrappedType, "GetTimingInfo");

        private static readonly Func<object, ImmutableArray<AdditionalText>, GeneratorDriverWrapper> RemoveAdditionalTextsAccessor = AccessorFactory.CreateMethod<Func<object, ImmutableArray<AdditionalText>, GeneratorDriverWrapper>>(WrappedType, "RemoveAdditionalTexts");

        private static readonly Func<object, AdditionalText, AdditionalText, GeneratorDriverWrapper> ReplaceAdditionalTextAccessor = AccessorFactory.CreateMethod<Func<object, AdditionalText, AdditionalText, GeneratorDriverWrapper>>(WrappedType, "ReplaceAdditionalText");

        private static readonly Func<object, ImmutableArray<AdditionalText>, GeneratorDriverWrapper> ReplaceAdditionalTextsAccessor = AccessorFactory.CreateMethod<Func<object, ImmutableArray<AdditionalText>, GeneratorDriverWrapper>>(WrappedType, "ReplaceAdditionalTexts");

        /// <summary>
        /// This accessor and the next share a name; the extra CancellationToken parameter in the
        /// second delegate type is what tells the two overloads apart.
        /// </summary>
        private static readonly Func<object, Compilation, GeneratorDriverWrapper> RunGeneratorsAccessor = AccessorFactory.CreateMethod<Func<object, Compilation, GeneratorDriverWrapper>>(WrappedType, "RunGenerators");

        private static readonly Func<object, Compilation, System.Threading.CancellationToken, GeneratorDriverWrapper> RunGeneratorsAccessor_Overload3 = AccessorFactory.CreateMethod<Func<object, Compilation, System.Threading.CancellationToken, GeneratorDriverWrapper>>(WrappedType, "RunGenerators");

        /// <summary>
        /// A custom delegate is needed here because Func cannot declare out parameters; the sender
        /// is the driver instance the method runs on.
        /// </summary>
        private delegate GeneratorDriverWrapper RunGeneratorsAndUpdateCompilationAccessorDelegate(object sender, Compilation compilation, out Compilation outputCompilation, out ImmutableArray<Diagnostic> diagnostics, System.Threading.CancellationToken cancellationToken);

        private static readonly RunGeneratorsAndUpdateCompilationAccessorDelegate RunGeneratorsAndUpdateCompilationAccessor = AccessorFactory.CreateMethod<RunGeneratorsAndUpdateCompilationAccessorDelegate>(WrappedType, "RunGeneratorsAndUpdateCompilation");

        /// <summary>
        /// The options go in as a wrapper type, so the delegate's signature, not this class, fixes
        /// how that argument is matched to the method's parameter.
        /// </summary>
        private static readonly Func<object, AnalyzerConfigOptionsProviderWrapper, GeneratorDriverWrapper> WithUpdatedAnalyzerConfigOptionsAccessor = AccessorFactory.CreateMethod<Func<object, AnalyzerConfigOptionsProviderWrapper, GeneratorDriverWrapper>>(WrappedType, "WithUpdatedAnalyzerConfigOptions");

        private static readonly Func<object, ParseOptions, GeneratorDriverWrapper> WithUpdatedParseOptionsAccessor = AccessorFactory.CreateMethod<Func<object, ParseOptions, GeneratorDriverWrapper>>(WrappedType, "WithUpdatedParseOptions");
    }
}
