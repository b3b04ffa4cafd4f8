/*
 * Wraps a Roslyn IOperation that is a branch operation and exposes its members without binding to
 * the branch interface at compile time. The interface type is looked up once by its full name in a
 * static field. Each branch-specific member, such as BranchKind, Target, Children or Accept, is
 * then read through a delegate that AccessorFactory builds against that type. ConstantValue, Kind,
 * Syntax and Type are read straight from IOperation. Values come from From or FromOrDefault, which
 * run IsInstance first, and every form of equality compares only the wrapped instance.
 */
using ObteLin.ShimLayer.Common;
using System.Collections.Concurrent;
using System.Collections.Immutable;
using Microsoft.CodeAnalysis;
using System.Collections.Generic;
using System.Runtime;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer;

public struct IBranchOperationWrapper : IOperationWrapper, System.IEquatable<IBranchOperationWrapper>
{
    public Microsoft.CodeAnalysis.IOperation WrappedInstance { get; }

    /// <summary>
    /// The IWrapper view returns the same instance typed as object; Equals(object) reads this from
    /// whatever wrapper it is given.
    /// </summary>
    object IWrapper.WrappedInstance => WrappedInstance;

    /// <summary>
    /// Private, so outside code gets a non-default value only through From, after IsInstance has
    /// accepted the instance; default(IBranchOperationWrapper) still yields a wrapper whose
    /// WrappedInstance is null.
    /// </summary>
    private IBranchOperationWrapper(Microsoft.CodeAnalysis.IOperation wrappedInstance) =>
        this.WrappedInstance = wrappedInstance;

    public BranchKind BranchKind => BranchKindAccessor(WrappedInstance);

    [global::System.Obsolete("This API has performance penalties, please use ChildOperations instead.")]
    public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation> Children
    {
        get => ChildrenAccessor(WrappedInstance);
    }

    public bool IsImplicit => IsImplicitAccessor(WrappedInstance);

    public string Language => LanguageAccessor(WrappedInstance);

    public Microsoft.CodeAnalysis.IOperation Parent => ParentAccessor(WrappedInstance);

    public Microsoft.CodeAnalysis.SemanticModel SemanticModel => SemanticModelAccessor(WrappedInstance);

    public Microsoft.CodeAnalysis.ILabelSymbol Target => TargetAccessor(WrappedInstance);

    public void Accept(OperationVisitorWrapper visitor) => AcceptAccessor(WrappedInstance, visitor);

    /// <summary>
    /// A default wrapper hashes to 0, which fits Equals treating two default wrappers as equal
    /// through System.Object.Equals(null, null).
    /// </summary>
    public override int GetHashCode() => WrappedInstance?.GetHashCode() ?? 0;

    /// <summary>
    /// True when obj is any IWrapper, of this or another wrapper type, holding an equal instance,
    /// or when obj is the raw operation itself; so wrapper.Equals(op) is true for the op it wraps,
    /// while == only compares two wrappers of this type.
    /// </summary>
    public override bool Equals(object obj) =>
         (obj as IWrapper is { } wrapper && System.Object.Equals(WrappedInstance, wrapper.WrappedInstance))
        || System.Object.Equals(WrappedInstance, obj);

    public bool Equals(IBranchOperationWrapper other) =>
        System.Object.Equals(WrappedInstance, other.WrappedInstance);

    public static bool operator ==(IBranchOperationWrapper left, IBranchOperationWrapper right) =>
        System.Object.Equals(left.WrappedInstance, right.WrappedInstance);

    public static bool operator !=(IBranchOperationWrapper left, IBranchOperationWrapper right) =>
        !System.Object.Equals(left.WrappedInstance, right.WrappedInstance);

    /// <summary>
    /// These four read from IOperation directly rather than through an accessor, so on a default
    /// wrapper they throw NullReferenceException.
    /// </summary>
    public Microsoft.CodeAnalysis.Optional<object> ConstantValue => WrappedInstance.ConstantValue;

    public Microsoft.CodeAnalysis.OperationKind Kind => WrappedInstance.Kind;

    public Microsoft.CodeAnalysis.SyntaxNode Syntax => WrappedInstance.Syntax;

    public Microsoft.CodeAnalysis.ITypeSymbol Type => WrappedInstance.Type;

    /// <summary>
    /// Static field initializers run in text order, so this lookup must stay above the accessor
    /// fields that pass WrappedType to AccessorFactory.
    /// </summary>
    private static readonly System.Type WrappedType = Common.TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.IBranchOperation", null);
    /// <summary>
    /// Thread-safe map from System.Type to bool, handed to CanWrap on every IsInstance call; each
    /// wrapper struct keeps its own separate map.
    /// </summary>
    private static readonly ConcurrentDictionary<System.Type, bool> CanWrapCache = new();

    /// <summary>
    /// One delegate per wrapped member, built once when the struct's statics initialize; each takes
    /// the raw IOperation, and the Accept delegate also takes the visitor.
    /// </summary>
    private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, BranchKind> BranchKindAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, BranchKind>>(WrappedType, "BranchKind");
    private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Children");
    private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "IsImplicit");
    private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, string>>(WrappedType, "Language");
    private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ParentAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Parent");
    private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel>>(WrappedType, "SemanticModel");
    private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.ILabelSymbol> TargetAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.ILabelSymbol>>(WrappedType, "Target");
    private static readonly System.Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<System.Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper>>(WrappedType, "Accept", []);

    public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance) =>
        WrappedType.CanWrap(CanWrapCache, instance);

    /// <summary>
    /// Returns null instead of throwing when IsInstance rejects the input; From is only reached
    /// after IsInstance has passed, so its cast exception cannot arise here.
    /// </summary>
    public static IBranchOperationWrapper? FromOrDefault(Microsoft.CodeAnalysis.IOperation instance) =>
        IsInstance(instance) ? From(instance) : null;

    public static IBranchOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance)
    {
        // A null input yields the default wrapper rather than an exception, so callers must check
        // WrappedInstance before reading members.
        if (instance == null)
        {
            return default;
        }
        else if (IsInstance(instance))
        {
            return new IBranchOperationWrapper(instance);
        }
        else
        {
            // Reached only for a non-null operation that IsInstance rejects; the message carries
            // that operation's runtime type name.
            throw new System.InvalidCastException("Cannot cast '" + instance.GetType().FullName + "' to 'Microsoft.CodeAnalysis.Operations.IBranchOperation'");
        }
    }
}
