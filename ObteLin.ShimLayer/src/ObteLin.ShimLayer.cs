/*
 * Wraps Roslyn IOperation objects in value types whose interface members are reached by name at
 * runtime rather than through compiled references. Each struct resolves its target interface once
 * from a fully qualified name. It then builds one delegate per member from that type, and forwards
 * each property read or Accept call to a delegate applied to the held operation. Wrappers are made
 * through From, which FromOrDefault also calls, after IsInstance tests the operation against the
 * struct's own type and cache. Equality and hashing go by the held operation. The method-body
 * wrapper converts to and from the base-body wrapper by calling From on the other side.
 */
#pragma warning disable
#nullable disable
#pragma warning disable
#region Wrappers

namespace ObteLin.ShimLayer
{
    using System.Collections.Concurrent;
    using static ObteLin.ShimLayer.Common.TypeRegister;
    using static ObteLin.ShimLayer.Common.AccessorFactory;

    [System.Runtime.CompilerServices.CompilerGenerated]
    public partial struct ITupleBinaryOperationWrapper : ObteLin.ShimLayer.IOperationWrapper, ObteLin.ShimLayer.IWrapper, System.IEquatable<ITupleBinaryOperationWrapper>
    {
        /// <summary>
        /// The only instance state. It is null in a default wrapper or in one returned by
        /// From(null).
        /// </summary>
        private readonly Microsoft.CodeAnalysis.IOperation wrappedInstance;
        /// <summary>
        /// Private and unchecked, so every type test happens in From before this runs.
        /// </summary>
        private ITupleBinaryOperationWrapper(Microsoft.CodeAnalysis.IOperation wrappedInstance) =>
            this.wrappedInstance = wrappedInstance;
        /// <summary>
        /// Typed as IOperation for callers, while the explicit IWrapper member below exposes the
        /// same reference as object.
        /// </summary>
        public Microsoft.CodeAnalysis.IOperation WrappedInstance =>
            wrappedInstance;
        /// <summary>
        /// Equals(object) reads this member on other wrappers, so wrappers of different struct
        /// types can compare through it.
        /// </summary>
        object ObteLin.ShimLayer.IWrapper.WrappedInstance =>
            wrappedInstance;
        /// <summary>
        /// Hashes the held operation, or returns 0 when it is null, which keeps hashing consistent
        /// with Equals: all default wrappers share hash 0 and compare equal.
        /// </summary>
        public override int GetHashCode() =>
            wrappedInstance?.GetHashCode() ?? 0;
        /// <summary>
        /// The two-argument Equals here is object.Equals(a, b): true if both are null, otherwise
        /// a.Equals(b). So this wrapper equals any IWrapper of any wrapper type holding an equal
        /// operation, and also equals the bare operation itself; for example, From(op).Equals(op)
        /// is true.
        /// </summary>
        public override bool Equals(object obj) =>
            (obj is ObteLin.ShimLayer.IWrapper wrapper && Equals(wrappedInstance, wrapper.WrappedInstance)) || Equals(wrappedInstance, obj);
        /// <summary>
        /// Compares the held references with object.Equals(a, b), so two default wrappers are
        /// equal.
        /// </summary>
        public bool Equals(ITupleBinaryOperationWrapper other) =>
            Equals(wrappedInstance, other.wrappedInstance);
        /// <summary>
        /// Same comparison as Equals, done on the fields directly without boxing either struct.
        /// </summary>
        public static bool operator ==(ITupleBinaryOperationWrapper left, ITupleBinaryOperationWrapper right) =>
            Equals(left.wrappedInstance, right.wrappedInstance);
        public static bool operator !=(ITupleBinaryOperationWrapper left, ITupleBinaryOperationWrapper right) =>
            !Equals(left.wrappedInstance, right.wrappedInstance);


