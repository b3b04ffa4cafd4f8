/*
 * Wraps a Roslyn static-local initialization semaphore operation so that its Local symbol and the
 * common operation members can be read with static types. Kind, Syntax, Type and ConstantValue
 * come directly from the IOperation interface. Children, IsImplicit, Language, Local, Parent,
 * SemanticModel and Accept use delegates built once, by name, from the wrapped type in static
 * initializers. FromOrDefault returns null on a mismatch while From throws, so the choice depends
 * on whether a mismatch is expected.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Microsoft.CodeAnalysis;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer;

public struct IStaticLocalInitializationSemaphoreOperationWrapper : IOperationWrapper, IWrapper, IEquatable<IStaticLocalInitializationSemaphoreOperationWrapper>
{
    private const string WrappedTypeName = "Microsoft.CodeAnalysis.FlowAnalysis.IStaticLocalInitializationSemaphoreOperation";

    /// <summary>
    /// Must stay above the accessor fields, because initializers run in textual order and each
    /// accessor is built from this type.
    /// </summary>
    private static readonly Type WrappedType = TypeRegister.LatestType(WrappedTypeName, null);
    /// <summary>
    /// Passed to CanWrap on each IsInstance call; the concurrent dictionary type allows calls from
    /// several threads.
    /// </summary>
    private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();
    private static readonly Func<IOperation, IEnumerable<IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<Func<IOperation, IEnumerable<IOperation>>>(WrappedType, "Children");
    private static readonly Func<IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<Func<IOperation, bool>>(WrappedType, "IsImplicit");
    private static readonly Func<IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<Func<IOperation, string>>(WrappedType, "Language");
    /// <summary>
    /// Typed as ILocalSymbol, so Local returns the local symbol without a cast.
    /// </summary>
    private static readonly Func<IOperation, ILocalSymbol> LocalAccessor = AccessorFactory.CreateProperty<Func<IOperation, ILocalSymbol>>(WrappedType, "Local");
    private static readonly Func<IOperation, IOperation> ParentAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "Parent");
    private static readonly Func<IOperation, SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<Func<IOperation, SemanticModel>>(WrappedType, "SemanticModel");
    private static readonly Action<IOperation, OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<Action<IOperation, OperationVisitorWrapper>>(WrappedType, "Accept", Array.Empty<Type>());

    private readonly IOperation wrappedInstance;

    private IStaticLocalInitializationSemaphoreOperationWrapper(IOperation wrappedInstance) =>
        this.wrappedInstance = wrappedInstance;

    public IOperation WrappedInstance => wrappedInstance;

    object IWrapper.WrappedInstance => wrappedInstance;

    public Optional<object> ConstantValue => wrappedInstance.ConstantValue;

    public OperationKind Kind => wrappedInstance.Kind;

    public SyntaxNode Syntax => wrappedInstance.Syntax;

    public ITypeSymbol Type => wrappedInstance.Type;

    /// <summary>
    /// Marked obsolete with false, so using Children produces a warning but still builds.
    /// </summary>
    [Obsolete("This API has performance penalties, please use ChildOperations instead.", false)]
    public IEnumerable<IOperation> Children => ChildrenAccessor(wrappedInstance);

    public bool IsImplicit => IsImplicitAccessor(wrappedInstance);

    public string Language => LanguageAccessor(wrappedInstance);

    public ILocalSymbol Local => LocalAccessor(wrappedInstance);

    public IOperation Parent => ParentAccessor(wrappedInstance);

    public SemanticModel SemanticModel => SemanticModelAccessor(wrappedInstance);

    public static bool operator ==(IStaticLocalInitializationSemaphoreOperationWrapper left, IStaticLocalInitializationSemaphoreOperationWrapper right) =>
        object.Equals(left.wrappedInstance, right.wrappedInstance);

    public static bool operator !=(IStaticLocalInitializationSemaphoreOperationWrapper left, IStaticLocalInitializationSemaphoreOperationWrapper right) =>
        !object.Equals(left.wrappedInstance, right.wrappedInstance);

    /// <summary>
    /// Hands the wrapper visitor to the wrapped operation's Accept through the delegate created
    /// with CreateMethod.
    /// </summary>
    public void Accept(OperationVisitorWrapper visitor) =>
        AcceptAccessor(wrappedInstance, visitor);

    /// <summary>
    /// Gives null on a type mismatch instead of an exception; a match goes through From, which
    /// repeats the IsInstance check.
    /// </summary>
    public static IStaticLocalInitializationSemaphoreOperationWrapper? FromOrDefault(IOperation instance) =>
        IsInstance(instance) ? From(instance) : null;

    /// <summary>
    /// Never returns null: a null operation becomes a default wrapper whose WrappedInstance is
    /// null, and its equality and its hash of 0 then follow from that null.
    /// </summary>
    public static IStaticLocalInitializationSemaphoreOperationWrapper From(IOperation instance)
    {
        if (instance is null)
        {
            return default;
        }
        if (IsInstance(instance))
        {
            return new IStaticLocalInitializationSemaphoreOperationWrapper(instance);
        }
        throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to '{WrappedTypeName}'");
    }

    public static bool IsInstance(IOperation instance) =>
        TypeExtensions.CanWrap(WrappedType, CanWrapCache, instance);

    public override int GetHashCode() =>
        wrappedInstance?.GetHashCode() ?? 0;

    /// <summary>
    /// True for the raw operation itself or for any IWrapper around an equal instance.
    /// </summary>
    public override bool Equals(object obj) =>
        (obj is IWrapper wrapper && object.Equals(wrappedInstance, wrapper.WrappedInstance)) || object.Equals(wrappedInstance, obj);

    public bool Equals(IStaticLocalInitializationSemaphoreOperationWrapper other) =>
        object.Equals(wrappedInstance, other.wrappedInstance);
}
