/*
 * Wraps a Roslyn IOperation for a while or do-style loop and exposes its condition, body, labels,
 * locals and loop flags without compiling against the loop interface. The interface type is
 * resolved by name into a static field, and each loop member is read through a delegate that
 * AccessorFactory builds for that type. The four common IOperation members are read directly. From
 * and FromOrDefault are the entry points and both check IsInstance first. Two conversion operators
 * move between this wrapper and ILoopOperationWrapper by re-wrapping the same WrappedInstance, so
 * no operation object is created or copied.
 */
using ObteLin.ShimLayer.Common;
using System.Collections.Concurrent;
using System.Collections.Immutable;
using Microsoft.CodeAnalysis;
using System.Collections.Generic;
using System.Runtime;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer;

public struct IWhileLoopOperationWrapper : IOperationWrapper, System.IEquatable<IWhileLoopOperationWrapper>
{
    public Microsoft.CodeAnalysis.IOperation WrappedInstance { get; }

    /// <summary>
    /// Returns the wrapped instance as object for the IWrapper contract; Equals(object) relies on
    /// this to compare against wrappers of other types.
    /// </summary>
    object IWrapper.WrappedInstance => WrappedInstance;

    /// <summary>
    /// Reached only from From after IsInstance accepts the instance;
    /// default(IWhileLoopOperationWrapper) bypasses it and leaves WrappedInstance null.
    /// </summary>
    private IWhileLoopOperationWrapper(Microsoft.CodeAnalysis.IOperation wrappedInstance) =>
        this.WrappedInstance = wrappedInstance;

    /// <summary>
    /// Body, Condition and the label and local members below are each fetched afresh from the
    /// wrapped object on every read; nothing is cached in the struct.
    /// </summary>
    public Microsoft.CodeAnalysis.IOperation Body => BodyAccessor(WrappedInstance);

    [global::System.Obsolete("This API has performance penalties, please use ChildOperations instead.")]
    public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation> Children
    {
        get => ChildrenAccessor(WrappedInstance);
    }

    public Microsoft.CodeAnalysis.IOperation Condition => ConditionAccessor(WrappedInstance);

    /// <summary>
    /// Roslyn sets this true when the condition is tested before each iteration, as in while (x),
    /// and false when it is tested after, as in do { } while (x).
    /// </summary>
    public bool ConditionIsTop => ConditionIsTopAccessor(WrappedInstance);

    /// <summary>
    /// True for loops that run while the condition is false rather than true; C# loops report
    /// false.
    /// </summary>
    public bool ConditionIsUntil => ConditionIsUntilAccessor(WrappedInstance);

    public Microsoft.CodeAnalysis.ILabelSymbol ContinueLabel => ContinueLabelAccessor(WrappedInstance);

    public Microsoft.CodeAnalysis.ILabelSymbol ExitLabel => ExitLabelAccessor(WrappedInstance);

    /// <summary>
    /// Holds a second condition that the compiler ignores; it is normally null.
    /// </summary>
    public Microsoft.CodeAnalysis.IOperation IgnoredCondition => IgnoredConditionAccessor(WrappedInstance);

    public bool IsImplicit => IsImplicitAccessor(WrappedInstance);

    public string Language => LanguageAccessor(WrappedInstance);

    /// <summary>
    /// ImmutableArray is a struct, so the accessor returns it by value; the wrapper holds no copy
    /// of its own.
    /// </summary>
    public System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.ILocalSymbol> Locals => LocalsAccessor(WrappedInstance);

    public LoopKind LoopKind => LoopKindAccessor(WrappedInstance);

    public Microsoft.CodeAnalysis.IOperation Parent => ParentAccessor(WrappedInstance);

    public Microsoft.CodeAnalysis.SemanticModel SemanticModel => SemanticModelAccessor(WrappedInstance);

    public void Accept(OperationVisitorWrapper visitor) => AcceptAccessor(WrappedInstance, visitor);

    /// <summary>
    /// Zero when WrappedInstance is null; otherwise the instance's own hash, so hashing agrees with
    /// the instance-based Equals.
    /// </summary>
    public override int GetHashCode() => WrappedInstance?.GetHashCode() ?? 0;

    /// <summary>
    /// Matches any IWrapper over an equal instance, or the raw operation itself; for example
    /// wrapper.Equals((object)op) is true for the op it wraps, while == accepts only two
    /// IWhileLoopOperationWrapper values.
    /// </summary>
    public override bool Equals(object obj) =>
         (obj as IWrapper is { } wrapper && System.Object.Equals(WrappedInstance, wrapper.WrappedInstance))
        || System.Object.Equals(WrappedInstance, obj);

