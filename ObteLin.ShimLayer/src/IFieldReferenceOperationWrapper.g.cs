namespace ObteLin.ShimLayer;

using System;
using System.Collections.Concurrent;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;
using OperationKind = Microsoft.CodeAnalysis.OperationKind;

public readonly struct IFieldReferenceOperationWrapper : IOperationWrapper, IWrapper, IEquatable<IFieldReferenceOperationWrapper>
{
    private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.IFieldReferenceOperation", null);
    private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new();
    private static readonly Func<Microsoft.CodeAnalysis.IOperation, global::System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, global::System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Children");
    private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.ITypeSymbol> ConstrainedToTypeAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.ITypeSymbol>>(WrappedType, "ConstrainedToType");
    private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IFieldSymbol> FieldAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IFieldSymbol>>(WrappedType, "Field");
    private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> InstanceAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Instance");
    private static readonly Func<Microsoft.CodeAnalysis.IOperation, bool> IsDeclarationAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "IsDeclaration");
    private static readonly Func<Microsoft.CodeAnalysis.IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "IsImplicit");
    private static readonly Func<Microsoft.CodeAnalysis.IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, string>>(WrappedType, "Language");
    private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.ISymbol> MemberAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.ISymbol>>(WrappedType, "Member");
    private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ParentAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Parent");
    private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel>>(WrappedType, "SemanticModel");
    private static readonly Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper>>(WrappedType, "Accept");

    private readonly Microsoft.CodeAnalysis.IOperation wrappedInstance;

    private IFieldReferenceOperationWrapper(Microsoft.CodeAnalysis.IOperation wrappedInstance)
    {
        this.wrappedInstance = wrappedInstance;
    }

    public Microsoft.CodeAnalysis.IOperation WrappedInstance => wrappedInstance;

    object IWrapper.WrappedInstance => wrappedInstance;

    public override int GetHashCode() =>
        wrappedInstance?.GetHashCode() ?? 0;

    public override bool Equals(object obj) =>
        obj is IWrapper wrapper && Equals(wrappedInstance, wrapper.WrappedInstance) || Equals(wrappedInstance, obj);

    public bool Equals(IFieldReferenceOperationWrapper other) =>
        Equals(wrappedInstance, other.wrappedInstance);

    public static bool operator ==(IFieldReferenceOperationWrapper left, IFieldReferenceOperationWrapper right) =>
        Equals(left.wrappedInstance, right.wrappedInstance);

    public static bool operator !=(IFieldReferenceOperationWrapper left, IFieldReferenceOperationWrapper right) =>
        !Equals(left.wrappedInstance, right.wrappedInstance);

    /// <summary>
    /// Gets the constant value associated with this operation, if any.
    /// </summary>
    public global::Microsoft.CodeAnalysis.Optional<object> ConstantValue => wrappedInstance.ConstantValue;

    /// <summary>
    /// Gets the kind of the operation.
    /// </summary>
    public OperationKind Kind => wrappedInstance.Kind;

    /// <summary>
    /// Gets the syntax that was analyzed to produce the operation.
    /// </summary>
    public global::Microsoft.CodeAnalysis.SyntaxNode Syntax => wrappedInstance.Syntax;

    /// <summary>
    /// Gets the type of the operation, if any.
    /// If the operation represents a value conversion, <see cref="Type"/> represents the type of the value after conversion, if any.
    /// Shortcut for <c><see cref="Conversion"/>.Type</c>, when <see cref="Conversion"/> is not null.
    /// </summary>
    public global::Microsoft.CodeAnalysis.ITypeSymbol Type => wrappedInstance.Type;

    /// <summary>
    /// Provides an enumeration of all the direct child operations of this operation in unspecified order.
    /// </summary>
    [global::System.Obsolete("This API has performance penalties, please use ChildOperations instead.")]
    public global::System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation> Children => ChildrenAccessor(wrappedInstance);

    /// <summary>
    /// If generic member is constrained to concrete type, this value represents that concrete type. Otherwise, this is <code>null</code>.
    /// </summary>
    public global::Microsoft.CodeAnalysis.ITypeSymbol ConstrainedToType => ConstrainedToTypeAccessor(wrappedInstance);

    /// <summary>
    /// The referenced <see cref="Microsoft.CodeAnalysis.IFieldSymbol"/>.
    /// </summary>
    public global::Microsoft.CodeAnalysis.IFieldSymbol Field => FieldAccessor(wrappedInstance);

    /// <summary>
    /// This is the instance associated with the reference.  Explicit, <code>this</code>, or <code>base</code> for instance references, <code>null</code> for shared, <code>ref</code> or <code>out</code> parameter references.
    /// </summary>
    public global::Microsoft.CodeAnalysis.IOperation Instance => InstanceAccessor(wrappedInstance);

    /// <summary>
    /// Returns true if this field reference is part of the field's declaration.
    /// </summary>
    public bool IsDeclaration => IsDeclarationAccessor(wrappedInstance);

    /// <summary>
    /// Returns true if this is a compiler generated operation, false if it is explicitly declared in source.
    /// </summary>
    public bool IsImplicit => IsImplicitAccessor(wrappedInstance);

    /// <summary>
    /// <see cref="LanguageNames"/> for the language this operation is associated with.
    /// </summary>
    public string Language => LanguageAccessor(wrappedInstance);

    /// <summary>
    /// Symbol of a member being referenced.
    /// </summary>
    public global::Microsoft.CodeAnalysis.ISymbol Member => MemberAccessor(wrappedInstance);

    /// <summary>
    /// Parent operation of this one. Null if the parent is not an <see cref="Microsoft.CodeAnalysis.IOperation"/>
    /// </summary>
    public global::Microsoft.CodeAnalysis.IOperation Parent => ParentAccessor(wrappedInstance);

    /// <summary>
    /// Provides a reference back to the containing <see cref="Microsoft.CodeAnalysis.SemanticModel"/>.
    /// </summary>
    public global::Microsoft.CodeAnalysis.SemanticModel SemanticModel => SemanticModelAccessor(wrappedInstance);
    /// <summary>
    /// Invokes appropriate Visit method on the given visitor.
    /// </summary>
    public void Accept(OperationVisitorWrapper visitor) => AcceptAccessor(wrappedInstance, visitor);

    public static IFieldReferenceOperationWrapper? FromOrDefault(Microsoft.CodeAnalysis.IOperation instance)
    {
        if (!IsInstance(instance))
        {
            return null;
        }

        return From(instance);
    }

    public static IFieldReferenceOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance)
    {
        if (instance is null)
        {
            return default;
        }
        else if (IsInstance(instance))
        {
            return new IFieldReferenceOperationWrapper(instance);
        }

        throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.IFieldReferenceOperation'");
    }

    public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance) =>
        WrappedType.CanWrap(CanWrapCache, instance);

    public static implicit operator IMemberReferenceOperationWrapper(IFieldReferenceOperationWrapper up) =>
        IMemberReferenceOperationWrapper.From(up.WrappedInstance);

    public static explicit operator IFieldReferenceOperationWrapper(IMemberReferenceOperationWrapper down) =>
        IFieldReferenceOperationWrapper.From(down.WrappedInstance);
}
