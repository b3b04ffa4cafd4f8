/*
 * Gives typed access to an IOperation of the interpolated string handler argument placeholder
 * kind, including its ArgumentIndex and PlaceholderKind. The target type is resolved by name
 * through TypeRegister.LatestType, and AccessorFactory builds static delegates from it, so lookups
 * happen once per process rather than once per instance. A wrapper is made only by From, after
 * IsInstance checks the operation through a per-struct cache. Equality, hashing and the operators
 * compare the wrapped operation alone.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using Microsoft.CodeAnalysis;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer;

public struct IInterpolatedStringHandlerArgumentPlaceholderOperationWrapper
    : IOperationWrapper,
      IEquatable<IInterpolatedStringHandlerArgumentPlaceholderOperationWrapper>
{
    /// <summary>
    /// Because static initializers run in textual order, this line must precede the accessor fields
    /// that read WrappedType.
    /// </summary>
    private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.IInterpolatedStringHandlerArgumentPlaceholderOperation");
    /// <summary>
    /// This struct's own cache of CanWrap results, keyed by Type, is shared across threads through
    /// ConcurrentDictionary.
    /// </summary>
    private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new();
    /// <summary>
    /// The accessor returns the int as the wrapped operation reports it; the wrapper does not
    /// range-check it.
    /// </summary>
    private static readonly Func<IOperation, int> ArgumentIndexAccessor = AccessorFactory.CreateProperty<Func<IOperation, int>>(WrappedType, "ArgumentIndex");
    private static readonly Func<IOperation, IEnumerable<IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<Func<IOperation, IEnumerable<IOperation>>>(WrappedType, "Children");
    private static readonly Func<IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<Func<IOperation, bool>>(WrappedType, "IsImplicit");
    private static readonly Func<IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<Func<IOperation, string>>(WrappedType, "Language");
    private static readonly Func<IOperation, IOperation> ParentAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "Parent");
    /// <summary>
    /// This delegate is typed with InterpolatedStringArgumentPlaceholderKind, so PlaceholderKind
    /// needs no cast.
    /// </summary>
    private static readonly Func<IOperation, InterpolatedStringArgumentPlaceholderKind> PlaceholderKindAccessor = AccessorFactory.CreateProperty<Func<IOperation, InterpolatedStringArgumentPlaceholderKind>>(WrappedType, "PlaceholderKind");
    private static readonly Func<IOperation, SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<Func<IOperation, SemanticModel>>(WrappedType, "SemanticModel");
    private static readonly Action<IOperation, OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<Action<IOperation, OperationVisitorWrapper>>(WrappedType, "Accept", Array.Empty<Type>());
    /// <summary>
    /// This is null only for a default wrapper, where the directly forwarded properties throw
    /// NullReferenceException.
    /// </summary>
    private readonly IOperation wrappedInstance;

    private IInterpolatedStringHandlerArgumentPlaceholderOperationWrapper(IOperation wrappedInstance) =>
        this.wrappedInstance = wrappedInstance;

    public IOperation WrappedInstance => this.wrappedInstance;

    object IWrapper.WrappedInstance => this.wrappedInstance;

    /// <summary>
    /// A null operation hashes to 0, consistent with two default wrappers being equal.
    /// </summary>
    public override int GetHashCode() =>
        this.wrappedInstance?.GetHashCode() ?? 0;

    /// <summary>
    /// This returns true for any IWrapper holding the same operation, whatever its wrapper type,
    /// and for the operation itself.
    /// </summary>
    public override bool Equals(object obj) =>
        (obj is IWrapper wrapper && Equals(this.wrappedInstance, wrapper.WrappedInstance))
        || Equals(this.wrappedInstance, obj);

    public bool Equals(IInterpolatedStringHandlerArgumentPlaceholderOperationWrapper other) =>
        Equals(this.wrappedInstance, other.wrappedInstance);

    /// <summary>
    /// The operators use object.Equals on the wrapped operations, so == agrees with the typed
    /// Equals.
    /// </summary>
    public static bool operator ==(IInterpolatedStringHandlerArgumentPlaceholderOperationWrapper left, IInterpolatedStringHandlerArgumentPlaceholderOperationWrapper right) =>
        Equals(left.wrappedInstance, right.wrappedInstance);

    public static bool operator !=(IInterpolatedStringHandlerArgumentPlaceholderOperationWrapper left, IInterpolatedStringHandlerArgumentPlaceholderOperationWrapper right) =>
        !Equals(left.wrappedInstance, right.wrappedInstance);

    /// <summary>
    /// ConstantValue, Kind, Syntax and Type are IOperation members and skip the accessor delegates.
    /// </summary>
    public Optional<object> ConstantValue =>
        this.wrappedInstance.ConstantValue;

    public OperationKind Kind =>
        this.wrappedInstance.Kind;

    public SyntaxNode Syntax =>
        this.wrappedInstance.Syntax;

    public ITypeSymbol Type =>
        this.wrappedInstance.Type;

    public int ArgumentIndex =>
        ArgumentIndexAccessor(this.wrappedInstance);

    [Obsolete("This API has performance penalties, please use ChildOperations instead.")]
    public IEnumerable<IOperation> Children =>
        ChildrenAccessor(this.wrappedInstance);

    public bool IsImplicit =>
        IsImplicitAccessor(this.wrappedInstance);

    public string Language =>
        LanguageAccessor(this.wrappedInstance);

    public IOperation Parent =>
        ParentAccessor(this.wrappedInstance);

    public InterpolatedStringArgumentPlaceholderKind PlaceholderKind =>
        PlaceholderKindAccessor(this.wrappedInstance);

    public SemanticModel SemanticModel =>
        SemanticModelAccessor(this.wrappedInstance);

    public void Accept(OperationVisitorWrapper visitor)
    {
        AcceptAccessor(this.wrappedInstance, visitor);
    }

    /// <summary>
    /// FromOrDefault yields null on a mismatch; on a match, From repeats the IsInstance check
    /// before wrapping.
    /// </summary>
    public static IInterpolatedStringHandlerArgumentPlaceholderOperationWrapper? FromOrDefault(IOperation instance) =>
        IsInstance(instance) ? From(instance) : null;

    /// <summary>
    /// Null gives a default wrapper; a mismatching operation throws InvalidCastException with its
    /// runtime type name.
    /// </summary>
    public static IInterpolatedStringHandlerArgumentPlaceholderOperationWrapper From(IOperation instance) =>
        instance == null ? default : IsInstance(instance) ? new IInterpolatedStringHandlerArgumentPlaceholderOperationWrapper(instance) : throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.IInterpolatedStringHandlerArgumentPlaceholderOperation'");

    /// <summary>
    /// The check delegates to CanWrap with WrappedType and this struct's cache.
    /// </summary>
    public static bool IsInstance(IOperation instance) =>
        WrappedType.CanWrap(CanWrapCache, instance);
}
