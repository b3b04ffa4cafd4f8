/*
 * Presents a Roslyn variable-initializer operation as a struct while referring to the interface
 * only by its name string. That name is resolved to a type once, and the accessor delegates are
 * built from the type during static initialization. Every non-default instance comes from From or
 * FromOrDefault after IsInstance consults a shared cache. Equality and hashing forward to the
 * wrapped operation, and operators convert between this and the symbol-initializer wrapper.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Microsoft.CodeAnalysis;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer;

public struct IVariableInitializerOperationWrapper
    : IOperationWrapper, IEquatable<IVariableInitializerOperationWrapper>
{
    /// <summary>
    /// A wrapper made with default carries null here, so the properties read straight from
    /// IOperation throw NullReferenceException.
    /// </summary>
    private readonly IOperation wrappedInstance;

    /// <summary>
    /// Static field initializers run in declaration order, and the accessors below use this when
    /// created, so it must be declared before them.
    /// </summary>
    private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.IVariableInitializerOperation");
    /// <summary>
    /// Type-to-bool cache passed to CanWrap; static and concurrent, so every IsInstance call on
    /// this wrapper shares it.
    /// </summary>
    private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();

    /// <summary>
    /// Private so instances are only built through From once its check has passed.
    /// </summary>
    private IVariableInitializerOperationWrapper(IOperation wrappedInstance)
    {
        this.wrappedInstance = wrappedInstance;
    }

    public IOperation WrappedInstance => wrappedInstance;

    object IWrapper.WrappedInstance => wrappedInstance;

    /// <summary>
    /// A default wrapper hashes to 0; otherwise this returns the operation's hash, consistent with
    /// Equals treating wrapper and operation as equal.
    /// </summary>
    public override int GetHashCode() =>
        wrappedInstance?.GetHashCode() ?? 0;

    /// <summary>
    /// Also true when obj is the bare operation, so a wrapper compares equal to the IOperation it
    /// wraps.
    /// </summary>
    public override bool Equals(object obj) =>
        (obj is IWrapper wrapper && object.Equals(wrappedInstance, wrapper.WrappedInstance)) || object.Equals(wrappedInstance, obj);

    public bool Equals(IVariableInitializerOperationWrapper other) =>
        object.Equals(wrappedInstance, other.wrappedInstance);

    public static bool operator ==(IVariableInitializerOperationWrapper left, IVariableInitializerOperationWrapper right) =>
        object.Equals(left.wrappedInstance, right.wrappedInstance);

    public static bool operator !=(IVariableInitializerOperationWrapper left, IVariableInitializerOperationWrapper right) =>
        !object.Equals(left.wrappedInstance, right.wrappedInstance);

    // Wrapped properties
    public Optional<object> ConstantValue =>
        wrappedInstance.ConstantValue;
    public OperationKind Kind =>
        wrappedInstance.Kind;
    public SyntaxNode Syntax =>
        wrappedInstance.Syntax;
    public ITypeSymbol Type =>
        wrappedInstance.Type;
    // Accessed properties
    [Obsolete("This API has performance penalties, please use ChildOperations instead.", false)]
    public IEnumerable<IOperation> Children =>
        ChildrenAccessor(wrappedInstance);
    public bool IsImplicit =>
        IsImplicitAccessor(wrappedInstance);
    public string Language =>
        LanguageAccessor(wrappedInstance);
    public ImmutableArray<ILocalSymbol> Locals =>
        LocalsAccessor(wrappedInstance);
    public IOperation Parent =>
        ParentAccessor(wrappedInstance);
    public SemanticModel SemanticModel =>
        SemanticModelAccessor(wrappedInstance);
    public IOperation Value =>
        ValueAccessor(wrappedInstance);
    // Accessed methods
    public void Accept(OperationVisitorWrapper visitor) =>
        AcceptAccessor(wrappedInstance, visitor);
    // Accessors
    private static readonly Func<IOperation, IEnumerable<IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<Func<IOperation, IEnumerable<IOperation>>>(WrappedType, "Children");
    /// <summary>
    /// Every accessor is bound once, from WrappedType and a member name string, when the struct's
    /// statics initialize.
    /// </summary>
    private static readonly Func<IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<Func<IOperation, bool>>(WrappedType, "IsImplicit");
    private static readonly Func<IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<Func<IOperation, string>>(WrappedType, "Language");
    private static readonly Func<IOperation, ImmutableArray<ILocalSymbol>> LocalsAccessor = AccessorFactory.CreateProperty<Func<IOperation, ImmutableArray<ILocalSymbol>>>(WrappedType, "Locals");
    private static readonly Func<IOperation, IOperation> ParentAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "Parent");
    private static readonly Func<IOperation, SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<Func<IOperation, SemanticModel>>(WrappedType, "SemanticModel");
    private static readonly Func<IOperation, IOperation> ValueAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "Value");
    private static readonly Action<IOperation, OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<Action<IOperation, OperationVisitorWrapper>>(WrappedType, "Accept");
    // TryCast methods
    public static IVariableInitializerOperationWrapper? FromOrDefault(IOperation instance) =>
        IsInstance(instance)
            ? From(instance)
            : null;

    /// <summary>
    /// A null operation gives default. A non-null one that IsInstance rejects throws
    /// InvalidCastException that names its runtime type.
    /// </summary>
    public static IVariableInitializerOperationWrapper From(IOperation instance) =>
        instance is null
            ? default
            : IsInstance(instance)
                ? new IVariableInitializerOperationWrapper(instance)
                : throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.IVariableInitializerOperation'");

    /// <summary>
    /// Hands the test, with this wrapper's cache, to CanWrap; From and FromOrDefault use the
    /// result.
    /// </summary>
    public static bool IsInstance(IOperation instance) =>
        WrappedType.CanWrap(CanWrapCache, instance);

    // Implicit conversion operators
    public static implicit operator ISymbolInitializerOperationWrapper(IVariableInitializerOperationWrapper up) =>
        ISymbolInitializerOperationWrapper.From(up.WrappedInstance);

    /// <summary>
    /// Goes through From: it throws when IsInstance rejects the wrapped operation and returns
    /// default when the base wrapper is empty.
    /// </summary>
    public static explicit operator IVariableInitializerOperationWrapper(ISymbolInitializerOperationWrapper down) =>
        From(down.WrappedInstance);
}
