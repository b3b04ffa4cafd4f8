/*
 * Wraps several source-generator types from the Microsoft.CodeAnalysis API in structs that hold
 * the target only as a plain object and reach its members through delegates built when each struct
 * type is initialized. Each struct resolves its target type by name through
 * TypeRegister.LatestType, then asks AccessorFactory for one delegate per property or method, and
 * every public member forwards wrappedInstance plus its arguments to the matching delegate.
 * Wrappers are made only by the static From method, which maps null to the default wrapper and
 * checks any other object with IsInstance, backed by a per-struct cache. Equality and hashing
 * depend only on the wrapped object, so two wrappers over the same instance compare equal. Several
 * delegate signatures name other wrapper types, so values such as a run result or an updated
 * driver come back already wrapped.
 */
#pragma warning disable S3218

using System;
using System.Collections.Concurrent;
using System.Collections.Immutable;
using System.Threading;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CodeActions;
using Microsoft.CodeAnalysis.CodeFixes;
using Microsoft.CodeAnalysis.Diagnostics;
using Microsoft.CodeAnalysis.Text;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{
    /// <summary>
    /// Stands in for an object that passes the check against
    /// Microsoft.CodeAnalysis.GeneratorAttribute; being a struct, its default value holds a null
    /// target, and that default is what From returns for null input.
    /// </summary>
    public struct GeneratorAttributeWrapper : IWrapper, IEquatable<GeneratorAttributeWrapper>
    {
        /// <summary>
        /// Static field initializers run in textual order, so this field must stay above the
        /// accessor fields that read it; moved below them, those fields would be built while it is
        /// still null.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.GeneratorAttribute");
        /// <summary>
        /// Handed to CanWrap on every IsInstance call; it maps a Type to a yes/no answer, and as a
        /// ConcurrentDictionary it can be read and written from several threads without extra
        /// locking.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();
        /// <summary>
        /// Each accessor takes the target as its first parameter, typed object, followed by any
        /// call arguments, and is created once for the whole struct type rather than once per
        /// wrapper.
        /// </summary>
        private static readonly Func<object, String[]> LanguagesAccessor = AccessorFactory.CreateProperty<Func<object, string[]>>(WrappedType, "Languages");
        private static readonly Func<object, Object> TypeIdAccessor = AccessorFactory.CreateProperty<Func<object, object>>(WrappedType, "TypeId");
        private static readonly Func<object, bool> IsDefaultAttributeAccessor = AccessorFactory.CreateMethod<Func<object, bool>>(WrappedType, "IsDefaultAttribute");
        /// <summary>
        /// Method accessors are looked up by name, with the delegate type giving the expected
        /// parameter and return types; Match passes both the target and the caller's object.
        /// </summary>
        private static readonly Func<object, object, bool> MatchAccessor = AccessorFactory.CreateMethod<Func<object, object, bool>>(WrappedType, "Match");
        /// <summary>
        /// The only instance state; readonly, so a wrapper never changes which object it stands
        /// for, and it is null in a default wrapper.
        /// </summary>
        private readonly object wrappedInstance;

        /// <summary>
        /// Private so that wrappers are built only by From after the IsInstance check, or as the
        /// default value.
        /// </summary>
        private GeneratorAttributeWrapper(object wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        /// <summary>
        /// Gives the raw target object; the explicit IWrapper member below returns the same field,
        /// so code that sees the struct through the interface gets the same answer.
        /// </summary>
        public object WrappedInstance => wrappedInstance;

        object IWrapper.WrappedInstance => wrappedInstance;

        /// <summary>
        /// Hash of the wrapped object, or 0 for a default wrapper, which keeps it in line with
        /// Equals comparing wrapped objects.
        /// </summary>
        public override int GetHashCode()
        {
            return wrappedInstance?.GetHashCode() ?? 0;
        }

        /// <summary>
        /// True for any IWrapper, of this or another struct type, whose target equals this one's,
        /// or for the raw target itself; e.g. a wrapper over object X equals both X and another
        /// wrapper over X, while X.Equals(wrapper) is decided by X's own Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            return (obj is IWrapper wrapper && object.Equals(wrappedInstance, wrapper.WrappedInstance)) || object.Equals(wrappedInstance, obj);
        }

        /// <summary>
        /// Typed comparison used through IEquatable; two default wrappers are equal because
        /// object.Equals(null, null) is true.
        /// </summary>
        public bool Equals(GeneratorAttributeWrapper other)
        {
            return object.Equals(wrappedInstance, other.wrappedInstance);
        }

        /// <summary>
        /// Uses the same comparison as the typed Equals, so == and Equals give the same result for
        /// two wrappers of this type.
        /// </summary>
        public static bool operator ==(GeneratorAttributeWrapper left, GeneratorAttributeWrapper right)
        {
            return object.Equals(left.wrappedInstance, right.wrappedInstance);
        }

        public static bool operator !=(GeneratorAttributeWrapper left, GeneratorAttributeWrapper right)
        {
            return !object.Equals(left.wrappedInstance, right.wrappedInstance);
        }

        /// <summary>
        /// Each read calls the accessor again; nothing is stored in the wrapper, so every read
        /// reaches the target.
        /// </summary>
        public String[] Languages => LanguagesAccessor(wrappedInstance);
        public Object TypeId => TypeIdAccessor(wrappedInstance);

        public Boolean IsDefaultAttribute()
        {
            return IsDefaultAttributeAccessor(wrappedInstance);
        }

        /// <summary>
        /// Forwards both the target and obj to the accessor and returns its result unchanged.
        /// </summary>
        public Boolean Match(Object obj)
        {
            return MatchAccessor(wrappedInstance, obj);
        }

        /// <summary>
        /// Null gives back a default wrapper rather than an exception, so its WrappedInstance is
        /// null; any other object that fails IsInstance raises InvalidCastException.
        /// </summary>
        public static GeneratorAttributeWrapper From(object instance)
        {
            if (instance == null)
            {
                return default;
            }

            if (IsInstance(instance))
            {
                return new GeneratorAttributeWrapper(instance);
            }

            // The message names the runtime type's full name, so the rejected type can be read
            // from the exception.
            throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.GeneratorAttribute'");
        }

        /// <summary>
        /// Accepts any object; the answer comes from CanWrap on the resolved type with this
        /// struct's own cache, so the caches of different wrapper types are kept apart.
        /// </summary>
        public static bool IsInstance(object instance)
        {
            return WrappedType.CanWrap(CanWrapCache, instance);
        }
    }

    /// <summary>
    /// Stands in for a GeneratorExecutionContext: it exposes the compilation inputs as properties
    /// and forwards AddSource and ReportDiagnostic to the target.
    /// </summary>
    public struct GeneratorExecutionContextWrapper : IWrapper, IEquatable<GeneratorExecutionContextWrapper>
    {
        /// <summary>
        /// Must stay above the accessor fields below, which read it during static initialization in
        /// textual order.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.GeneratorExecutionContext");
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();
        /// <summary>
        /// Returned as the Roslyn ImmutableArray of AdditionalText directly, with no wrapping of
        /// the elements.
        /// </summary>
        private static readonly Func<object, ImmutableArray<AdditionalText>> AdditionalFilesAccessor = AccessorFactory.CreateProperty<Func<object, ImmutableArray<AdditionalText>>>(WrappedType, "AdditionalFiles");
        /// <summary>
        /// The delegate's return type is AnalyzerConfigOptionsProviderWrapper rather than a Roslyn
        /// type, so this property hands callers a wrapper.
        /// </summary>
        private static readonly Func<object, AnalyzerConfigOptionsProviderWrapper> AnalyzerConfigOptionsAccessor = AccessorFactory.CreateProperty<Func<object, AnalyzerConfigOptionsProviderWrapper>>(WrappedType, "AnalyzerConfigOptions");
        private static readonly Func<object, CancellationToken> CancellationTokenAccessor = AccessorFactory.CreateProperty<Func<object, CancellationToken>>(WrappedType, "CancellationToken");
        private static readonly Func<object, Compilation> CompilationAccessor = AccessorFactory.CreateProperty<Func<object, Compilation>>(WrappedType, "Compilation");
        private static readonly Func<object, ParseOptions> ParseOptionsAccessor = AccessorFactory.CreateProperty<Func<object, ParseOptions>>(WrappedType, "ParseOptions");
        /// <summary>
        /// Both syntax receiver accessors are typed with wrapper interfaces, so callers get
        /// ISyntaxContextReceiverWrapper or ISyntaxReceiverWrapper values.
        /// </summary>
        private static readonly Func<object, ISyntaxContextReceiverWrapper> SyntaxContextReceiverAccessor = AccessorFactory.CreateProperty<Func<object, ISyntaxContextReceiverWrapper>>(WrappedType, "SyntaxContextReceiver");
        private static readonly Func<object, ISyntaxReceiverWrapper> SyntaxReceiverAccessor = AccessorFactory.CreateProperty<Func<object, ISyntaxReceiverWrapper>>(WrappedType, "SyntaxReceiver");
        /// <summary>
        /// Both AddSource fields look up the same method name; only their delegate types differ, so
        /// the string-or-SourceText parameter list is what tells the two overloads apart.
        /// </summary>
        private static readonly Action<object, String, SourceText> AddSourceAccessor = AccessorFactory.CreateMethod<Action<object, string, SourceText>>(WrappedType, "AddSource");
        private static readonly Action<object, String, String> AddSourceAccessor_Overload2 = AccessorFactory.CreateMethod<Action<object, string, string>>(WrappedType, "AddSource");
        private static readonly Action<object, Diagnostic> ReportDiagnosticAccessor = AccessorFactory.CreateMethod<Action<object, Diagnostic>>(WrappedType, "ReportDiagnostic");
        /// <summary>
        /// Readonly target reference; null in a default wrapper.
        /// </summary>
        private readonly object wrappedInstance;

        private GeneratorExecutionContextWrapper(object wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        public object WrappedInstance => wrappedInstance;

        object IWrapper.WrappedInstance => wrappedInstance;

        /// <summary>
        /// Zero for a default wrapper, otherwise the target's own hash.
        /// </summary>
        public override int GetHashCode()
        {
            return wrappedInstance?.GetHashCode() ?? 0;
        }

        /// <summary>
        /// Also true when obj is the raw target or another IWrapper over an equal target.
        /// </summary>
        public override bool Equals(object obj)
        {
            return (obj is IWrapper wrapper && object.Equals(wrappedInstance, wrapper.WrappedInstance)) || object.Equals(wrappedInstance, obj);
        }

        public bool Equals(GeneratorExecutionContextWrapper other)
        {
            return object.Equals(wrappedInstance, other.wrappedInstance);
        }

        public static bool operator ==(GeneratorExecutionContextWrapper left, GeneratorExecutionContextWrapper right)
        {
            return object.Equals(left.wrappedInstance, right.wrappedInstance);
        }

        public static bool operator !=(GeneratorExecutionContextWrapper left, GeneratorExecutionContextWrapper right)
        {
            return !object.Equals(left.wrappedInstance, right.wrappedInstance);
        }

        /// <summary>
        /// Each property read calls its accessor afresh; nothing is kept between reads.
        /// </summary>
        public ImmutableArray<AdditionalText> AdditionalFiles => AdditionalFilesAccessor(wrappedInstance);
        public AnalyzerConfigOptionsProviderWrapper AnalyzerConfigOptions => AnalyzerConfigOptionsAccessor(wrappedInstance);
        public CancellationToken CancellationToken => CancellationTokenAccessor(wrappedInstance);
        public Compilation Compilation => CompilationAccessor(wrappedInstance);
        public ParseOptions ParseOptions => ParseOptionsAccessor(wrappedInstance);
        public ISyntaxContextReceiverWrapper SyntaxContextReceiver => SyntaxContextReceiverAccessor(wrappedInstance);
        public ISyntaxReceiverWrapper SyntaxReceiver => SyntaxReceiverAccessor(wrappedInstance);

        /// <summary>
        /// C# overload resolution picks the method at compile time: AddSource("a.g.cs",
        /// someSourceText) calls this one and AddSourceAccessor, while AddSource("a.g.cs", "class C
        /// {}") calls the string overload and AddSourceAccessor_Overload2.
        /// </summary>
        public void AddSource(String hintName, SourceText sourceText)
        {
            AddSourceAccessor(wrappedInstance, hintName, sourceText);
        }

        public void AddSource(String hintName, String source)
        {
            AddSourceAccessor_Overload2(wrappedInstance, hintName, source);
        }

        /// <summary>
        /// Forwards the diagnostic unchanged to the target's ReportDiagnostic.
        /// </summary>
        public void ReportDiagnostic(Diagnostic diagnostic)
        {
            ReportDiagnosticAccessor(wrappedInstance, diagnostic);
        }

        /// <summary>
        /// Null gives a default wrapper; a non-null object that fails IsInstance raises
        /// InvalidCastException naming its runtime type.
        /// </summary>
        public static GeneratorExecutionContextWrapper From(object instance)
        {
            if (instance == null)
            {
                return default;
            }

            if (IsInstance(instance))
            {
                return new GeneratorExecutionContextWrapper(instance);
            }

            throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.GeneratorExecutionContext'");
        }

        /// <summary>
        /// Uses this struct's own CanWrapCache, not the cache of any other wrapper.
        /// </summary>
        public static bool IsInstance(object instance)
        {
            return WrappedType.CanWrap(CanWrapCache, instance);
        }
    }

    /// <summary>
    /// Stands in for a GeneratorInitializationContext, exposing its cancellation token and
    /// post-initialization registration.
    /// </summary>
    public struct GeneratorInitializationContextWrapper : IWrapper, IEquatable<GeneratorInitializationContextWrapper>
    {
        /// <summary>
        /// Must precede the two accessor fields that read it during static initialization.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.GeneratorInitializationContext");
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();
        private static readonly Func<object, CancellationToken> CancellationTokenAccessor = AccessorFactory.CreateProperty<Func<object, CancellationToken>>(WrappedType, "CancellationToken");
        /// <summary>
        /// The callback parameter is typed with GeneratorPostInitializationContextWrapper, so
        /// registered callbacks are written against the wrapper rather than the Roslyn type.
        /// </summary>
        private static readonly Action<object, Action<GeneratorPostInitializationContextWrapper>> RegisterForPostInitializationAccessor = AccessorFactory.CreateMethod<Action<object, Action<GeneratorPostInitializationContextWrapper>>>(WrappedType, "RegisterForPostInitialization");
        /// <summary>
        /// Readonly target; null in a default wrapper.
        /// </summary>
        private readonly object wrappedInstance;

        private GeneratorInitializationContextWrapper(object wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        public object WrappedInstance => wrappedInstance;

        object IWrapper.WrappedInstance => wrappedInstance;

        /// <summary>
        /// Hash of the target, or 0 when none is held.
        /// </summary>
        public override int GetHashCode()
        {
            return wrappedInstance?.GetHashCode() ?? 0;
        }

        /// <summary>
        /// Matches another IWrapper over an equal target, or the raw target itself.
        /// </summary>
        public override bool Equals(object obj)
        {
            return (obj is IWrapper wrapper && object.Equals(wrappedInstance, wrapper.WrappedInstance)) || object.Equals(wrappedInstance, obj);
        }

        public bool Equals(GeneratorInitializationContextWrapper other)
        {
            return object.Equals(wrappedInstance, other.wrappedInstance);
        }

        public static bool operator ==(GeneratorInitializationContextWrapper left, GeneratorInitializationContextWrapper right)
        {
            return object.Equals(left.wrappedInstance, right.wrappedInstance);
        }

        public static bool operator !=(GeneratorInitializationContextWrapper left, GeneratorInitializationContextWrapper right)
        {
            return !object.Equals(left.wrappedInstance, right.wrappedInstance);
        }

        public CancellationToken CancellationToken => CancellationTokenAccessor(wrappedInstance);

        /// <summary>
        /// Hands the callback and the target to the accessor; registration and any later call of
        /// the callback happen in the target.
        /// </summary>
        public void RegisterForPostInitialization(Action<GeneratorPostInitializationContextWrapper> callback)
        {
            RegisterForPostInitializationAccessor(wrappedInstance, callback);
        }

        /// <summary>
        /// Returns default for null and throws InvalidCastException for an object that fails
        /// IsInstance.
        /// </summary>
        public static GeneratorInitializationContextWrapper From(object instance)
        {
            if (instance == null)
            {
                return default;
            }

            if (IsInstance(instance))
            {
                return new GeneratorInitializationContextWrapper(instance);
            }

            throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.GeneratorInitializationContext'");
        }

        /// <summary>
        /// Checks through CanWrap with this struct's own cache.
        /// </summary>
        public static bool IsInstance(object instance)
        {
            return WrappedType.CanWrap(CanWrapCache, instance);
        }
    }

    /// <summary>
    /// Stands in for a GeneratorSyntaxContext and exposes only its Node and SemanticModel.
    /// </summary>
    public struct GeneratorSyntaxContextWrapper : IWrapper, IEquatable<GeneratorSyntaxContextWrapper>
    {
        /// <summary>
        /// Must precede NodeAccessor and SemanticModelAccessor, which read it during static
        /// initialization.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.GeneratorSyntaxContext");
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();
        /// <summary>
        /// Both accessors return Roslyn types directly, so callers get a SyntaxNode and a
        /// SemanticModel with no wrapping.
        /// </summary>
        private static readonly Func<object, SyntaxNode> NodeAccessor = AccessorFactory.CreateProperty<Func<object, SyntaxNode>>(WrappedType, "Node");
        private static readonly Func<object, SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<Func<object, SemanticModel>>(WrappedType, "SemanticModel");
        /// <summary>
        /// Readonly target; null in a default wrapper.
        /// </summary>
        private readonly object wrappedInstance;

        private GeneratorSyntaxContextWrapper(object wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        public object WrappedInstance => wrappedInstance;

        object IWrapper.WrappedInstance => wrappedInstance;

        /// <summary>
        /// Hash of the target, or 0 for a default wrapper.
        /// </summary>
        public override int GetHashCode()
        {
            return wrappedInstance?.GetHashCode() ?? 0;
        }

        /// <summary>
        /// Matches another IWrapper over an equal target, or the raw target itself.
        /// </summary>
        public override bool Equals(object obj)
        {
            return (obj is IWrapper wrapper && object.Equals(wrappedInstance, wrapper.WrappedInstance)) || object.Equals(wrappedInstance, obj);
        }

        public bool Equals(GeneratorSyntaxContextWrapper other)
        {
            return object.Equals(wrappedInstance, other.wrappedInstance);
        }

        public static bool operator ==(GeneratorSyntaxContextWrapper left, GeneratorSyntaxContextWrapper right)
        {
            return object.Equals(left.wrappedInstance, right.wrappedInstance);
        }

        public static bool operator !=(GeneratorSyntaxContextWrapper left, GeneratorSyntaxContextWrapper right)
        {
            return !object.Equals(left.wrappedInstance, right.wrappedInstance);
        }

        /// <summary>
        /// Each read calls the accessor again against the same target.
        /// </summary>
        public SyntaxNode Node => NodeAccessor(wrappedInstance);
        public SemanticModel SemanticModel => SemanticModelAccessor(wrappedInstance);

        /// <summary>
        /// Default for null, InvalidCastException for an object that fails IsInstance, otherwise a
        /// new wrapper over the instance.
        /// </summary>
        public static GeneratorSyntaxContextWrapper From(object instance)
        {
            if (instance == null)
            {
                return default;
            }

            if (IsInstance(instance))
            {
                return new GeneratorSyntaxContextWrapper(instance);
            }

            throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.GeneratorSyntaxContext'");
        }

        /// <summary>
        /// Checks through CanWrap with this struct's own cache.
        /// </summary>
        public static bool IsInstance(object instance)
        {
            return WrappedType.CanWrap(CanWrapCache, instance);
        }
    }

    /// <summary>
    /// Stands in for a GeneratorPostInitializationContext, the type passed to callbacks registered
    /// through GeneratorInitializationContextWrapper, with a cancellation token and the two
    /// AddSource overloads.
    /// </summary>
    public struct GeneratorPostInitializationContextWrapper : IWrapper, IEquatable<GeneratorPostInitializationContextWrapper>
    {
        /// <summary>
        /// Must stay above the three accessor fields that read it during static initialization.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.GeneratorPostInitializationContext");
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();
        private static readonly Func<object, CancellationToken> CancellationTokenAccessor = AccessorFactory.CreateProperty<Func<object, CancellationToken>>(WrappedType, "CancellationToken");
        /// <summary>
        /// As in the execution context wrapper, the two AddSource fields share a method name and
        /// differ only in delegate type.
        /// </summary>
        private static readonly Action<object, String, SourceText> AddSourceAccessor = AccessorFactory.CreateMethod<Action<object, string, SourceText>>(WrappedType, "AddSource");
        private static readonly Action<object, String, String> AddSourceAccessor_Overload2 = AccessorFactory.CreateMethod<Action<object, string, string>>(WrappedType, "AddSource");
        /// <summary>
        /// Readonly target; null in a default wrapper.
        /// </summary>
        private readonly object wrappedInstance;

        private GeneratorPostInitializationContextWrapper(object wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        public object WrappedInstance => wrappedInstance;

        object IWrapper.WrappedInstance => wrappedInstance;

        /// <summary>
        /// Hash of the target, or 0 when none is held.
        /// </summary>
        public override int GetHashCode()
        {
            return wrappedInstance?.GetHashCode() ?? 0;
        }

        /// <summary>
        /// Matches another IWrapper over an equal target, or the raw target itself.
        /// </summary>
        public override bool Equals(object obj)
        {
            return (obj is IWrapper wrapper && object.Equals(wrappedInstance, wrapper.WrappedInstance)) || object.Equals(wrappedInstance, obj);
        }

        public bool Equals(GeneratorPostInitializationContextWrapper other)
        {
            return object.Equals(wrappedInstance, other.wrappedInstance);
        }

        public static bool operator ==(GeneratorPostInitializationContextWrapper left, GeneratorPostInitializationContextWrapper right)
        {
            return object.Equals(left.wrappedInstance, right.wrappedInstance);
        }

        public static bool operator !=(GeneratorPostInitializationContextWrapper left, GeneratorPostInitializationContextWrapper right)
        {
            return !object.Equals(left.wrappedInstance, right.wrappedInstance);
        }

        public CancellationToken CancellationToken => CancellationTokenAccessor(wrappedInstance);

        /// <summary>
        /// A SourceText argument selects this overload and AddSourceAccessor; a string argument
        /// selects the overload below.
        /// </summary>
        public void AddSource(String hintName, SourceText sourceText)
        {
            AddSourceAccessor(wrappedInstance, hintName, sourceText);
        }

        public void AddSource(String hintName, String source)
        {
            AddSourceAccessor_Overload2(wrappedInstance, hintName, source);
        }

        /// <summary>
        /// Default for null, InvalidCastException for an object that fails IsInstance.
        /// </summary>
        public static GeneratorPostInitializationContextWrapper From(object instance)
        {
            if (instance == null)
            {
                return default;
            }

            if (IsInstance(instance))
            {
                return new GeneratorPostInitializationContextWrapper(instance);
            }

            throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.GeneratorPostInitializationContext'");
        }

        /// <summary>
        /// Checks through CanWrap with this struct's own cache.
        /// </summary>
        public static bool IsInstance(object instance)
        {
            return WrappedType.CanWrap(CanWrapCache, instance);
        }
    }

    /// <summary>
    /// Stands in for a GeneratorDriver; every method that changes driver state returns a new
    /// GeneratorDriverWrapper, and run results and timing info come back wrapped as well.
    /// </summary>
    public struct GeneratorDriverWrapper : IWrapper, IEquatable<GeneratorDriverWrapper>
    {
        /// <summary>
        /// Func and Action cannot declare out parameters, so this delegate type mirrors
        /// RunGeneratorsAndUpdateCompilation with the target added first as object sender.
        /// </summary>
        private delegate GeneratorDriverWrapper RunGeneratorsAndUpdateCompilationAccessorDelegate(object sender, Compilation compilation, out Compilation outputCompilation, out ImmutableArray<Diagnostic> diagnostics, CancellationToken cancellationToken);
        /// <summary>
        /// Must stay above all accessor fields below, since they read it during static
        /// initialization in textual order.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.GeneratorDriver");
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();
        /// <summary>
        /// Returning GeneratorDriverWrapper from the delegate means the updated driver reaches
        /// callers already wrapped.
        /// </summary>
        private static readonly Func<object, ImmutableArray<AdditionalText>, GeneratorDriverWrapper> AddAdditionalTextsAccessor = AccessorFactory.CreateMethod<Func<object, ImmutableArray<AdditionalText>, GeneratorDriverWrapper>>(WrappedType, "AddAdditionalTexts");
        private static readonly Func<object, GeneratorDriverRunResultWrapper> GetRunResultAccessor = AccessorFactory.CreateMethod<Func<object, GeneratorDriverRunResultWrapper>>(WrappedType, "GetRunResult");
        private static readonly Func<object, GeneratorDriverTimingInfoWrapper> GetTimingInfoAccessor = AccessorFactory.CreateMethod<Func<object, GeneratorDriverTimingInfoWrapper>>(WrappedType, "GetTimingInfo");
        private static readonly Func<object, ImmutableArray<AdditionalText>, GeneratorDriverWrapper> RemoveAdditionalTextsAccessor = AccessorFactory.CreateMethod<Func<object, ImmutableArray<AdditionalText>, GeneratorDriverWrapper>>(WrappedType, "RemoveAdditionalTexts");
        private static readonly Func<object, AdditionalText, AdditionalText, GeneratorDriverWrapper> ReplaceAdditionalTextAccessor = AccessorFactory.CreateMethod<Func<object, AdditionalText, AdditionalText, GeneratorDriverWrapper>>(WrappedType, "ReplaceAdditionalText");
        private static readonly Func<object, ImmutableArray<AdditionalText>, GeneratorDriverWrapper> ReplaceAdditionalTextsAccessor = AccessorFactory.CreateMethod<Func<object, ImmutableArray<AdditionalText>, GeneratorDriverWrapper>>(WrappedType, "ReplaceAdditionalTexts");
        /// <summary>
        /// The two RunGenerators fields share a method name; the second delegate type adds a
        /// CancellationToken, which is what tells the overloads apart.
        /// </summary>
        private static readonly Func<object, Compilation, GeneratorDriverWrapper> RunGeneratorsAccessor = AccessorFactory.CreateMethod<Func<object, Compilation, GeneratorDriverWrapper>>(WrappedType, "RunGenerators");
        private static readonly Func<object, Compilation, CancellationToken, GeneratorDriverWrapper> RunGeneratorsAccessor_Overload3 = AccessorFactory.CreateMethod<Func<object, Compilation, CancellationToken, GeneratorDriverWrapper>>(WrappedType, "RunGenerators");
        private static readonly RunGeneratorsAndUpdateCompilationAccessorDelegate RunGeneratorsAndUpdateCompilationAccessor = AccessorFactory.CreateMethod<RunGeneratorsAndUpdateCompilationAccessorDelegate>(WrappedType, "RunGeneratorsAndUpdateCompilation");
        /// <summary>
        /// The options parameter is typed as AnalyzerConfigOptionsProviderWrapper, so callers pass
        /// a wrapper rather than the Roslyn provider.
        /// </summary>
        private static readonly Func<object, AnalyzerConfigOptionsProviderWrapper, GeneratorDriverWrapper> WithUpdatedAnalyzerConfigOptionsAccessor = AccessorFactory.CreateMethod<Func<object, AnalyzerConfigOptionsProviderWrapper, GeneratorDriverWrapper>>(WrappedType, "WithUpdatedAnalyzerConfigOptions");
        private static readonly Func<object, ParseOptions, GeneratorDriverWrapper> WithUpdatedParseOptionsAccessor = AccessorFactory.CreateMethod<Func<object, ParseOptions, GeneratorDriverWrapper>>(WrappedType, "WithUpdatedParseOptions");
        /// <summary>
        /// Readonly, so no driver method changes this wrapper; results appear only in the returned
        /// wrappers.
        /// </summary>
        private readonly object wrappedInstance;

        private GeneratorDriverWrapper(object wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        public object WrappedInstance => wrappedInstance;

        object IWrapper.WrappedInstance => wrappedInstance;

        /// <summary>
        /// Hash of the wrapped driver, or 0 for a default wrapper.
        /// </summary>
        public override int GetHashCode()
        {
            return wrappedInstance?.GetHashCode() ?? 0;
        }

        /// <summary>
        /// Matches another IWrapper over an equal driver, or the raw driver itself.
        /// </summary>
        public override bool Equals(object obj)
        {
            return (obj is IWrapper wrapper && object.Equals(wrappedInstance, wrapper.WrappedInstance)) || object.Equals(wrappedInstance, obj);
        }

        public bool Equals(GeneratorDriverWrapper other)
        {
            return object.Equals(wrappedInstance, other.wrappedInstance);
        }

        public static bool operator ==(GeneratorDriverWrapper left, GeneratorDriverWrapper right)
        {
            return object.Equals(left.wrappedInstance, right.wrappedInstance);
        }

        public static bool operator !=(GeneratorDriverWrapper left, GeneratorDriverWrapper right)
        {
            return !object.Equals(left.wrappedInstance, right.wrappedInstance);
        }

        /// <summary>
        /// The change shows up only in the returned wrapper, since this struct's field is readonly;
        /// keep the returned value for later calls.
        /// </summary>
        public GeneratorDriverWrapper AddAdditionalTexts(ImmutableArray<AdditionalText> additionalTexts)
        {
            return AddAdditionalTextsAccessor(wrappedInstance, additionalTexts);
        }

        /// <summary>
        /// Both the run result and the timing info come back wrapped, as the accessor delegate
        /// types declare.
        /// </summary>
        public GeneratorDriverRunResultWrapper GetRunResult()
        {
            return GetRunResultAccessor(wrappedInstance);
        }

        public GeneratorDriverTimingInfoWrapper GetTimingInfo()
        {
            return GetTimingInfoAccessor(wrappedInstance);
        }

        /// <summary>
        /// As with AddAdditionalTexts, the result is a separate wrapper, and this one is left
        /// holding its old target.
        /// </summary>
        public GeneratorDriverWrapper RemoveAdditionalTexts(ImmutableArray<AdditionalText> additionalTexts)
        {
            return RemoveAdditionalTextsAccessor(wrappedInstance, additionalTexts);
        }

        /// <summary>
        /// Forwards the old and new text in that order to the target's ReplaceAdditionalText.
        /// </summary>
        public GeneratorDriverWrapper ReplaceAdditionalText(AdditionalText oldText, AdditionalText newText)
        {
            return ReplaceAdditionalTextAccessor(wrappedInstance, oldText, newText);
        }

        public GeneratorDriverWrapper ReplaceAdditionalTexts(ImmutableArray<AdditionalText> newTexts)
        {
            return ReplaceAdditionalTextsAccessor(wrappedInstance, newTexts);
        }

        /// <summary>
        /// The overload without a token uses RunGeneratorsAccessor; the one with a token uses
        /// RunGeneratorsAccessor_Overload3.
        /// </summary>
        public GeneratorDriverWrapper RunGenerators(Compilation compilation)
        {
            return RunGeneratorsAccessor(wrappedInstance, compilation);
        }

        public GeneratorDriverWrapper RunGenerators(Compilation compilation, CancellationToken cancellationToken)
        {
            return RunGeneratorsAccessor_Overload3(wrappedInstance, compilation, cancellationToken);
        }

        /// <summary>
        /// Both out arguments are passed straight through the custom delegate, so outputCompilation
        /// and diagnostics are set by the call on the target before the new wrapper is returned.
        /// </summary>
        public GeneratorDriverWrapper RunGeneratorsAndUpdateCompilation(Compilation compilation, out Compilation outputCompilation, out ImmutableArray<Diagnostic> diagnostics, CancellationToken cancellationToken)
        {
            return RunGeneratorsAndUpdateCompilationAccessor(wrappedInstance, compilation, out outputCompilation, out diagnostics, cancellationToken);
        }

        /// <summary>
        /// Returns a wrapper over whatever driver the target's WithUpdatedAnalyzerConfigOptions
        /// gives back.
        /// </summary>
        public GeneratorDriverWrapper WithUpdatedAnalyzerConfigOptions(AnalyzerConfigOptionsProviderWrapper newOptions)
        {
            return WithUpdatedAnalyzerConfigOptionsAccessor(wrappedInstance, newOptions);
        }

        public GeneratorDriverWrapper WithUpdatedParseOptions(ParseOptions newOptions)
        {
            return WithUpdatedParseOptionsAccessor(wrappedInstance, newOptions);
        }

        /// <summary>
        /// Null gives a default wrapper; a non-null object that fails IsInstance raises
        /// InvalidCastException naming its runtime type.
        /// </summary>
        public static GeneratorDriverWrapper From(object instance)
        {
            if (instance == null)
            {
                return default;
            }

            if (IsInstance(instance))
            {
                return new GeneratorDriverWrapper(instance);
            }

            throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.GeneratorDriver'");
        }

        /// <summary>
        /// Checks through CanWrap with this struct's own cache, kept apart from those of the other
        /// wrappers.
        /// </summary>
        public static bool IsInstance(object instance)
        {
            return WrappedType.CanWrap(CanWrapCache, instance);
        }
    }
}
