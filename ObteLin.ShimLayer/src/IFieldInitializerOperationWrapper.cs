/*
 * Lets callers treat a Roslyn field-initializer operation as a typed struct, while the interface
 * is named only as a string. The interface type is resolved once by name. Its extra members are
 * read through delegates built from that type when the struct is initialized. Instances come only
 * from From or FromOrDefault, after IsInstance checks the operation against a shared cache.
 * Equality and hashing pass straight through to the wrapped operation, and conversion operators
 * move between this wrapper and the symbol-initializer wrapper.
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

public struct IFieldInitializerOperationWrapper
    : IOperationWrapper, IEquatable<IFieldInitializerOperationWrapper>
{
    /// <summary>
    /// A default-constructed wrapper holds null here, so the four directly wrapped properties below
    /// throw NullReferenceException on it.
    /// </summary>
    private readonly IOperation wrappedInstance;

    /// <summary>
    /// Static initializers run in textual order, and the accessor fields further down read this
    /// when they are created, so it has to stay above them.
    /// </summary>
    private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.IFieldInitializerOperation");
    /// <summary>
    /// Maps a Type to a bool and is handed to CanWrap on each IsInstance call; being static and
    /// concurrent, one cache serves every caller and thread for this wrapper kind.
    /// </summary>
    private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();

    /// <summary>
    /// Private, so a non-default wrapper can only be produced by From after its type check has
    /// passed.
    /// </summary>
    private IFieldInitializerOperationWrapper(IOperation wrappedInstance)
    {
        this.wrappedInstance = wrappedInstance;
    }

    public IOperation WrappedInstance => wrappedInstance;

    object IWrapper.WrappedInstance => wrappedInstance;

    /// <summary>
    /// Agrees with Equals: a default wrapper hashes to 0, otherwise to the operation's own hash, so
    /// a wrapper and its bare operation share a bucket.
    /// </summary>
    public override int GetHashCode() =>
        wrappedInstance?.GetHashCode() ?? 0;

    /// <summary>
    /// True when obj wraps an equal operation or is itself that operation, so wrapping op and
    /// comparing with op gives true.
    /// </summary>
    public override bool Equals(object obj) =>
        (obj is IWrapper wrapper && object.Equals(wrappedInstance, wrapper.WrappedInstance)) || object.Equals(wrappedInstance, obj);

    public bool Equals(IFieldInitializerOperationWrapper other) =>
        object.Equals(wrappedInstance, other.wrappedInstance);

    public static bool operator ==(IFieldInitializerOperationWrapper left, IFieldInitializerOperationWrapper right) =>
        object.Equals(left.wrappedInstance, right.wrappedInstance);

    public static bool operator !=(IFieldInitializerOperationWrapper left, IFieldInitializerOperationWrapper right) =>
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
    /// No IOperation member exists for this, so it is read through the delegate bound to the
    /// field-initializer interface.
    /// </summary>
    public ImmutableArray<IFieldSymbol> InitializedFields =>
        InitializedFieldsAccessor(wrappedInstance);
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
    /// Bound once, at type initialization, from WrappedType and the member name given as a string.
    /// </summary>
    private static readonly Func<IOperation, ImmutableArray<IFieldSymbol>> InitializedFieldsAccessor = AccessorFactory.CreateProperty<Func<IOperation, ImmutableArray<IFieldSymbol>>>(WrappedType, "InitializedFields");
    private static readonly Func<IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<Func<IOperation, bool>>(WrappedType, "IsImplicit");
    private static readonly Func<IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<Func<IOperation, string>>(WrappedType, "Language");
    private static readonly Func<IOperation, ImmutableArray<ILocalSymbol>> LocalsAccessor = AccessorFactory.CreateProperty<Func<IOperation, ImmutableArray<ILocalSymbol>>>(WrappedType, "Locals");
    private static readonly Func<IOperation, IOperation> ParentAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "Parent");
    private static readonly Func<IOperation, SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<Func<IOperation, SemanticModel>>(WrappedType, "SemanticModel");
    private static readonly Func<IOperation, IOperation> ValueAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "Value");
    private static readonly Action<IOperation, OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<Action<IOperation, OperationVisitorWrapper>>(WrappedType, "Accept");
    // TryCast methods
    public static IFieldInitializerOperationWrapper? FromOrDefault(IOperation instance) =>
        IsInstance(instance)
            ? From(instance)
            : null;

    /// <summary>
    /// A null operation yields a default wrapper rather than an exception. A non-null operation
    /// that IsInstance rejects throws InvalidCastException naming its runtime type.
    /// </summary>
    public static IFieldInitializerOperationWrapper From(IOperation instance) =>
        instance is null
            ? default
            : IsInstance(instance)
                ? new IFieldInitializerOperationWrapper(instance)
                : throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.IFieldInitializerOperation'");

    /// <summary>
    /// Passes this wrapper's own cache to the CanWrap extension; both From and FromOrDefault depend
    /// on its answer.
    /// </summary>
    public static bool IsInstance(IOperation instance) =>
        WrappedType.CanWrap(CanWrapCache, instance);

    // Implicit conversion operators
    public static implicit operator ISymbolInitializerOperationWrapper(IFieldInitializerOperationWrapper up) =>
        ISymbolInitializerOperationWrapper.From(up.WrappedInstance);

    /// <summary>
    /// Narrowing goes through From, so it throws when IsInstance rejects the wrapped operation and
    /// yields default when nothing is wrapped.
    /// </summary>
    public static explicit operator IFieldInitializerOperationWrapper(ISymbolInitializerOperationWrapper down) =>
        From(down.WrappedInstance);
}