        /// <summary>
        /// Static initializers run in textual order, so this field must stay above the accessor
        /// fields below, which read WrappedType while they are built; placed lower, they would see
        /// null.
        /// </summary>
        private static readonly System.Type WrappedType = LatestType("Microsoft.CodeAnalysis.Operations.ITupleBinaryOperation");
        /// <summary>
        /// Owned by this struct alone and handed to CanWrap on every IsInstance call, keyed by
        /// System.Type with a bool per key.
        /// </summary>
        private static readonly ConcurrentDictionary<System.Type, bool> CanWrapCache = new();
        /// <summary>
        /// These four members read the IOperation interface directly instead of through a delegate;
        /// on a default wrapper they dereference null and throw NullReferenceException.
        /// </summary>
        public Microsoft.CodeAnalysis.Optional<object> ConstantValue => wrappedInstance.ConstantValue;
        public Microsoft.CodeAnalysis.OperationKind Kind => wrappedInstance.Kind;
        public Microsoft.CodeAnalysis.SyntaxNode Syntax => wrappedInstance.Syntax;
        public Microsoft.CodeAnalysis.ITypeSymbol Type => wrappedInstance.Type;
         /// <summary>
         /// Marked obsolete, so uses outside this file raise a warning. Each read calls the
         /// Children delegate again, with nothing stored here.
         /// </summary>
         [System.Obsolete("This API has performance penalties, please use ChildOperations instead.")]public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation> Children => ChildrenAccessor(wrappedInstance);
        public bool IsImplicit => IsImplicitAccessor(wrappedInstance);
        public string Language => LanguageAccessor(wrappedInstance);
        /// <summary>
        /// Operands come back as plain IOperation, so a caller wanting a wrapper must pass them to
        /// the matching wrapper's From.
        /// </summary>
        public Microsoft.CodeAnalysis.IOperation LeftOperand => LeftOperandAccessor(wrappedInstance);
        public BinaryOperatorKind OperatorKind => OperatorKindAccessor(wrappedInstance);
        public Microsoft.CodeAnalysis.IOperation Parent => ParentAccessor(wrappedInstance);
        public Microsoft.CodeAnalysis.IOperation RightOperand => RightOperandAccessor(wrappedInstance);
        public Microsoft.CodeAnalysis.SemanticModel SemanticModel => SemanticModelAccessor(wrappedInstance);
        /// <summary>
        /// Each accessor is built once per struct type during static initialization from
        /// WrappedType and a member name. That member is named only by this string, so a
        /// misspelling is not caught when the C# code is compiled.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>> ChildrenAccessor = CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(
            wrappedType: WrappedType,
            propertyName: "Children");
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, bool> IsImplicitAccessor = CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, bool>>(
            wrappedType: WrappedType,
            propertyName: "IsImplicit");
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, string> LanguageAccessor = CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, string>>(
            wrappedType: WrappedType,
            propertyName: "Language");
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> LeftOperandAccessor = CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(
            wrappedType: WrappedType,
            propertyName: "LeftOperand");
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, BinaryOperatorKind> OperatorKindAccessor = CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, BinaryOperatorKind>>(
            wrappedType: WrappedType,
            propertyName: "OperatorKind");
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ParentAccessor = CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(
            wrappedType: WrappedType,
            propertyName: "Parent");
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> RightOperandAccessor = CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(
            wrappedType: WrappedType,
            propertyName: "RightOperand");
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel> SemanticModelAccessor = CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel>>(
            wrappedType: WrappedType,
            propertyName: "SemanticModel");
        private static readonly System.Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper> AcceptAccessor = CreateMethod<System.Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper>>(
            wrappedType: WrappedType,
            methodName: "Accept",
            parameters: System.Array.Empty<System.Type>());
        /// <summary>
        /// Passes the held operation and the visitor to AcceptAccessor; whatever dispatch happens
        /// takes place inside that delegate.
        /// </summary>
        public void Accept(OperationVisitorWrapper visitor) => AcceptAccessor(wrappedInstance, visitor);

        /// <summary>
        /// Returns null rather than a default wrapper when IsInstance rejects the operation. When
        /// it accepts, From runs IsInstance a second time before wrapping.
        /// </summary>
        public static ITupleBinaryOperationWrapper? FromOrDefault(Microsoft.CodeAnalysis.IOperation instance) =>
            IsInstance(instance) ? From(instance) : null;

