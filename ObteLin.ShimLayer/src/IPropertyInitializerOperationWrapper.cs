/*
 * Wraps a Roslyn property-initializer operation in a struct that names its interface only by
 * string. The interface type is looked up once. Members that IOperation lacks, along with several
 * it has, are read through delegates created from that type during static initialization. From and
 * FromOrDefault are the only ways to build a non-default instance, and both go through IsInstance
 * and a cache shared across calls. Equality is delegated to the wrapped operation, and operators
 * convert to and from the symbol-initializer wrapper.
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

public struct IPropertyInitializerOperationWrapper
    : IOperationWrapper, IEquatable<IPropertyInitializerOperationWrapper>
{
    /// <summary>
    /// Null whenever the struct was created with default, which makes ConstantValue, Kind, Syntax
    /// and Type throw NullReferenceException.
    /// </summary>
    private readonly IOperation wrappedInstance;

    /// <summary>
    /// Must stay above the accessor fields: static initializers run top to bottom, and each
    /// accessor reads this value as it is built.
    /// </summary>
    private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.IPropertyInitializerOperation");
    /// <summary>
    /// Static and concurrent, so a single Type-to-bool cache is shared by all IsInstance calls on
    /// this wrapper, whatever thread they run on.
    /// </summary>
    private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();

    /// <summary>
    /// Kept private so construction is funneled through From and its type check.
    /// </summary>
    private IPropertyInitializerOperationWrapper(IOperation wrappedInstance)
    {
        this.wrappedInstance = wrappedInstance;
    }

    public IOperation WrappedInstance => wrappedInstance;

    object IWrapper.WrappedInstance => wrappedInstance;

    /// <summary>
    /// Returns 0 for a default wrapper and the operation's hash otherwise, matching Equals so a
    /// wrapper and its bare operation hash alike.
    /// </summary>
    public override int GetHashCode() =>
        wrappedInstance?.GetHashCode() ?? 0;

    /// <summary>
    /// Equal to another wrapper around an equal operation, and also to the operation itself, so a
    /// comparison with the raw IOperation succeeds.
    /// </summary>
    public override bool Equals(object obj) =>
        (obj is IWrapper wrapper && object.Equals(wrappedInstance, wrapper.WrappedInstance)) || object.Equals(wrappedInstance, obj);

    public bool Equals(IPropertyInitializerOperationWrapper other) =>
        object.Equals(wrappedInstance, other.wrappedInstance);

    public static bool operator ==(IPropertyInitializerOperationWrapper left, IPropertyInitializerOperationWrapper right) =>
        object.Equals(left.wrappedInstance, right.wrappedInstance);

    public static bool operator !=(IPropertyInitializerOperationWrapper left, IPropertyInitializerOperationWrapper right) =>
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
    /// <summary>
    /// Not part of IOperation, so this goes through the delegate bound to the property-initializer
    /// interface.
    /// </summary>
    public ImmutableArray<IPropertySymbol> InitializedProperties =>
        InitializedPropertiesAccessor(wrappedInstance);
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
    /// Created once, when the struct's statics initialize, from WrappedType plus the member name as
    /// a string.
    /// </summary>
    private static readonly Func<IOperation, ImmutableArray<IPropertySymbol>> InitializedPropertiesAccessor = AccessorFactory.CreateProperty<Func<IOperation, ImmutableArray<IPropertySymbol>>>(WrappedType, "InitializedProperties");
    private static readonly Func<IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<Func<IOperation, bool>>(WrappedType, "IsImplicit");
    private static readonly Func<IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<Func<IOperation, string>>(WrappedType, "Language");
    private static readonly Func<IOperation, ImmutableArray<ILocalSymbol>> LocalsAccessor = AccessorFactory.CreateProperty<Func<IOperation, ImmutableArray<ILocalSymbol>>>(WrappedType, "Locals");
    private static readonly Func<IOperation, IOperation> ParentAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "Parent");
    private static readonly Func<IOperation, SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<Func<IOperation, SemanticModel>>(WrappedType, "SemanticModel");
    private static readonly Func<IOperation, IOperation> ValueAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "Value");
    private static readonly Action<IOperation, OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<Action<IOperation, OperationVisitorWrapper>>(WrappedType, "Accept");
    // TryCast methods
    public static IPropertyInitializerOperationWrapper? FromOrDefault(IOperation instance) =>
        IsInstance(instance)
            ? From(instance)
            : null;

    /// <summary>
    /// Null maps to default without throwing. Any other operation that IsInstance rejects raises
    /// InvalidCastException with its runtime type name.
    /// </summary>
    public static IPropertyInitializerOperationWrapper From(IOperation instance) =>
        instance is null
            ? default
            : IsInstance(instance)
                ? new IPropertyInitializerOperationWrapper(instance)
                : throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.IPropertyInitializerOperation'");

    /// <summary>
    /// The type test is handed to CanWrap together with this wrapper's cache; From and
    /// FromOrDefault both rest on this result.
    /// </summary>
    public static bool IsInstance(IOperation instance) =>
        WrappedType.CanWrap(CanWrapCache, instance);

    // Implicit conversion operators
    public static implicit operator ISymbolInitializerOperationWrapper(IPropertyInitializerOperationWrapper up) =>
        ISymbolInitializerOperationWrapper.From(up.WrappedInstance);

    /// <summary>
    /// Uses From, so it throws if the base wrapper holds an operation IsInstance rejects, and gives
    /// default if it holds none.
    /// </summary>
    public static explicit operator IPropertyInitializerOperationWrapper(ISymbolInitializerOperationWrapper down) =>
        From(down.WrappedInstance);
}