    public bool Equals(IWhileLoopOperationWrapper other) =>
        System.Object.Equals(WrappedInstance, other.WrappedInstance);

    public static bool operator ==(IWhileLoopOperationWrapper left, IWhileLoopOperationWrapper right) =>
        System.Object.Equals(left.WrappedInstance, right.WrappedInstance);

    public static bool operator !=(IWhileLoopOperationWrapper left, IWhileLoopOperationWrapper right) =>
        !System.Object.Equals(left.WrappedInstance, right.WrappedInstance);

    /// <summary>
    /// Direct IOperation reads without an accessor; a default wrapper throws NullReferenceException
    /// on these four.
    /// </summary>
    public Microsoft.CodeAnalysis.Optional<object> ConstantValue => WrappedInstance.ConstantValue;

    public Microsoft.CodeAnalysis.OperationKind Kind => WrappedInstance.Kind;

    public Microsoft.CodeAnalysis.SyntaxNode Syntax => WrappedInstance.Syntax;

    public Microsoft.CodeAnalysis.ITypeSymbol Type => WrappedInstance.Type;

    /// <summary>
    /// Static initializers run top to bottom, so this field must stay above every accessor that
    /// passes WrappedType to AccessorFactory.
    /// </summary>
    private static readonly System.Type WrappedType = Common.TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.IWhileLoopOperation", null);
    /// <summary>
    /// Concurrent map from System.Type to bool, given to CanWrap on each IsInstance call so
    /// concurrent callers can share it.
    /// </summary>
    private static readonly ConcurrentDictionary<System.Type, bool> CanWrapCache = new();

    /// <summary>
    /// One delegate per member, created once from WrappedType and the member name; a name the
    /// resolved type lacks fails while the struct's statics initialize, not at the first property
    /// read.
    /// </summary>
    private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> BodyAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Body");
    private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Children");
    private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ConditionAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Condition");
    private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, bool> ConditionIsTopAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "ConditionIsTop");
    private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, bool> ConditionIsUntilAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "ConditionIsUntil");
    private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.ILabelSymbol> ContinueLabelAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.ILabelSymbol>>(WrappedType, "ContinueLabel");
    private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.ILabelSymbol> ExitLabelAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.ILabelSymbol>>(WrappedType, "ExitLabel");
    private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> IgnoredConditionAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "IgnoredCondition");
    private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "IsImplicit");
    private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, string>>(WrappedType, "Language");
    private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.ILocalSymbol>> LocalsAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.ILocalSymbol>>>(WrappedType, "Locals");
    private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, LoopKind> LoopKindAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, LoopKind>>(WrappedType, "LoopKind");
    private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ParentAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Parent");
    private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel>>(WrappedType, "SemanticModel");
    private static readonly System.Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<System.Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper>>(WrappedType, "Accept", []);

    public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance) =>
        WrappedType.CanWrap(CanWrapCache, instance);

    /// <summary>
    /// Gives null when IsInstance rejects the input; From then runs only for accepted instances, so
    /// it never throws from here.
    /// </summary>
    public static IWhileLoopOperationWrapper? FromOrDefault(Microsoft.CodeAnalysis.IOperation instance) =>
        IsInstance(instance) ? From(instance) : null;

    public static IWhileLoopOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance)
    {
        // Null yields the default wrapper instead of an exception; check WrappedInstance before
        // reading any member.
        if (instance == null)
        {
            return default;
        }
        else if (IsInstance(instance))
        {
            return new IWhileLoopOperationWrapper(instance);
        }
        else
        {
            // Thrown for a non-null operation of another kind; the message includes its runtime
            // type name.
            throw new System.InvalidCastException("Cannot cast '" + instance.GetType().FullName + "' to 'Microsoft.CodeAnalysis.Operations.IWhileLoopOperation'");
        }
    }

    /// <summary>
    /// Upcast re-wraps the same WrappedInstance through ILoopOperationWrapper.From, so both
    /// wrappers share one underlying operation.
    /// </summary>
    public static implicit operator ILoopOperationWrapper(IWhileLoopOperationWrapper up) =>
        ILoopOperationWrapper.From(up.WrappedInstance);

    /// <summary>
    /// Downcast goes through From: a loop wrapper over a non-while loop throws
    /// InvalidCastException, and one whose WrappedInstance is null yields the default wrapper.
    /// </summary>
    public static explicit operator IWhileLoopOperationWrapper(ILoopOperationWrapper down) =>
        From(down.WrappedInstance);
}
