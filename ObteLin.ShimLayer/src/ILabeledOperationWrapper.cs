/*
 * Wraps a Roslyn IOperation that is a labeled statement, giving typed access to its Label and the
 * Operation it labels without compiling against the labeled-operation interface. The interface
 * type is resolved by name when the struct's statics initialize. Every member beyond the four
 * common IOperation ones is read through an AccessorFactory delegate keyed to that type. Wrappers
 * are obtained only via From or FromOrDefault, both gated by IsInstance, and equality, hashing and
 * the operators all defer to the wrapped instance.
 */
using ObteLin.ShimLayer.Common;
using System.Collections.Concurrent;
using System.Collections.Immutable;
using Microsoft.CodeAnalysis;
using System.Collections.Generic;
using System.Runtime;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer;

public struct ILabeledOperationWrapper : IOperationWrapper, System.IEquatable<ILabeledOperationWrapper>
{
    public Microsoft.CodeAnalysis.IOperation WrappedInstance { get; }

    /// <summary>
    /// Explicit interface member: gives the same instance as object so that code holding only
    /// IWrapper, including Equals(object) here, can compare wrappers of different types.
    /// </summary>
    object IWrapper.WrappedInstance => WrappedInstance;

    /// <summary>
    /// Private constructor; From calls it only after IsInstance succeeds, so every non-default
    /// value holds an accepted labeled operation.
    /// </summary>
    private ILabeledOperationWrapper(Microsoft.CodeAnalysis.IOperation wrappedInstance) =>
        this.WrappedInstance = wrappedInstance;

    [global::System.Obsolete("This API has performance penalties, please use ChildOperations instead.")]
    public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation> Children
    {
        get => ChildrenAccessor(WrappedInstance);
    }

    public bool IsImplicit => IsImplicitAccessor(WrappedInstance);

    /// <summary>
    /// Delegates to the wrapped object's own Label property through LabelAccessor, so the value is
    /// whatever that object returns at call time.
    /// </summary>
    public Microsoft.CodeAnalysis.ILabelSymbol Label => LabelAccessor(WrappedInstance);

    public string Language => LanguageAccessor(WrappedInstance);

    public Microsoft.CodeAnalysis.IOperation Operation => OperationAccessor(WrappedInstance);

    public Microsoft.CodeAnalysis.IOperation Parent => ParentAccessor(WrappedInstance);

    public Microsoft.CodeAnalysis.SemanticModel SemanticModel => SemanticModelAccessor(WrappedInstance);

    public void Accept(OperationVisitorWrapper visitor) => AcceptAccessor(WrappedInstance, visitor);

    /// <summary>
    /// Zero for a default wrapper; two wrappers over the same operation get the same hash, as
    /// Equals requires.
    /// </summary>
    public override int GetHashCode() => WrappedInstance?.GetHashCode() ?? 0;

    /// <summary>
    /// Accepts three shapes of obj: a wrapper of any type over an equal instance, the bare
    /// operation itself, or, for a default wrapper, null, since System.Object.Equals(null, null) is
    /// true.
    /// </summary>
    public override bool Equals(object obj) =>
         (obj as IWrapper is { } wrapper && System.Object.Equals(WrappedInstance, wrapper.WrappedInstance))
        || System.Object.Equals(WrappedInstance, obj);

    public bool Equals(ILabeledOperationWrapper other) =>
        System.Object.Equals(WrappedInstance, other.WrappedInstance);

    public static bool operator ==(ILabeledOperationWrapper left, ILabeledOperationWrapper right) =>
        System.Object.Equals(left.WrappedInstance, right.WrappedInstance);

    public static bool operator !=(ILabeledOperationWrapper left, ILabeledOperationWrapper right) =>
        !System.Object.Equals(left.WrappedInstance, right.WrappedInstance);

    /// <summary>
    /// Read directly from IOperation with no accessor, so a default wrapper throws
    /// NullReferenceException here and in the three properties below.
    /// </summary>
    public Microsoft.CodeAnalysis.Optional<object> ConstantValue => WrappedInstance.ConstantValue;

    public Microsoft.CodeAnalysis.OperationKind Kind => WrappedInstance.Kind;

    public Microsoft.CodeAnalysis.SyntaxNode Syntax => WrappedInstance.Syntax;

    public Microsoft.CodeAnalysis.ITypeSymbol Type => WrappedInstance.Type;

    /// <summary>
    /// Must precede the accessor fields: static initializers run in text order, and each accessor
    /// below passes WrappedType to AccessorFactory.
    /// </summary>
    private static readonly System.Type WrappedType = Common.TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.ILabeledOperation", null);
    /// <summary>
    /// Per-struct concurrent map from System.Type to bool, passed to CanWrap each time IsInstance
    /// runs.
    /// </summary>
    private static readonly ConcurrentDictionary<System.Type, bool> CanWrapCache = new();

    /// <summary>
    /// Built once per struct from WrappedType and the member name; Accept is created with
    /// CreateMethod and an empty array argument, while the rest use CreateProperty.
    /// </summary>
    private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Children");
    private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "IsImplicit");
    private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.ILabelSymbol> LabelAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.ILabelSymbol>>(WrappedType, "Label");
    private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, string>>(WrappedType, "Language");
    private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> OperationAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Operation");
    private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ParentAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Parent");
    private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel>>(WrappedType, "SemanticModel");
    private static readonly System.Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<System.Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper>>(WrappedType, "Accept", []);

    public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance) =>
        WrappedType.CanWrap(CanWrapCache, instance);

    /// <summary>
    /// Null for an operation IsInstance rejects; when IsInstance accepts, From takes its second
    /// branch and cannot throw.
    /// </summary>
    public static ILabeledOperationWrapper? FromOrDefault(Microsoft.CodeAnalysis.IOperation instance) =>
        IsInstance(instance) ? From(instance) : null;

    public static ILabeledOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance)
    {
        // Null maps to the default wrapper, not an exception; its WrappedInstance is null.
        if (instance == null)
        {
            return default;
        }
        else if (IsInstance(instance))
        {
            return new ILabeledOperationWrapper(instance);
        }
        else
        {
            // A non-null operation of another kind fails here; the message includes its runtime
            // type's full name.
            throw new System.InvalidCastException("Cannot cast '" + instance.GetType().FullName + "' to 'Microsoft.CodeAnalysis.Operations.ILabeledOperation'");
        }
    }
}
