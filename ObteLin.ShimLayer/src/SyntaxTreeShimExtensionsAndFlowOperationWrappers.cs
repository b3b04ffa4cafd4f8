/*
 * Gives typed access to Roslyn members that are reached by name at runtime rather than through
 * compile-time references. The SyntaxTree extensions forward to two delegates built once from
 * typeof(SyntaxTree). Each of the four read-only structs wraps an IOperation whose runtime type
 * matches an interface type looked up by full name. Callers test with IsInstance or FromOrDefault
 * before From, because From throws on a mismatch. Each struct keeps its own static state: the
 * resolved type, a per-type result cache for IsInstance, and one delegate per forwarded member.
 * Equality and hashing depend only on the wrapped instance.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using Microsoft.CodeAnalysis;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

#pragma warning disable S1133 // Deprecated code should be removed
#pragma warning disable S3920 // Raw strings should not be used as identifiers

namespace ObteLin.ShimLayer;

/// <summary>
/// Exposes SyntaxTree diagnostic options through delegates bound by member name, so calling code
/// never names those members directly.
/// </summary>
public static class SyntaxTreeShimExtensions
{
    /// <summary>
    /// Members in this block are extension members on SyntaxTree, so a caller writes
    /// tree.DiagnosticOptions; wrappedInstance is the receiver tree passed to each delegate.
    /// </summary>
    extension(SyntaxTree wrappedInstance)
    {
        // Each read calls the delegate again; nothing is cached per tree, so the value reflects
        // whatever the delegate returns at that moment.
        public ImmutableDictionary<string, ReportDiagnostic> DiagnosticOptions =>
            DiagnosticOptionsAccessor(wrappedInstance);
    }

    /// <summary>
    /// The false flag makes use of this member a compiler warning rather than an error. It returns
    /// the tree produced by the delegate, so callers must use the returned value rather than the
    /// receiver.
    /// </summary>
    [Obsolete("Obsolete due to performance problems, use CompilationOptions.SyntaxTreeOptionsProvider instead", false)]
    public static SyntaxTree WithDiagnosticOptions(this SyntaxTree wrappedInstance, ImmutableDictionary<string, ReportDiagnostic> options) =>
        WithDiagnosticOptionsAccessor(wrappedInstance, options);

    /// <summary>
    /// Unlike the wrapper structs below, the type here is a compile-time typeof, so it can never
    /// fail to resolve.
    /// </summary>
    private static readonly Type WrappedType = typeof(SyntaxTree);
    /// <summary>
    /// Static readonly initializers run in textual order, so WrappedType must stay above this
    /// field; moved below, the factory would receive null.
    /// </summary>
    private static readonly Func<SyntaxTree, ImmutableDictionary<string, ReportDiagnostic>> DiagnosticOptionsAccessor = AccessorFactory.CreateProperty<Func<SyntaxTree, ImmutableDictionary<string, ReportDiagnostic>>>(WrappedType, "DiagnosticOptions");
    /// <summary>
    /// Bound with CreateMethod rather than CreateProperty; the delegate takes the receiver first,
    /// then the options argument.
    /// </summary>
    private static readonly Func<SyntaxTree, ImmutableDictionary<string, ReportDiagnostic>, SyntaxTree> WithDiagnosticOptionsAccessor = AccessorFactory.CreateMethod<Func<SyntaxTree, ImmutableDictionary<string, ReportDiagnostic>, SyntaxTree>>(WrappedType, "WithDiagnosticOptions");
}

/// <summary>
/// Wraps an IOperation that IsInstance accepted. Members declared on IOperation are read directly,
/// and the rest go through the name-bound delegates declared at the end of the struct.
/// </summary>
public readonly struct IFlowCaptureOperationWrapper : IOperationWrapper, IWrapper, IEquatable<IFlowCaptureOperationWrapper>
{
    /// <summary>
    /// This is the struct's only field. In the default value it is null, and From also returns that
    /// value for a null input.
    /// </summary>
    private readonly Microsoft.CodeAnalysis.IOperation wrappedInstance;

    /// <summary>
    /// The constructor is private, so the only way to get a non-default wrapper is From, which runs
    /// IsInstance first.
    /// </summary>
    private IFlowCaptureOperationWrapper(Microsoft.CodeAnalysis.IOperation wrappedInstance) =>
        this.wrappedInstance = wrappedInstance;

    /// <summary>
    /// Returns the instance as IOperation for typed callers; the explicit IWrapper member below
    /// returns the same reference as object.
    /// </summary>
    public Microsoft.CodeAnalysis.IOperation WrappedInstance => wrappedInstance;
    object IWrapper.WrappedInstance => wrappedInstance;

    /// <summary>
    /// A null wrapped instance hashes to 0, so default wrappers hash alike, in line with them
    /// comparing equal.
    /// </summary>
    public override int GetHashCode() => wrappedInstance?.GetHashCode() ?? 0;
    /// <summary>
    /// The method first unwraps any IWrapper and then falls back to a raw comparison. For example,
    /// a wrapper around operation X equals another wrapper around X and also equals X itself.
    /// </summary>
    public override bool Equals(object obj) =>
        (obj is IWrapper wrapper && object.Equals(wrappedInstance, wrapper.WrappedInstance)) || object.Equals(wrappedInstance, obj);
    /// <summary>
    /// Comparison uses object.Equals on the wrapped instances, so two default wrappers are equal
    /// because both hold null.
    /// </summary>
    public bool Equals(IFlowCaptureOperationWrapper other) => object.Equals(wrappedInstance, other.wrappedInstance);
    /// <summary>
    /// These operators have the same result as Equals(IFlowCaptureOperationWrapper), with no
    /// boxing.
    /// </summary>
    public static bool operator ==(IFlowCaptureOperationWrapper left, IFlowCaptureOperationWrapper right) => object.Equals(left.wrappedInstance, right.wrappedInstance);
    public static bool operator !=(IFlowCaptureOperationWrapper left, IFlowCaptureOperationWrapper right) => !object.Equals(left.wrappedInstance, right.wrappedInstance);

    /// <summary>
    /// These four properties read IOperation directly. On a default wrapper they throw
    /// NullReferenceException, because wrappedInstance is null.
    /// </summary>
    public Optional<object> ConstantValue => wrappedInstance.ConstantValue;
    public OperationKind Kind => wrappedInstance.Kind;
    public SyntaxNode Syntax => wrappedInstance.Syntax;
    public ITypeSymbol Type => wrappedInstance.Type;
    /// <summary>
    /// Marked obsolete with a warning only; the value comes from the Children delegate, not from
    /// IOperation.
    /// </summary>
    [Obsolete("This API has performance penalties, please use ChildOperations instead.", false)]
    public IEnumerable<Microsoft.CodeAnalysis.IOperation> Children => ChildrenAccessor(wrappedInstance);
    /// <summary>
    /// The delegate is typed to return CaptureIdWrapper, so callers get the wrapper type rather
    /// than the underlying capture id.
    /// </summary>
    public CaptureIdWrapper Id => IdAccessor(wrappedInstance);
    public bool IsImplicit => IsImplicitAccessor(wrappedInstance);
    public string Language => LanguageAccessor(wrappedInstance);
    /// <summary>
    /// Parent and Value are returned as plain IOperation; to get typed access, pass them to another
    /// wrapper's From.
    /// </summary>
    public Microsoft.CodeAnalysis.IOperation Parent => ParentAccessor(wrappedInstance);
    public SemanticModel SemanticModel => SemanticModelAccessor(wrappedInstance);
    public Microsoft.CodeAnalysis.IOperation Value => ValueAccessor(wrappedInstance);

    /// <summary>
    /// Passes the wrapped operation and the visitor wrapper to the Accept delegate.
    /// </summary>
    public void Accept(OperationVisitorWrapper visitor) => AcceptAccessor(wrappedInstance, visitor);

    /// <summary>
    /// Returns null when IsInstance rejects the input, so it never reaches the throw in From; an
    /// accepted input goes through From and is wrapped.
    /// </summary>
    public static IFlowCaptureOperationWrapper? FromOrDefault(Microsoft.CodeAnalysis.IOperation instance) =>
        IsInstance(instance) ? From(instance) : null;

    /// <summary>
    /// For a non-null input that IsInstance accepts, this returns a wrapper. A null input returns
    /// the default wrapper, and any other input throws.
    /// </summary>
    public static IFlowCaptureOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance)
    {
        // Null short-circuits before IsInstance is consulted, yielding a wrapper whose
        // WrappedInstance is null.
        if (instance is null)
        {
            return default;
        }
        if (IsInstance(instance))
        {
            return new IFlowCaptureOperationWrapper(instance);
        }
        // The message names the runtime type of the rejected operation, which helps when a caller
        // skipped the IsInstance check.
        throw new InvalidCastException("Cannot cast '" + instance.GetType().FullName + "' to 'Microsoft.CodeAnalysis.FlowAnalysis.IFlowCaptureOperation'");
    }

    /// <summary>
    /// Passes this struct's own cache, so results for one wrapped interface never mix with another
    /// struct's results.
    /// </summary>
    public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance) =>
        WrappedType.CanWrap(CanWrapCache, instance);

    /// <summary>
    /// The type is resolved from a full name string, and every accessor below is built from it, so
    /// it must stay the first static field.
    /// </summary>
    private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.FlowAnalysis.IFlowCaptureOperation");
    /// <summary>
    /// The cache is keyed by runtime Type. Being a ConcurrentDictionary, IsInstance can be called
    /// from several threads without extra locking.
    /// </summary>
    private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new();
    /// <summary>
    /// Each accessor is built once, during type initialization, from WrappedType and the member
    /// name, and is shared by every instance of the struct.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.IOperation, IEnumerable<Microsoft.CodeAnalysis.IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Children");
    private static readonly Func<Microsoft.CodeAnalysis.IOperation, CaptureIdWrapper> IdAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, CaptureIdWrapper>>(WrappedType, "Id");
    private static readonly Func<Microsoft.CodeAnalysis.IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "IsImplicit");
    private static readonly Func<Microsoft.CodeAnalysis.IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, string>>(WrappedType, "Language");
    private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ParentAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Parent");
    private static readonly Func<Microsoft.CodeAnalysis.IOperation, SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, SemanticModel>>(WrappedType, "SemanticModel");
    private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ValueAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Value");
    /// <summary>
    /// This is the only accessor built with CreateMethod, since Accept is a method; it returns
    /// nothing, hence the Action type.
    /// </summary>
    private static readonly Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper>>(WrappedType, "Accept");
}

/// <summary>
/// Has the same shape as the flow-capture wrapper, with the addition of IsInitialization and
/// without a Value member. It is used on operations that IsInstance accepts for its own resolved
/// type.
/// </summary>
public readonly struct IFlowCaptureReferenceOperationWrapper : IOperationWrapper, IWrapper, IEquatable<IFlowCaptureReferenceOperationWrapper>
{
    /// <summary>
    /// This field is null in the default value and in a wrapper returned by From for null input.
    /// </summary>
    private readonly Microsoft.CodeAnalysis.IOperation wrappedInstance;

    private IFlowCaptureReferenceOperationWrapper(Microsoft.CodeAnalysis.IOperation wrappedInstance) =>
        this.wrappedInstance = wrappedInstance;

    public Microsoft.CodeAnalysis.IOperation WrappedInstance => wrappedInstance;
    object IWrapper.WrappedInstance => wrappedInstance;

    /// <summary>
    /// Hash and equality depend only on the wrapped operation, so wrappers from separate From calls
    /// on one operation compare equal.
    /// </summary>
    public override int GetHashCode() => wrappedInstance?.GetHashCode() ?? 0;
    /// <summary>
    /// Because of the raw fallback, a wrapper also compares equal to the IOperation it wraps when
    /// passed as object.
    /// </summary>
    public override bool Equals(object obj) =>
        (obj is IWrapper wrapper && object.Equals(wrappedInstance, wrapper.WrappedInstance)) || object.Equals(wrappedInstance, obj);
    public bool Equals(IFlowCaptureReferenceOperationWrapper other) => object.Equals(wrappedInstance, other.wrappedInstance);
    public static bool operator ==(IFlowCaptureReferenceOperationWrapper left, IFlowCaptureReferenceOperationWrapper right) => object.Equals(left.wrappedInstance, right.wrappedInstance);
    public static bool operator !=(IFlowCaptureReferenceOperationWrapper left, IFlowCaptureReferenceOperationWrapper right) => !object.Equals(left.wrappedInstance, right.wrappedInstance);

    /// <summary>
    /// These four properties are direct IOperation reads, so they throw NullReferenceException on a
    /// default wrapper.
    /// </summary>
    public Optional<object> ConstantValue => wrappedInstance.ConstantValue;
    public OperationKind Kind => wrappedInstance.Kind;
    public SyntaxNode Syntax => wrappedInstance.Syntax;
    public ITypeSymbol Type => wrappedInstance.Type;
    [Obsolete("This API has performance penalties, please use ChildOperations instead.", false)]
    public IEnumerable<Microsoft.CodeAnalysis.IOperation> Children => ChildrenAccessor(wrappedInstance);
    /// <summary>
    /// This has the same typed return as the flow-capture wrapper's Id, so the two ids can be
    /// compared as CaptureIdWrapper values.
    /// </summary>
    public CaptureIdWrapper Id => IdAccessor(wrappedInstance);
    public bool IsImplicit => IsImplicitAccessor(wrappedInstance);
    /// <summary>
    /// This member exists only on this wrapper and is read through its own delegate, bound by the
    /// name "IsInitialization".
    /// </summary>
    public bool IsInitialization => IsInitializationAccessor(wrappedInstance);
    public string Language => LanguageAccessor(wrappedInstance);
    public Microsoft.CodeAnalysis.IOperation Parent => ParentAccessor(wrappedInstance);
    public SemanticModel SemanticModel => SemanticModelAccessor(wrappedInstance);

    public void Accept(OperationVisitorWrapper visitor) => AcceptAccessor(wrappedInstance, visitor);

    /// <summary>
    /// Returns null instead of throwing when the operation is of another kind.
    /// </summary>
    public static IFlowCaptureReferenceOperationWrapper? FromOrDefault(Microsoft.CodeAnalysis.IOperation instance) =>
        IsInstance(instance) ? From(instance) : null;

    /// <summary>
    /// Returns default for null, a wrapper after a passing IsInstance check, and throws
    /// InvalidCastException otherwise.
    /// </summary>
    public static IFlowCaptureReferenceOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance)
    {
        if (instance is null)
        {
            return default;
        }
        if (IsInstance(instance))
        {
            return new IFlowCaptureReferenceOperationWrapper(instance);
        }
        // The message names the runtime type and the interface name this struct resolves.
        throw new InvalidCastException("Cannot cast '" + instance.GetType().FullName + "' to 'Microsoft.CodeAnalysis.FlowAnalysis.IFlowCaptureReferenceOperation'");
    }

    public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance) =>
        WrappedType.CanWrap(CanWrapCache, instance);

    /// <summary>
    /// This must precede the accessor fields below, since static initializers run in textual order.
    /// </summary>
    private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.FlowAnalysis.IFlowCaptureReferenceOperation");
    /// <summary>
    /// This cache is separate from the other structs' caches, although it has the same key and
    /// value types.
    /// </summary>
    private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new();
    private static readonly Func<Microsoft.CodeAnalysis.IOperation, IEnumerable<Microsoft.CodeAnalysis.IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Children");
    private static readonly Func<Microsoft.CodeAnalysis.IOperation, CaptureIdWrapper> IdAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, CaptureIdWrapper>>(WrappedType, "Id");
    private static readonly Func<Microsoft.CodeAnalysis.IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "IsImplicit");
    /// <summary>
    /// Only this struct binds IsInitialization; the other wrappers do not declare it.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.IOperation, bool> IsInitializationAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "IsInitialization");
    private static readonly Func<Microsoft.CodeAnalysis.IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, string>>(WrappedType, "Language");
    private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ParentAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Parent");
    private static readonly Func<Microsoft.CodeAnalysis.IOperation, SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, SemanticModel>>(WrappedType, "SemanticModel");
    /// <summary>
    /// The Accept delegate is bound with CreateMethod, unlike the property accessors above it.
    /// </summary>
    private static readonly Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper>>(WrappedType, "Accept");
}

/// <summary>
/// Same pattern again: this wraps an operation with a single Operand and has neither Id nor Value.
/// </summary>
public readonly struct IIsNullOperationWrapper : IOperationWrapper, IWrapper, IEquatable<IIsNullOperationWrapper>
{
    /// <summary>
    /// This field is null in default wrappers; every property below depends on it.
    /// </summary>
    private readonly Microsoft.CodeAnalysis.IOperation wrappedInstance;

    private IIsNullOperationWrapper(Microsoft.CodeAnalysis.IOperation wrappedInstance) =>
        this.wrappedInstance = wrappedInstance;

    public Microsoft.CodeAnalysis.IOperation WrappedInstance => wrappedInstance;
    object IWrapper.WrappedInstance => wrappedInstance;

    /// <summary>
    /// Like the other wrappers, a null instance hashes to 0 and default wrappers compare equal.
    /// </summary>
    public override int GetHashCode() => wrappedInstance?.GetHashCode() ?? 0;
    public override bool Equals(object obj) =>
        (obj is IWrapper wrapper && object.Equals(wrappedInstance, wrapper.WrappedInstance)) || object.Equals(wrappedInstance, obj);
    public bool Equals(IIsNullOperationWrapper other) => object.Equals(wrappedInstance, other.wrappedInstance);
    public static bool operator ==(IIsNullOperationWrapper left, IIsNullOperationWrapper right) => object.Equals(left.wrappedInstance, right.wrappedInstance);
    public static bool operator !=(IIsNullOperationWrapper left, IIsNullOperationWrapper right) => !object.Equals(left.wrappedInstance, right.wrappedInstance);

    /// <summary>
    /// Direct IOperation reads; they throw NullReferenceException on a default wrapper.
    /// </summary>
    public Optional<object> ConstantValue => wrappedInstance.ConstantValue;
    public OperationKind Kind => wrappedInstance.Kind;
    public SyntaxNode Syntax => wrappedInstance.Syntax;
    public ITypeSymbol Type => wrappedInstance.Type;
    [Obsolete("This API has performance penalties, please use ChildOperations instead.", false)]
    public IEnumerable<Microsoft.CodeAnalysis.IOperation> Children => ChildrenAccessor(wrappedInstance);
    public bool IsImplicit => IsImplicitAccessor(wrappedInstance);
    public string Language => LanguageAccessor(wrappedInstance);
    /// <summary>
    /// Operand is returned as a plain IOperation; to get typed access to it, a caller passes it to
    /// another wrapper's From.
    /// </summary>
    public Microsoft.CodeAnalysis.IOperation Operand => OperandAccessor(wrappedInstance);
    public Microsoft.CodeAnalysis.IOperation Parent => ParentAccessor(wrappedInstance);
    public SemanticModel SemanticModel => SemanticModelAccessor(wrappedInstance);

    public void Accept(OperationVisitorWrapper visitor) => AcceptAccessor(wrappedInstance, visitor);

    /// <summary>
    /// Checks IsInstance first, so mismatched kinds give null rather than an exception.
    /// </summary>
    public static IIsNullOperationWrapper? FromOrDefault(Microsoft.CodeAnalysis.IOperation instance) =>
        IsInstance(instance) ? From(instance) : null;

    /// <summary>
    /// The order is null, then IsInstance, then throw, the same sequence as the other wrappers'
    /// From.
    /// </summary>
    public static IIsNullOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance)
    {
        if (instance is null)
        {
            return default;
        }
        if (IsInstance(instance))
        {
            return new IIsNullOperationWrapper(instance);
        }
        // The thrown message uses the same interface name as the string resolved into WrappedType.
        throw new InvalidCastException("Cannot cast '" + instance.GetType().FullName + "' to 'Microsoft.CodeAnalysis.FlowAnalysis.IIsNullOperation'");
    }

    public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance) =>
        WrappedType.CanWrap(CanWrapCache, instance);

    /// <summary>
    /// This resolved type feeds IsInstance and every accessor below, and must stay declared first.
    /// </summary>
    private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.FlowAnalysis.IIsNullOperation");
    private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new();
    private static readonly Func<Microsoft.CodeAnalysis.IOperation, IEnumerable<Microsoft.CodeAnalysis.IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Children");
    private static readonly Func<Microsoft.CodeAnalysis.IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "IsImplicit");
    private static readonly Func<Microsoft.CodeAnalysis.IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, string>>(WrappedType, "Language");
    /// <summary>
    /// Only this wrapper binds an Operand accessor.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> OperandAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Operand");
    private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ParentAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Parent");
    private static readonly Func<Microsoft.CodeAnalysis.IOperation, SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, SemanticModel>>(WrappedType, "SemanticModel");
    private static readonly Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper>>(WrappedType, "Accept");
}

/// <summary>
/// Wraps an operation kind that adds no members beyond the common IOperation set and the shared
/// delegate-backed ones.
/// </summary>
public readonly struct ICaughtExceptionOperationWrapper : IOperationWrapper, IWrapper, IEquatable<ICaughtExceptionOperationWrapper>
{
    /// <summary>
    /// This field is null in default wrappers and in the wrapper From returns for null input.
    /// </summary>
    private readonly Microsoft.CodeAnalysis.IOperation wrappedInstance;

    private ICaughtExceptionOperationWrapper(Microsoft.CodeAnalysis.IOperation wrappedInstance) =>
        this.wrappedInstance = wrappedInstance;

    public Microsoft.CodeAnalysis.IOperation WrappedInstance => wrappedInstance;
    object IWrapper.WrappedInstance => wrappedInstance;

    /// <summary>
    /// Hash and equality follow the same rules as the other wrappers, keyed only on the wrapped
    /// operation.
    /// </summary>
    public override int GetHashCode() => wrappedInstance?.GetHashCode() ?? 0;
    public override bool Equals(object obj) =>
        (obj is IWrapper wrapper && object.Equals(wrappedInstance, wrapper.WrappedInstance)) || object.Equals(wrappedInstance, obj);
    public bool Equals(ICaughtExceptionOperationWrapper other) => object.Equals(wrappedInstance, other.wrappedInstance);
    public static bool operator ==(ICaughtExceptionOperationWrapper left, ICaughtExceptionOperationWrapper right) => object.Equals(left.wrappedInstance, right.wrappedInstance);
    public static bool operator !=(ICaughtExceptionOperationWrapper left, ICaughtExceptionOperationWrapper right) => !object.Equals(left.wrappedInstance, right.wrappedInstance);

    /// <summary>
    /// Direct IOperation reads; they throw NullReferenceException on a default wrapper.
    /// </summary>
    public Optional<object> ConstantValue => wrappedInstance.ConstantValue;
    public OperationKind Kind => wrappedInstance.Kind;
    public SyntaxNode Syntax => wrappedInstance.Syntax;
    public ITypeSymbol Type => wrappedInstance.Type;
    [Obsolete("This API has performance penalties, please use ChildOperations instead.", false)]
    public IEnumerable<Microsoft.CodeAnalysis.IOperation> Children => ChildrenAccessor(wrappedInstance);
    public bool IsImplicit => IsImplicitAccessor(wrappedInstance);
    public string Language => LanguageAccessor(wrappedInstance);
    public Microsoft.CodeAnalysis.IOperation Parent => ParentAccessor(wrappedInstance);
    public SemanticModel SemanticModel => SemanticModelAccessor(wrappedInstance);

    public void Accept(OperationVisitorWrapper visitor) => AcceptAccessor(wrappedInstance, visitor);

    /// <summary>
    /// Returns null for operations that IsInstance rejects; otherwise it delegates to From.
    /// </summary>
    public static ICaughtExceptionOperationWrapper? FromOrDefault(Microsoft.CodeAnalysis.IOperation instance) =>
        IsInstance(instance) ? From(instance) : null;

    /// <summary>
    /// Null returns default, an accepted operation is wrapped, and anything else throws
    /// InvalidCastException.
    /// </summary>
    public static ICaughtExceptionOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance)
    {
        if (instance is null)
        {
            return default;
        }
        if (IsInstance(instance))
        {
            return new ICaughtExceptionOperationWrapper(instance);
        }
        // The message names the rejected runtime type and the interface this struct resolves.
        throw new InvalidCastException("Cannot cast '" + instance.GetType().FullName + "' to 'Microsoft.CodeAnalysis.FlowAnalysis.ICaughtExceptionOperation'");
    }

    public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance) =>
        WrappedType.CanWrap(CanWrapCache, instance);

    /// <summary>
    /// The interface type is resolved by full name; the cache and accessors that follow depend on
    /// it being initialized first.
    /// </summary>
    private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.FlowAnalysis.ICaughtExceptionOperation");
    private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new();
    /// <summary>
    /// These accessors are built once during type initialization from WrappedType and member names,
    /// and are shared by all instances.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.IOperation, IEnumerable<Microsoft.CodeAnalysis.IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Children");
    private static readonly Func<Microsoft.CodeAnalysis.IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "IsImplicit");
    private static readonly Func<Microsoft.CodeAnalysis.IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, string>>(WrappedType, "Language");
    private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ParentAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Parent");
    private static readonly Func<Microsoft.CodeAnalysis.IOperation, SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, SemanticModel>>(WrappedType, "SemanticModel");
    /// <summary>
    /// This Accept delegate receives the wrapped operation and the visitor wrapper, the same as in
    /// the other three structs.
    /// </summary>
    private static readonly Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper>>(WrappedType, "Accept");
}