        /// <summary>
        /// A null operation yields a default wrapper instead of an exception, so callers of From
        /// must check WrappedInstance for null. Any other operation that IsInstance rejects throws
        /// InvalidCastException naming its runtime type's full name.
        /// </summary>
        public static ITupleBinaryOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance) =>
            instance is null
                ? default
                : IsInstance(instance) ? new ITupleBinaryOperationWrapper(instance) : throw new System.InvalidCastException("Cannot cast '" + instance.GetType().FullName + "' to 'Microsoft.CodeAnalysis.Operations.ITupleBinaryOperation'");

        /// <summary>
        /// Hands CanWrap this struct's own target type and cache, so each wrapper struct tests
        /// against its own interface name and keeps results apart from the others.
        /// </summary>
        public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance) =>
            Extensions.TypeExtensions.CanWrap(WrappedType, CanWrapCache, instance);

    }

    [System.Runtime.CompilerServices.CompilerGenerated]
    public partial struct IMethodBodyBaseOperationWrapper : ObteLin.ShimLayer.IOperationWrapper, ObteLin.ShimLayer.IWrapper, System.IEquatable<IMethodBodyBaseOperationWrapper>
    {
        /// <summary>
        /// Same rule as the tuple wrapper's field: null for default or for From(null), and the four
        /// direct members below then throw NullReferenceException.
        /// </summary>
        private readonly Microsoft.CodeAnalysis.IOperation wrappedInstance;
        private IMethodBodyBaseOperationWrapper(Microsoft.CodeAnalysis.IOperation wrappedInstance) =>
            this.wrappedInstance = wrappedInstance;
        public Microsoft.CodeAnalysis.IOperation WrappedInstance =>
            wrappedInstance;
        object ObteLin.ShimLayer.IWrapper.WrappedInstance =>
            wrappedInstance;
        public override int GetHashCode() =>
            wrappedInstance?.GetHashCode() ?? 0;
        public override bool Equals(object obj) =>
            (obj is ObteLin.ShimLayer.IWrapper wrapper && Equals(wrappedInstance, wrapper.WrappedInstance)) || Equals(wrappedInstance, obj);
        public bool Equals(IMethodBodyBaseOperationWrapper other) =>
            Equals(wrappedInstance, other.wrappedInstance);
        public static bool operator ==(IMethodBodyBaseOperationWrapper left, IMethodBodyBaseOperationWrapper right) =>
            Equals(left.wrappedInstance, right.wrappedInstance);
        public static bool operator !=(IMethodBodyBaseOperationWrapper left, IMethodBodyBaseOperationWrapper right) =>
            !Equals(left.wrappedInstance, right.wrappedInstance);


        /// <summary>
        /// Must stay above BlockBodyAccessor and the other accessor fields, because they read it
        /// during static initialization in textual order.
        /// </summary>
        private static readonly System.Type WrappedType = LatestType("Microsoft.CodeAnalysis.Operations.IMethodBodyBaseOperation");
        /// <summary>
        /// A separate cache from the tuple wrapper's and the derived method-body wrapper's, so
        /// entries here concern only this struct's IsInstance checks.
        /// </summary>
        private static readonly ConcurrentDictionary<System.Type, bool> CanWrapCache = new();
        public Microsoft.CodeAnalysis.Optional<object> ConstantValue => wrappedInstance.ConstantValue;
        public Microsoft.CodeAnalysis.OperationKind Kind => wrappedInstance.Kind;
        public Microsoft.CodeAnalysis.SyntaxNode Syntax => wrappedInstance.Syntax;
        public Microsoft.CodeAnalysis.ITypeSymbol Type => wrappedInstance.Type;
        /// <summary>
        /// BlockBodyAccessor's delegate type returns IBlockOperationWrapper, so the delegate hands
        /// back the wrapper struct itself and this property adds no conversion or type check.
        /// </summary>
        public IBlockOperationWrapper BlockBody => BlockBodyAccessor(wrappedInstance);
         [System.Obsolete("This API has performance penalties, please use ChildOperations instead.")]public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation> Children => ChildrenAccessor(wrappedInstance);
        /// <summary>
        /// Same wrapper-returning delegate shape as BlockBody, looked up under the ExpressionBody
        /// name.
        /// </summary>
        public IBlockOperationWrapper ExpressionBody => ExpressionBodyAccessor(wrappedInstance);
        public bool IsImplicit => IsImplicitAccessor(wrappedInstance);
        public string Language => LanguageAccessor(wrappedInstance);
        public Microsoft.CodeAnalysis.IOperation Parent => ParentAccessor(wrappedInstance);
        public Microsoft.CodeAnalysis.SemanticModel SemanticModel => SemanticModelAccessor(wrappedInstance);
        /// <summary>
        /// Delegate return type and property type must match; changing one without the other stops
        /// this line from compiling.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, IBlockOperationWrapper> BlockBodyAccessor = CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, IBlockOperationWrapper>>(
            wrappedType: WrappedType,
            propertyName: "BlockBody");
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>> ChildrenAccessor = CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(
            wrappedType: WrappedType,
            propertyName: "Children");
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, IBlockOperationWrapper> ExpressionBodyAccessor = CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, IBlockOperationWrapper>>(
            wrappedType: WrappedType,
            propertyName: "ExpressionBody");
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, bool> IsImplicitAccessor = CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, bool>>(
            wrappedType: WrappedType,
            propertyName: "IsImplicit");
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, string> LanguageAccessor = CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, string>>(
            wrappedType: WrappedType,
            propertyName: "Language");
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ParentAccessor = CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(
            wrappedType: WrappedType,
            propertyName: "Parent");
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel> SemanticModelAccessor = CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel>>(
            wrappedType: WrappedType,
            propertyName: "SemanticModel");
        private static readonly System.Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper> AcceptAccessor = CreateMethod<System.Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper>>(
            wrappedType: WrappedType,
            methodName: "Accept",
            parameters: System.Array.Empty<System.Type>());
        /// <summary>
        /// Forwards the held operation and visitor to AcceptAccessor, exactly as the tuple wrapper
        /// does.
        /// </summary>
        public void Accept(OperationVisitorWrapper visitor) => AcceptAccessor(wrappedInstance, visitor);

        /// <summary>
        /// Gives null when this struct's IsInstance rejects the operation; otherwise From checks
        /// again and wraps.
        /// </summary>
        public static IMethodBodyBaseOperationWrapper? FromOrDefault(Microsoft.CodeAnalysis.IOperation instance) =>
            IsInstance(instance) ? From(instance) : null;

        /// <summary>
        /// A null operation yields a default wrapper. A rejected one throws InvalidCastException
        /// whose message names the base method-body interface.
        /// </summary>
        public static IMethodBodyBaseOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance) =>
            instance is null
                ? default
                : IsInstance(instance) ? new IMethodBodyBaseOperationWrapper(instance) : throw new System.InvalidCastException("Cannot cast '" + instance.GetType().FullName + "' to 'Microsoft.CodeAnalysis.Operations.IMethodBodyBaseOperation'");

        /// <summary>
        /// Uses this struct's own WrappedType and cache, not those of the derived wrapper below.
        /// </summary>
        public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance) =>
            Extensions.TypeExtensions.CanWrap(WrappedType, CanWrapCache, instance);

    }

    [System.Runtime.CompilerServices.CompilerGenerated]
    public partial struct IMethodBodyOperationWrapper : ObteLin.ShimLayer.IOperationWrapper, ObteLin.ShimLayer.IWrapper, System.IEquatable<IMethodBodyOperationWrapper>
    {
        /// <summary>
        /// Null for default or From(null); the conversion operators at the end pass this value
        /// straight through to From.
        /// </summary>
        private readonly Microsoft.CodeAnalysis.IOperation wrappedInstance;
        private IMethodBodyOperationWrapper(Microsoft.CodeAnalysis.IOperation wrappedInstance) =>
            this.wrappedInstance = wrappedInstance;
        public Microsoft.CodeAnalysis.IOperation WrappedInstance =>
            wrappedInstance;
        object ObteLin.ShimLayer.IWrapper.WrappedInstance =>
            wrappedInstance;
        public override int GetHashCode() =>
            wrappedInstance?.GetHashCode() ?? 0;
        public override bool Equals(object obj) =>
            (obj is ObteLin.ShimLayer.IWrapper wrapper && Equals(wrappedInstance, wrapper.WrappedInstance)) || Equals(wrappedInstance, obj);
        public bool Equals(IMethodBodyOperationWrapper other) =>
            Equals(wrappedInstance, other.wrappedInstance);
        public static bool operator ==(IMethodBodyOperationWrapper left, IMethodBodyOperationWrapper right) =>
            Equals(left.wrappedInstance, right.wrappedInstance);
        public static bool operator !=(IMethodBodyOperationWrapper left, IMethodBodyOperationWrapper right) =>
            !Equals(left.wrappedInstance, right.wrappedInstance);


        /// <summary>
        /// Names the derived method-body interface. The accessor fields below read it during static
        /// initialization, so it must stay above them.
        /// </summary>
        private static readonly System.Type WrappedType = LatestType("Microsoft.CodeAnalysis.Operations.IMethodBodyOperation");
        private static readonly ConcurrentDictionary<System.Type, bool> CanWrapCache = new();
        public Microsoft.CodeAnalysis.Optional<object> ConstantValue => wrappedInstance.ConstantValue;
        public Microsoft.CodeAnalysis.OperationKind Kind => wrappedInstance.Kind;
        public Microsoft.CodeAnalysis.SyntaxNode Syntax => wrappedInstance.Syntax;
        public Microsoft.CodeAnalysis.ITypeSymbol Type => wrappedInstance.Type;
        /// <summary>
        /// BlockBody and ExpressionBody here use delegates built on this struct's WrappedType, not
        /// the base wrapper's. So each struct resolves and caches its own accessors even for
        /// same-named members.
        /// </summary>
        public IBlockOperationWrapper BlockBody => BlockBodyAccessor(wrappedInstance);
         [System.Obsolete("This API has performance penalties, please use ChildOperations instead.")]public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation> Children => ChildrenAccessor(wrappedInstance);
        public IBlockOperationWrapper ExpressionBody => ExpressionBodyAccessor(wrappedInstance);
        public bool IsImplicit => IsImplicitAccessor(wrappedInstance);
        public string Language => LanguageAccessor(wrappedInstance);
        public Microsoft.CodeAnalysis.IOperation Parent => ParentAccessor(wrappedInstance);
        public Microsoft.CodeAnalysis.SemanticModel SemanticModel => SemanticModelAccessor(wrappedInstance);
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, IBlockOperationWrapper> BlockBodyAccessor = CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, IBlockOperationWrapper>>(
            wrappedType: WrappedType,
            propertyName: "BlockBody");
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>> ChildrenAccessor = CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(
            wrappedType: WrappedType,
            propertyName: "Children");
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, IBlockOperationWrapper> ExpressionBodyAccessor = CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, IBlockOperationWrapper>>(
            wrappedType: WrappedType,
            propertyName: "ExpressionBody");
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, bool> IsImplicitAccessor = CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, bool>>(
            wrappedType: WrappedType,
            propertyName: "IsImplicit");
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, string> LanguageAccessor = CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, string>>(
            wrappedType: WrappedType,
            propertyName: "Language");
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ParentAccessor = CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(
            wrappedType: WrappedType,
            propertyName: "Parent");
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel> SemanticModelAccessor = CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel>>(
            wrappedType: WrappedType,
            propertyName: "SemanticModel");
        private static readonly System.Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper> AcceptAccessor = CreateMethod<System.Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper>>(
            wrappedType: WrappedType,
            methodName: "Accept",
            parameters: System.Array.Empty<System.Type>());
        /// <summary>
        /// Forwards to this struct's AcceptAccessor, which is built separately from the base
        /// wrapper's.
        /// </summary>
        public void Accept(OperationVisitorWrapper visitor) => AcceptAccessor(wrappedInstance, visitor);

        /// <summary>
        /// Returns null when this struct's IsInstance rejects the operation, before From's own
        /// check runs.
        /// </summary>
        public static IMethodBodyOperationWrapper? FromOrDefault(Microsoft.CodeAnalysis.IOperation instance) =>
            IsInstance(instance) ? From(instance) : null;

        /// <summary>
        /// Null gives a default wrapper. A rejected operation throws InvalidCastException naming
        /// the derived interface.
        /// </summary>
        public static IMethodBodyOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance) =>
            instance is null
                ? default
                : IsInstance(instance) ? new IMethodBodyOperationWrapper(instance) : throw new System.InvalidCastException("Cannot cast '" + instance.GetType().FullName + "' to 'Microsoft.CodeAnalysis.Operations.IMethodBodyOperation'");

        /// <summary>
        /// Tests against the derived interface with this struct's own cache.
        /// </summary>
        public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance) =>
            Extensions.TypeExtensions.CanWrap(WrappedType, CanWrapCache, instance);

        /// <summary>
        /// Implicit up-conversion runs the base wrapper's From on the held operation. A default
        /// wrapper converts to a default base wrapper. An operation the base IsInstance rejects
        /// throws InvalidCastException, even though the conversion is implicit.
        /// </summary>
        public static implicit operator IMethodBodyBaseOperationWrapper(IMethodBodyOperationWrapper up) => IMethodBodyBaseOperationWrapper.From(up.WrappedInstance);
        /// <summary>
        /// Explicit down-conversion runs this struct's From. It throws InvalidCastException when
        /// the base wrapper holds an operation this struct's IsInstance rejects, and yields a
        /// default wrapper when it holds null.
        /// </summary>
        public static explicit operator IMethodBodyOperationWrapper(IMethodBodyBaseOperationWrapper down) => From(down.WrappedInstance);
    }

}
#endregion
#nullable restore
