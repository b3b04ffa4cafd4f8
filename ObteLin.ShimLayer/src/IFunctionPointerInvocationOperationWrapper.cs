/*
 * Exposes an IOperation of Roslyn's function pointer invocation kind through a struct that is
 * typed against the compile-time API. The operation type is resolved by name once through
 * TypeRegister.LatestType, and AccessorFactory builds static delegates from it, one for each
 * member past the base IOperation ones, so every instance shares one set. Callers obtain a wrapper
 * through From or FromOrDefault, which both gate on IsInstance. Equality, hashing and the
 * operators compare only the wrapped operation.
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

public struct IFunctionPointerInvocationOperationWrapper
    : IOperationWrapper,
      IEquatable<IFunctionPointerInvocationOperationWrapper>
{
    /// <summary>
    /// Static initializers run in textual order, so this field must stay above every accessor built
    /// from WrappedType.
    /// </summary>
    private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.IFunctionPointerInvocationOperation");
    /// <summary>
    /// This cache is passed to CanWrap on each IsInstance call; each wrapper struct owns its own,
    /// so cached results for one wrapped type never mix with another's.
    /// </summary>
    private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new();
    /// <summary>
    /// The delegate is typed to return IArgumentOperationWrapper elements, so Arguments callers get
    /// wrapped arguments without converting each one.
    /// </summary>
    private static readonly Func<IOperation, ImmutableArray<IArgumentOperationWrapper>> ArgumentsAccessor = AccessorFactory.CreateProperty<Func<IOperation, ImmutableArray<IArgumentOperationWrapper>>>(WrappedType, "Arguments");
    private static readonly Func<IOperation, IEnumerable<IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<Func<IOperation, IEnumerable<IOperation>>>(WrappedType, "Children");
    private static readonly Func<IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<Func<IOperation, bool>>(WrappedType, "IsImplicit");
    private static readonly Func<IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<Func<IOperation, string>>(WrappedType, "Language");
    private static readonly Func<IOperation, IOperation> ParentAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "Parent");
    private static readonly Func<IOperation, SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<Func<IOperation, SemanticModel>>(WrappedType, "SemanticModel");
    private static readonly Func<IOperation, IOperation> TargetAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "Target");
    private static readonly Action<IOperation, OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<Action<IOperation, OperationVisitorWrapper>>(WrappedType, "Accept", Array.Empty<Type>());
    /// <summary>
    /// This is null only in a default wrapper, which From returns for a null operation;
    /// ConstantValue, Kind, Syntax and Type then throw NullReferenceException.
    /// </summary>
    private readonly IOperation wrappedInstance;

    /// <summary>
    /// The constructor is private, so a wrapper comes only from From, after the IsInstance check.
    /// </summary>
    private IFunctionPointerInvocationOperationWrapper(IOperation wrappedInstance) =>
        this.wrappedInstance = wrappedInstance;

    public IOperation WrappedInstance => this.wrappedInstance;

    object IWrapper.WrappedInstance => this.wrappedInstance;

    /// <summary>
    /// A default wrapper hashes to 0, matching Equals, under which two default wrappers are equal.
    /// </summary>
    public override int GetHashCode() =>
        this.wrappedInstance?.GetHashCode() ?? 0;

    /// <summary>
    /// This matches a wrapper of any type that holds the same operation, or the bare operation
    /// itself: wrapping op and comparing the wrapper with op returns true.
    /// </summary>
    public override bool Equals(object obj) =>
        (obj is IWrapper wrapper && Equals(this.wrappedInstance, wrapper.WrappedInstance))
        || Equals(this.wrappedInstance, obj);

    public bool Equals(IFunctionPointerInvocationOperationWrapper other) =>
        Equals(this.wrappedInstance, other.wrappedInstance);

    public static bool operator ==(IFunctionPointerInvocationOperationWrapper left, IFunctionPointerInvocationOperationWrapper right) =>
        Equals(left.wrappedInstance, right.wrappedInstance);

    public static bool operator !=(IFunctionPointerInvocationOperationWrapper left, IFunctionPointerInvocationOperationWrapper right) =>
        !Equals(left.wrappedInstance, right.wrappedInstance);

    /// <summary>
    /// These four members read through the IOperation interface directly and need no accessor
    /// delegate.
    /// </summary>
    public Optional<object> ConstantValue =>
        this.wrappedInstance.ConstantValue;

    public OperationKind Kind =>
        this.wrappedInstance.Kind;

    public SyntaxNode Syntax =>
        this.wrappedInstance.Syntax;

    public ITypeSymbol Type =>
        this.wrappedInstance.Type;

    public ImmutableArray<IArgumentOperationWrapper> Arguments =>
        ArgumentsAccessor(this.wrappedInstance);

    [Obsolete("This API has performance penalties, please use ChildOperations instead.")]
    public IEnumerable<IOperation> Children =>
        ChildrenAccessor(this.wrappedInstance);

    public bool IsImplicit =>
        IsImplicitAccessor(this.wrappedInstance);

    public string Language =>
        LanguageAccessor(this.wrappedInstance);

    public IOperation Parent =>
        ParentAccessor(this.wrappedInstance);

    public SemanticModel SemanticModel =>
        SemanticModelAccessor(this.wrappedInstance);

    public IOperation Target =>
        TargetAccessor(this.wrappedInstance);

    public void Accept(OperationVisitorWrapper visitor)
    {
        AcceptAccessor(this.wrappedInstance, visitor);
    }

    /// <summary>
    /// A non-matching operation yields null instead of an exception; a match passes through From,
    /// which runs IsInstance a second time.
    /// </summary>
    public static IFunctionPointerInvocationOperationWrapper? FromOrDefault(IOperation instance) =>
        IsInstance(instance) ? From(instance) : null;

    /// <summary>
    /// A null operation gives a default wrapper, a matching one gives a wrapper, and any other
    /// throws InvalidCastException naming its runtime type.
    /// </summary>
    public static IFunctionPointerInvocationOperationWrapper From(IOperation instance) =>
        instance == null ? default : IsInstance(instance) ? new IFunctionPointerInvocationOperationWrapper(instance) : throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.IFunctionPointerInvocationOperation'");

    public static bool IsInstance(IOperation instance) =>
        WrappedType.CanWrap(CanWrapCache, instance);
}
