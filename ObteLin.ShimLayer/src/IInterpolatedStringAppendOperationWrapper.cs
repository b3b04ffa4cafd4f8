/*
 * Wraps an IOperation of the interpolated string append kind and exposes its AppendCall together
 * with the common operation members. WrappedType is resolved by name through
 * TypeRegister.LatestType, and AccessorFactory builds one static delegate for each resolved
 * member. Wrappers are made only through From, after IsInstance accepts the operation. Conversion
 * operators move between this struct and IInterpolatedStringContentOperationWrapper by rewrapping
 * the same operation.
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

public struct IInterpolatedStringAppendOperationWrapper
    : IOperationWrapper,
      IEquatable<IInterpolatedStringAppendOperationWrapper>
{
    /// <summary>
    /// The accessors below are built from this type, so it must be initialized before them, which
    /// textual order ensures.
    /// </summary>
    private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.IInterpolatedStringAppendOperation");
    /// <summary>
    /// Each call to IsInstance passes this cache to CanWrap; no other wrapper struct shares it.
    /// </summary>
    private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new();
    /// <summary>
    /// AppendCall is typed as plain IOperation, so the caller must wrap or inspect it further.
    /// </summary>
    private static readonly Func<IOperation, IOperation> AppendCallAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "AppendCall");
    private static readonly Func<IOperation, IEnumerable<IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<Func<IOperation, IEnumerable<IOperation>>>(WrappedType, "Children");
    private static readonly Func<IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<Func<IOperation, bool>>(WrappedType, "IsImplicit");
    private static readonly Func<IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<Func<IOperation, string>>(WrappedType, "Language");
    private static readonly Func<IOperation, IOperation> ParentAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "Parent");
    private static readonly Func<IOperation, SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<Func<IOperation, SemanticModel>>(WrappedType, "SemanticModel");
    private static readonly Action<IOperation, OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<Action<IOperation, OperationVisitorWrapper>>(WrappedType, "Accept", Array.Empty<Type>());
    /// <summary>
    /// In a default wrapper this is null, and ConstantValue, Kind, Syntax and Type dereference it
    /// and throw.
    /// </summary>
    private readonly IOperation wrappedInstance;

    private IInterpolatedStringAppendOperationWrapper(IOperation wrappedInstance) =>
        this.wrappedInstance = wrappedInstance;

    public IOperation WrappedInstance => this.wrappedInstance;

    object IWrapper.WrappedInstance => this.wrappedInstance;

    /// <summary>
    /// Hashing follows Equals: wrappers around the same operation give the same code, and a default
    /// wrapper gives 0.
    /// </summary>
    public override int GetHashCode() =>
        this.wrappedInstance?.GetHashCode() ?? 0;

    /// <summary>
    /// The first branch covers other wrappers holding this operation, and the second covers
    /// comparing against the operation itself.
    /// </summary>
    public override bool Equals(object obj) =>
        (obj is IWrapper wrapper && Equals(this.wrappedInstance, wrapper.WrappedInstance))
        || Equals(this.wrappedInstance, obj);

    public bool Equals(IInterpolatedStringAppendOperationWrapper other) =>
        Equals(this.wrappedInstance, other.wrappedInstance);

    public static bool operator ==(IInterpolatedStringAppendOperationWrapper left, IInterpolatedStringAppendOperationWrapper right) =>
        Equals(left.wrappedInstance, right.wrappedInstance);

    public static bool operator !=(IInterpolatedStringAppendOperationWrapper left, IInterpolatedStringAppendOperationWrapper right) =>
        !Equals(left.wrappedInstance, right.wrappedInstance);

    public Optional<object> ConstantValue =>
        this.wrappedInstance.ConstantValue;

    public OperationKind Kind =>
        this.wrappedInstance.Kind;

    public SyntaxNode Syntax =>
        this.wrappedInstance.Syntax;

    public ITypeSymbol Type =>
        this.wrappedInstance.Type;

    public IOperation AppendCall =>
        AppendCallAccessor(this.wrappedInstance);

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

    public void Accept(OperationVisitorWrapper visitor)
    {
        AcceptAccessor(this.wrappedInstance, visitor);
    }

    /// <summary>
    /// A match goes through From, so IsInstance runs twice; a mismatch returns null.
    /// </summary>
    public static IInterpolatedStringAppendOperationWrapper? FromOrDefault(IOperation instance) =>
        IsInstance(instance) ? From(instance) : null;

    /// <summary>
    /// A null operation maps to a default wrapper; a non-null operation of another kind throws
    /// InvalidCastException.
    /// </summary>
    public static IInterpolatedStringAppendOperationWrapper From(IOperation instance) =>
        instance == null ? default : IsInstance(instance) ? new IInterpolatedStringAppendOperationWrapper(instance) : throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.IInterpolatedStringAppendOperation'");

    public static bool IsInstance(IOperation instance) =>
        WrappedType.CanWrap(CanWrapCache, instance);

    /// <summary>
    /// The upcast rewraps the same operation through the content wrapper's From, so both wrappers
    /// compare equal through the IWrapper branch of Equals.
    /// </summary>
    public static implicit operator IInterpolatedStringContentOperationWrapper(IInterpolatedStringAppendOperationWrapper up) =>
        IInterpolatedStringContentOperationWrapper.From(up.WrappedInstance);

    /// <summary>
    /// The downcast goes through this struct's From: a content operation of another kind throws
    /// InvalidCastException, and one holding null yields a default wrapper.
    /// </summary>
    public static explicit operator IInterpolatedStringAppendOperationWrapper(IInterpolatedStringContentOperationWrapper down) =>
        From(down.WrappedInstance);
}
