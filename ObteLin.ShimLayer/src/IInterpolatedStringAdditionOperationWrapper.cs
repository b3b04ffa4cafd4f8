/*
 * Gives typed access to an IOperation of the interpolated string addition kind, whose Left and
 * Right operands are read through delegates. The operation type is resolved once by name through
 * TypeRegister.LatestType, and AccessorFactory turns it into static accessors that are shared by
 * all instances. From, FromOrDefault and IsInstance control how a raw operation becomes a wrapper.
 * Equality and hashing defer entirely to the wrapped operation.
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

public struct IInterpolatedStringAdditionOperationWrapper
    : IOperationWrapper,
      IEquatable<IInterpolatedStringAdditionOperationWrapper>
{
    /// <summary>
    /// This field comes first because the accessor initializers below read it, and static
    /// initializers run in declaration order.
    /// </summary>
    private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.IInterpolatedStringAdditionOperation");
    /// <summary>
    /// IsInstance hands this Type-keyed cache to CanWrap; it is private to this struct.
    /// </summary>
    private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new();
    private static readonly Func<IOperation, IEnumerable<IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<Func<IOperation, IEnumerable<IOperation>>>(WrappedType, "Children");
    private static readonly Func<IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<Func<IOperation, bool>>(WrappedType, "IsImplicit");
    private static readonly Func<IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<Func<IOperation, string>>(WrappedType, "Language");
    /// <summary>
    /// Left and Right come back as plain IOperation, not wrapped, so callers wrap them themselves
    /// if they need typed access.
    /// </summary>
    private static readonly Func<IOperation, IOperation> LeftAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "Left");
    private static readonly Func<IOperation, IOperation> ParentAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "Parent");
    private static readonly Func<IOperation, IOperation> RightAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "Right");
    private static readonly Func<IOperation, SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<Func<IOperation, SemanticModel>>(WrappedType, "SemanticModel");
    private static readonly Action<IOperation, OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<Action<IOperation, OperationVisitorWrapper>>(WrappedType, "Accept", Array.Empty<Type>());
    /// <summary>
    /// This stays null in default(IInterpolatedStringAdditionOperationWrapper); the directly
    /// forwarded properties then throw NullReferenceException.
    /// </summary>
    private readonly IOperation wrappedInstance;

    private IInterpolatedStringAdditionOperationWrapper(IOperation wrappedInstance) =>
        this.wrappedInstance = wrappedInstance;

    public IOperation WrappedInstance => this.wrappedInstance;

    object IWrapper.WrappedInstance => this.wrappedInstance;

    /// <summary>
    /// This uses the operation's own hash, so every wrapper around one operation lands in the same
    /// bucket; a null operation gives 0.
    /// </summary>
    public override int GetHashCode() =>
        this.wrappedInstance?.GetHashCode() ?? 0;

    /// <summary>
    /// Besides other IWrapper values, this also accepts the raw operation: for the wrapped
    /// operation x, Equals(x) is true.
    /// </summary>
    public override bool Equals(object obj) =>
        (obj is IWrapper wrapper && Equals(this.wrappedInstance, wrapper.WrappedInstance))
        || Equals(this.wrappedInstance, obj);

    /// <summary>
    /// The typed overload compares the two wrapped operations with object.Equals, which treats two
    /// nulls as equal.
    /// </summary>
    public bool Equals(IInterpolatedStringAdditionOperationWrapper other) =>
        Equals(this.wrappedInstance, other.wrappedInstance);

    public static bool operator ==(IInterpolatedStringAdditionOperationWrapper left, IInterpolatedStringAdditionOperationWrapper right) =>
        Equals(left.wrappedInstance, right.wrappedInstance);

    public static bool operator !=(IInterpolatedStringAdditionOperationWrapper left, IInterpolatedStringAdditionOperationWrapper right) =>
        !Equals(left.wrappedInstance, right.wrappedInstance);

    /// <summary>
    /// These members forward straight to IOperation; only members resolved from WrappedType go
    /// through delegates.
    /// </summary>
    public Optional<object> ConstantValue =>
        this.wrappedInstance.ConstantValue;

    public OperationKind Kind =>
        this.wrappedInstance.Kind;

    public SyntaxNode Syntax =>
        this.wrappedInstance.Syntax;

    public ITypeSymbol Type =>
        this.wrappedInstance.Type;

    [Obsolete("This API has performance penalties, please use ChildOperations instead.")]
    public IEnumerable<IOperation> Children =>
        ChildrenAccessor(this.wrappedInstance);

    public bool IsImplicit =>
        IsImplicitAccessor(this.wrappedInstance);

    public string Language =>
        LanguageAccessor(this.wrappedInstance);

    public IOperation Left =>
        LeftAccessor(this.wrappedInstance);

    public IOperation Parent =>
        ParentAccessor(this.wrappedInstance);

    public IOperation Right =>
        RightAccessor(this.wrappedInstance);

    public SemanticModel SemanticModel =>
        SemanticModelAccessor(this.wrappedInstance);

    /// <summary>
    /// The visitor is passed unchanged to the Accept accessor, which was built with an empty Type
    /// array.
    /// </summary>
    public void Accept(OperationVisitorWrapper visitor)
    {
        AcceptAccessor(this.wrappedInstance, visitor);
    }

    /// <summary>
    /// FromOrDefault returns null for a non-matching operation instead of throwing.
    /// </summary>
    public static IInterpolatedStringAdditionOperationWrapper? FromOrDefault(IOperation instance) =>
        IsInstance(instance) ? From(instance) : null;

    /// <summary>
    /// A null input returns a default wrapper, not an exception; a non-null input that fails
    /// IsInstance throws InvalidCastException with its runtime type's full name.
    /// </summary>
    public static IInterpolatedStringAdditionOperationWrapper From(IOperation instance) =>
        instance == null ? default : IsInstance(instance) ? new IInterpolatedStringAdditionOperationWrapper(instance) : throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.IInterpolatedStringAdditionOperation'");

    public static bool IsInstance(IOperation instance) =>
        WrappedType.CanWrap(CanWrapCache, instance);
}
