/*
 * Wraps a Roslyn flow anonymous-function operation as a typed IOperation view. ConstantValue,
 * Kind, Syntax and Type are read directly from the IOperation interface. Children, IsImplicit,
 * Language, Parent, SemanticModel, Symbol and Accept go through delegates bound by name to the
 * resolved wrapped type. Callers can probe with FromOrDefault, which yields null for non-matching
 * operations, or call From, which throws for them.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Microsoft.CodeAnalysis;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer;

public struct IFlowAnonymousFunctionOperationWrapper : IOperationWrapper, IWrapper, IEquatable<IFlowAnonymousFunctionOperationWrapper>
{
    private const string WrappedTypeName = "Microsoft.CodeAnalysis.FlowAnalysis.IFlowAnonymousFunctionOperation";

    /// <summary>
    /// Initialized before the accessor fields below, because static initializers run in textual
    /// order and every accessor is built from this type.
    /// </summary>
    private static readonly Type WrappedType = TypeRegister.LatestType(WrappedTypeName, null);
    private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();
    private static readonly Func<IOperation, IEnumerable<IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<Func<IOperation, IEnumerable<IOperation>>>(WrappedType, "Children");
    private static readonly Func<IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<Func<IOperation, bool>>(WrappedType, "IsImplicit");
    private static readonly Func<IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<Func<IOperation, string>>(WrappedType, "Language");
    private static readonly Func<IOperation, IOperation> ParentAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "Parent");
    private static readonly Func<IOperation, SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<Func<IOperation, SemanticModel>>(WrappedType, "SemanticModel");
    /// <summary>
    /// Typed as IMethodSymbol, so callers of Symbol need no cast.
    /// </summary>
    private static readonly Func<IOperation, IMethodSymbol> SymbolAccessor = AccessorFactory.CreateProperty<Func<IOperation, IMethodSymbol>>(WrappedType, "Symbol");
    private static readonly Action<IOperation, OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<Action<IOperation, OperationVisitorWrapper>>(WrappedType, "Accept", Array.Empty<Type>());

    private readonly IOperation wrappedInstance;

    private IFlowAnonymousFunctionOperationWrapper(IOperation wrappedInstance) =>
        this.wrappedInstance = wrappedInstance;

    public IOperation WrappedInstance => wrappedInstance;

    object IWrapper.WrappedInstance => wrappedInstance;

    public Optional<object> ConstantValue => wrappedInstance.ConstantValue;

    public OperationKind Kind => wrappedInstance.Kind;

    public SyntaxNode Syntax => wrappedInstance.Syntax;

    public ITypeSymbol Type => wrappedInstance.Type;

    /// <summary>
    /// The false argument makes any use of Children a warning, not an error.
    /// </summary>
    [Obsolete("This API has performance penalties, please use ChildOperations instead.", false)]
    public IEnumerable<IOperation> Children => ChildrenAccessor(wrappedInstance);

    public bool IsImplicit => IsImplicitAccessor(wrappedInstance);

    public string Language => LanguageAccessor(wrappedInstance);

    public IOperation Parent => ParentAccessor(wrappedInstance);

    public SemanticModel SemanticModel => SemanticModelAccessor(wrappedInstance);

    public IMethodSymbol Symbol => SymbolAccessor(wrappedInstance);

    public static bool operator ==(IFlowAnonymousFunctionOperationWrapper left, IFlowAnonymousFunctionOperationWrapper right) =>
        object.Equals(left.wrappedInstance, right.wrappedInstance);

    public static bool operator !=(IFlowAnonymousFunctionOperationWrapper left, IFlowAnonymousFunctionOperationWrapper right) =>
        !object.Equals(left.wrappedInstance, right.wrappedInstance);

    /// <summary>
    /// Forwards to the wrapped operation's Accept through a delegate whose second argument is the
    /// wrapper visitor type.
    /// </summary>
    public void Accept(OperationVisitorWrapper visitor) =>
        AcceptAccessor(wrappedInstance, visitor);

    /// <summary>
    /// Returns a nullable wrapper: null when IsInstance rejects the operation, otherwise the result
    /// of From, so callers can test for a match without catching InvalidCastException.
    /// </summary>
    public static IFlowAnonymousFunctionOperationWrapper? FromOrDefault(IOperation instance) =>
        IsInstance(instance) ? From(instance) : null;

    /// <summary>
    /// From never returns null; a null operation gives a default wrapper whose WrappedInstance is
    /// null.
    /// </summary>
    public static IFlowAnonymousFunctionOperationWrapper From(IOperation instance)
    {
        if (instance is null)
        {
            return default;
        }
        if (IsInstance(instance))
        {
            return new IFlowAnonymousFunctionOperationWrapper(instance);
        }
        throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to '{WrappedTypeName}'");
    }

    public static bool IsInstance(IOperation instance) =>
        TypeExtensions.CanWrap(WrappedType, CanWrapCache, instance);

    /// <summary>
    /// 0 for a default wrapper, otherwise the operation's hash, so equal wrappers hash alike.
    /// </summary>
    public override int GetHashCode() =>
        wrappedInstance?.GetHashCode() ?? 0;

    /// <summary>
    /// Matches any IWrapper whose wrapped instance equals this operation, and also the raw
    /// operation itself.
    /// </summary>
    public override bool Equals(object obj) =>
        (obj is IWrapper wrapper && object.Equals(wrappedInstance, wrapper.WrappedInstance)) || object.Equals(wrappedInstance, obj);

    public bool Equals(IFlowAnonymousFunctionOperationWrapper other) =>
        object.Equals(wrappedInstance, other.wrappedInstance);
}
