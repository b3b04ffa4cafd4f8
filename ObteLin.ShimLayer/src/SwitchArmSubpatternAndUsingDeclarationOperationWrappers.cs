/*
 * Wraps three Roslyn operation kinds (switch-expression arms, property subpatterns and using
 * declarations) in readonly structs that reach their members through delegates built against a
 * type looked up by its full name. Each struct's static fields are set once. First the wrapped
 * Type comes from TypeRegister.LatestType, then AccessorFactory builds one delegate per property
 * plus one for Accept. Callers test an IOperation with IsInstance, or get a populated wrapper from
 * From or FromOrDefault, since the constructors are private. Property reads pass the held
 * operation to the matching delegate, while ConstantValue, Kind, Syntax and Type are read straight
 * off IOperation. Equality and hashing depend only on the wrapped instance.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.Operations;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{
    /// <summary>
    /// Holds a reference to one switch-expression arm operation; copying the struct copies only
    /// that reference, so all copies share the same underlying operation.
    /// </summary>
    public readonly struct ISwitchExpressionArmOperationWrapper : IOperationWrapper, IWrapper, IEquatable<ISwitchExpressionArmOperationWrapper>
    {
        /// <summary>
        /// Full metadata name passed to TypeRegister for the lookup, and reused in the
        /// InvalidCastException text thrown by From.
        /// </summary>
        private const string WrappedTypeName = "Microsoft.CodeAnalysis.Operations.ISwitchExpressionArmOperation";

        /// <summary>
        /// Must stay above the accessor fields, because static field initializers run in textual
        /// order and every accessor below is built against this Type.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType(WrappedTypeName, null);
        /// <summary>
        /// Per-struct dictionary handed to CanWrap, keyed by Type; the concurrent type allows
        /// analyzer callbacks on several threads to share it.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();
        /// <summary>
        /// Each accessor is created once per struct type and reused by every wrapper instance; its
        /// delegate signature fixes the argument and result types the property is read as.
        /// </summary>
        private static readonly Func<IOperation, IEnumerable<IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<Func<IOperation, IEnumerable<IOperation>>>(WrappedType, "Children");
        private static readonly Func<IOperation, IOperation> GuardAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "Guard");
        private static readonly Func<IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<Func<IOperation, bool>>(WrappedType, "IsImplicit");
        private static readonly Func<IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<Func<IOperation, string>>(WrappedType, "Language");
        private static readonly Func<IOperation, ImmutableArray<ILocalSymbol>> LocalsAccessor = AccessorFactory.CreateProperty<Func<IOperation, ImmutableArray<ILocalSymbol>>>(WrappedType, "Locals");
        private static readonly Func<IOperation, IOperation> ParentAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "Parent");
        /// <summary>
        /// Typed to return IPatternOperationWrapper, so Pattern hands back the nested pattern
        /// already as a wrapper struct rather than as a raw IOperation.
        /// </summary>
        private static readonly Func<IOperation, IPatternOperationWrapper> PatternAccessor = AccessorFactory.CreateProperty<Func<IOperation, IPatternOperationWrapper>>(WrappedType, "Pattern");
        private static readonly Func<IOperation, SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<Func<IOperation, SemanticModel>>(WrappedType, "SemanticModel");
        private static readonly Func<IOperation, IOperation> ValueAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "Value");
        /// <summary>
        /// Delegate that invokes Accept on the wrapped operation, passing the visitor wrapper
        /// through as the argument.
        /// </summary>
        private static readonly Action<IOperation, OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<Action<IOperation, OperationVisitorWrapper>>(WrappedType, "Accept", Array.Empty<Type>());

        /// <summary>
        /// The wrapped operation; it is null only in a default wrapper, including the one From
        /// returns for null input.
        /// </summary>
        private readonly IOperation wrappedInstance;

        /// <summary>
        /// Private so that populated wrappers come from From, which runs IsInstance before calling
        /// this.
        /// </summary>
        private ISwitchExpressionArmOperationWrapper(IOperation wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        public IOperation WrappedInstance { get { return wrappedInstance; } }

        object IWrapper.WrappedInstance { get { return wrappedInstance; } }

        /// <summary>
        /// ConstantValue, Kind, Syntax and Type are members of IOperation itself, so they are read
        /// directly rather than through reflected delegates.
        /// </summary>
        public Optional<object> ConstantValue { get { return wrappedInstance.ConstantValue; } }

        public OperationKind Kind { get { return wrappedInstance.Kind; } }

        public SyntaxNode Syntax { get { return wrappedInstance.Syntax; } }

        public ITypeSymbol Type { get { return wrappedInstance.Type; } }

        /// <summary>
        /// Marked obsolete as a warning only, so existing callers still compile; the read still
        /// goes through ChildrenAccessor.
        /// </summary>
        [Obsolete("This API has performance penalties, please use ChildOperations instead.", false)]
        public IEnumerable<IOperation> Children { get { return ChildrenAccessor(wrappedInstance); } }

        /// <summary>
        /// In Roslyn this is the arm's when-clause condition, which is null for an arm written
        /// without one.
        /// </summary>
        public IOperation Guard { get { return GuardAccessor(wrappedInstance); } }

        public bool IsImplicit { get { return IsImplicitAccessor(wrappedInstance); } }

        public string Language { get { return LanguageAccessor(wrappedInstance); } }

        /// <summary>
        /// Locals introduced by the arm, e.g. x in the arm `int x =&gt; x * 2`.
        /// </summary>
        public ImmutableArray<ILocalSymbol> Locals { get { return LocalsAccessor(wrappedInstance); } }

        public IOperation Parent { get { return ParentAccessor(wrappedInstance); } }

        public IPatternOperationWrapper Pattern { get { return PatternAccessor(wrappedInstance); } }

        public SemanticModel SemanticModel { get { return SemanticModelAccessor(wrappedInstance); } }

        public IOperation Value { get { return ValueAccessor(wrappedInstance); } }

        /// <summary>
        /// The visitor is passed as OperationVisitorWrapper, not as a Roslyn OperationVisitor, and
        /// dispatch happens inside the wrapped operation's Accept.
        /// </summary>
        public void Accept(OperationVisitorWrapper visitor)
        {
            AcceptAccessor(wrappedInstance, visitor);
        }

        /// <summary>
        /// Returns null instead of throwing for an operation of another kind. It runs IsInstance
        /// first and only then calls From, so From's throw path is not reached from here.
        /// </summary>
        public static ISwitchExpressionArmOperationWrapper? FromOrDefault(IOperation instance)
        {
            if (!IsInstance(instance))
            {
                return null;
            }
            return From(instance);
        }

        /// <summary>
        /// There are three outcomes. Null input gives a default wrapper with no instance, and a
        /// matching operation is wrapped. Any other operation throws, e.g. a literal gives "Cannot
        /// cast '&lt;its runtime class&gt;' to
        /// 'Microsoft.CodeAnalysis.Operations.ISwitchExpressionArmOperation'".
        /// </summary>
        public static ISwitchExpressionArmOperationWrapper From(IOperation instance)
        {
            if (instance == null)
            {
                return default(ISwitchExpressionArmOperationWrapper);
            }
            if (IsInstance(instance))
            {
                return new ISwitchExpressionArmOperationWrapper(instance);
            }
            throw new InvalidCastException("Cannot cast '" + instance.GetType().FullName + "' to '" + WrappedTypeName + "'");
        }

        /// <summary>
        /// Hands the type test to CanWrap with this struct's WrappedType and cache; From and
        /// FromOrDefault both depend on its answer.
        /// </summary>
        public static bool IsInstance(IOperation instance)
        {
            return TypeExtensions.CanWrap(WrappedType, CanWrapCache, instance);
        }

        /// <summary>
        /// Hashes only the wrapped operation and gives 0 for a default wrapper, which keeps hashing
        /// consistent with the equality members below.
        /// </summary>
        public override int GetHashCode()
        {
            return wrappedInstance?.GetHashCode() ?? 0;
        }

        /// <summary>
        /// True when obj is any IWrapper around an equal operation, including a wrapper struct of
        /// another kind, or when obj is that operation itself, e.g. wrapper.Equals(op) for the op
        /// it was made from.
        /// </summary>
        public override bool Equals(object obj)
        {
            return (obj is IWrapper wrapper && object.Equals(wrappedInstance, wrapper.WrappedInstance)) || object.Equals(wrappedInstance, obj);
        }

        /// <summary>
        /// Typed overload that avoids boxing; two default wrappers compare equal because
        /// object.Equals(null, null) is true.
        /// </summary>
        public bool Equals(ISwitchExpressionArmOperationWrapper other)
        {
            return object.Equals(wrappedInstance, other.wrappedInstance);
        }

        /// <summary>
        /// Uses the same comparison as Equals, so == is true for any two wrappers made from one
        /// operation.
        /// </summary>
        public static bool operator ==(ISwitchExpressionArmOperationWrapper left, ISwitchExpressionArmOperationWrapper right)
        {
            return object.Equals(left.wrappedInstance, right.wrappedInstance);
        }

        public static bool operator !=(ISwitchExpressionArmOperationWrapper left, ISwitchExpressionArmOperationWrapper right)
        {
            return !object.Equals(left.wrappedInstance, right.wrappedInstance);
        }
    }

    /// <summary>
    /// Same shape as the arm wrapper, for a property subpattern such as `Length: &gt; 0` inside `{
    /// Length: &gt; 0 }`. It adds Member and keeps Pattern, and it has no Guard, Locals or Value.
    /// </summary>
    public readonly struct IPropertySubpatternOperationWrapper : IOperationWrapper, IWrapper, IEquatable<IPropertySubpatternOperationWrapper>
    {
        private const string WrappedTypeName = "Microsoft.CodeAnalysis.Operations.IPropertySubpatternOperation";

        /// <summary>
        /// Resolved before the accessor fields that follow, all of which are built against it.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType(WrappedTypeName, null);
        /// <summary>
        /// Kept separate from the other structs' caches, since each struct declares its own static
        /// field.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();
        private static readonly Func<IOperation, IEnumerable<IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<Func<IOperation, IEnumerable<IOperation>>>(WrappedType, "Children");
        private static readonly Func<IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<Func<IOperation, bool>>(WrappedType, "IsImplicit");
        private static readonly Func<IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<Func<IOperation, string>>(WrappedType, "Language");
        /// <summary>
        /// Member is returned as a plain IOperation, unlike Pattern, which comes back already
        /// wrapped.
        /// </summary>
        private static readonly Func<IOperation, IOperation> MemberAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "Member");
        private static readonly Func<IOperation, IOperation> ParentAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "Parent");
        private static readonly Func<IOperation, IPatternOperationWrapper> PatternAccessor = AccessorFactory.CreateProperty<Func<IOperation, IPatternOperationWrapper>>(WrappedType, "Pattern");
        private static readonly Func<IOperation, SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<Func<IOperation, SemanticModel>>(WrappedType, "SemanticModel");
        private static readonly Action<IOperation, OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<Action<IOperation, OperationVisitorWrapper>>(WrappedType, "Accept", Array.Empty<Type>());

        private readonly IOperation wrappedInstance;

        private IPropertySubpatternOperationWrapper(IOperation wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        public IOperation WrappedInstance { get { return wrappedInstance; } }

        object IWrapper.WrappedInstance { get { return wrappedInstance; } }

        public Optional<object> ConstantValue { get { return wrappedInstance.ConstantValue; } }

        public OperationKind Kind { get { return wrappedInstance.Kind; } }

        public SyntaxNode Syntax { get { return wrappedInstance.Syntax; } }

        public ITypeSymbol Type { get { return wrappedInstance.Type; } }

        [Obsolete("This API has performance penalties, please use ChildOperations instead.", false)]
        public IEnumerable<IOperation> Children { get { return ChildrenAccessor(wrappedInstance); } }

        public bool IsImplicit { get { return IsImplicitAccessor(wrappedInstance); } }

        public string Language { get { return LanguageAccessor(wrappedInstance); } }

        /// <summary>
        /// In Roslyn this is the member reference the subpattern matches, such as the property
        /// reference for Length in the example above.
        /// </summary>
        public IOperation Member { get { return MemberAccessor(wrappedInstance); } }

        public IOperation Parent { get { return ParentAccessor(wrappedInstance); } }

        public IPatternOperationWrapper Pattern { get { return PatternAccessor(wrappedInstance); } }

        public SemanticModel SemanticModel { get { return SemanticModelAccessor(wrappedInstance); } }

        public void Accept(OperationVisitorWrapper visitor)
        {
            AcceptAccessor(wrappedInstance, visitor);
        }

        /// <summary>
        /// A null result for a non-matching operation lets callers branch on HasValue instead of
        /// catching the cast exception From would throw.
        /// </summary>
        public static IPropertySubpatternOperationWrapper? FromOrDefault(IOperation instance)
        {
            if (!IsInstance(instance))
            {
                return null;
            }
            return From(instance);
        }

        /// <summary>
        /// Null input yields a default wrapper, which has only equality and hashing to rely on
        /// because it holds no instance.
        /// </summary>
        public static IPropertySubpatternOperationWrapper From(IOperation instance)
        {
            if (instance == null)
            {
                return default(IPropertySubpatternOperationWrapper);
            }
            if (IsInstance(instance))
            {
                return new IPropertySubpatternOperationWrapper(instance);
            }
            throw new InvalidCastException("Cannot cast '" + instance.GetType().FullName + "' to '" + WrappedTypeName + "'");
        }

        /// <summary>
        /// Result depends on this struct's WrappedType, so an arm or using-declaration operation
        /// answers false here.
        /// </summary>
        public static bool IsInstance(IOperation instance)
        {
            return TypeExtensions.CanWrap(WrappedType, CanWrapCache, instance);
        }

        public override int GetHashCode()
        {
            return wrappedInstance?.GetHashCode() ?? 0;
        }

        /// <summary>
        /// Also equal to any other IWrapper holding the same operation, so wrappers of different
        /// kinds around one instance match through this overload.
        /// </summary>
        public override bool Equals(object obj)
        {
            return (obj is IWrapper wrapper && object.Equals(wrappedInstance, wrapper.WrappedInstance)) || object.Equals(wrappedInstance, obj);
        }

        public bool Equals(IPropertySubpatternOperationWrapper other)
        {
            return object.Equals(wrappedInstance, other.wrappedInstance);
        }

        public static bool operator ==(IPropertySubpatternOperationWrapper left, IPropertySubpatternOperationWrapper right)
        {
            return object.Equals(left.wrappedInstance, right.wrappedInstance);
        }

        public static bool operator !=(IPropertySubpatternOperationWrapper left, IPropertySubpatternOperationWrapper right)
        {
            return !object.Equals(left.wrappedInstance, right.wrappedInstance);
        }
    }

    /// <summary>
    /// Wrapper for a using declaration statement without braces, such as `using var s = Open();`.
    /// It exposes DeclarationGroup and IsAsynchronous besides the shared IOperation members.
    /// </summary>
    public readonly struct IUsingDeclarationOperationWrapper : IOperationWrapper, IWrapper, IEquatable<IUsingDeclarationOperationWrapper>
    {
        private const string WrappedTypeName = "Microsoft.CodeAnalysis.Operations.IUsingDeclarationOperation";

        private static readonly Type WrappedType = TypeRegister.LatestType(WrappedTypeName, null);
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();
        private static readonly Func<IOperation, IEnumerable<IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<Func<IOperation, IEnumerable<IOperation>>>(WrappedType, "Children");
        /// <summary>
        /// Typed to return IVariableDeclarationGroupOperationWrapper, so DeclarationGroup gives the
        /// declarations already wrapped.
        /// </summary>
        private static readonly Func<IOperation, IVariableDeclarationGroupOperationWrapper> DeclarationGroupAccessor = AccessorFactory.CreateProperty<Func<IOperation, IVariableDeclarationGroupOperationWrapper>>(WrappedType, "DeclarationGroup");
        private static readonly Func<IOperation, bool> IsAsynchronousAccessor = AccessorFactory.CreateProperty<Func<IOperation, bool>>(WrappedType, "IsAsynchronous");
        private static readonly Func<IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<Func<IOperation, bool>>(WrappedType, "IsImplicit");
        private static readonly Func<IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<Func<IOperation, string>>(WrappedType, "Language");
        private static readonly Func<IOperation, IOperation> ParentAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "Parent");
        private static readonly Func<IOperation, SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<Func<IOperation, SemanticModel>>(WrappedType, "SemanticModel");
        private static readonly Action<IOperation, OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<Action<IOperation, OperationVisitorWrapper>>(WrappedType, "Accept", Array.Empty<Type>());

        /// <summary>
        /// Null only for a default wrapper; the forwarding properties pass it to their delegates
        /// without a null check.
        /// </summary>
        private readonly IOperation wrappedInstance;

        private IUsingDeclarationOperationWrapper(IOperation wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        public IOperation WrappedInstance { get { return wrappedInstance; } }

        object IWrapper.WrappedInstance { get { return wrappedInstance; } }

        public Optional<object> ConstantValue { get { return wrappedInstance.ConstantValue; } }

        public OperationKind Kind { get { return wrappedInstance.Kind; } }

        public SyntaxNode Syntax { get { return wrappedInstance.Syntax; } }

        public ITypeSymbol Type { get { return wrappedInstance.Type; } }

        [Obsolete("This API has performance penalties, please use ChildOperations instead.", false)]
        public IEnumerable<IOperation> Children { get { return ChildrenAccessor(wrappedInstance); } }

        public IVariableDeclarationGroupOperationWrapper DeclarationGroup { get { return DeclarationGroupAccessor(wrappedInstance); } }

        /// <summary>
        /// True for the `await using var s = ...;` form.
        /// </summary>
        public bool IsAsynchronous { get { return IsAsynchronousAccessor(wrappedInstance); } }

        public bool IsImplicit { get { return IsImplicitAccessor(wrappedInstance); } }

        public string Language { get { return LanguageAccessor(wrappedInstance); } }

        public IOperation Parent { get { return ParentAccessor(wrappedInstance); } }

        public SemanticModel SemanticModel { get { return SemanticModelAccessor(wrappedInstance); } }

        public void Accept(OperationVisitorWrapper visitor)
        {
            AcceptAccessor(wrappedInstance, visitor);
        }

        /// <summary>
        /// Tests IsInstance before From, so callers get null instead of an InvalidCastException for
        /// a different kind of operation.
        /// </summary>
        public static IUsingDeclarationOperationWrapper? FromOrDefault(IOperation instance)
        {
            if (!IsInstance(instance))
            {
                return null;
            }
            return From(instance);
        }

        /// <summary>
        /// A non-null operation of any other kind throws InvalidCastException naming its runtime
        /// class and IUsingDeclarationOperation.
        /// </summary>
        public static IUsingDeclarationOperationWrapper From(IOperation instance)
        {
            if (instance == null)
            {
                return default(IUsingDeclarationOperationWrapper);
            }
            if (IsInstance(instance))
            {
                return new IUsingDeclarationOperationWrapper(instance);
            }
            throw new InvalidCastException("Cannot cast '" + instance.GetType().FullName + "' to '" + WrappedTypeName + "'");
        }

        public static bool IsInstance(IOperation instance)
        {
            return TypeExtensions.CanWrap(WrappedType, CanWrapCache, instance);
        }

        public override int GetHashCode()
        {
            // Returns 0 when no instance is held, matching the equality below, under which all
            // default wrappers are equal.
            return wrappedInstance?.GetHashCode() ?? 0;
        }

        public override bool Equals(object obj)
        {
            return (obj is IWrapper wrapper && object.Equals(wrappedInstance, wrapper.WrappedInstance)) || object.Equals(wrappedInstance, obj);
        }

        public bool Equals(IUsingDeclarationOperationWrapper other)
        {
            return object.Equals(wrappedInstance, other.wrappedInstance);
        }

        /// <summary>
        /// Compares wrapped instances with object.Equals, so two default wrappers are equal and a
        /// default wrapper never equals a populated one.
        /// </summary>
        public static bool operator ==(IUsingDeclarationOperationWrapper left, IUsingDeclarationOperationWrapper right)
        {
            return object.Equals(left.wrappedInstance, right.wrappedInstance);
        }

        public static bool operator !=(IUsingDeclarationOperationWrapper left, IUsingDeclarationOperationWrapper right)
        {
            return !object.Equals(left.wrappedInstance, right.wrappedInstance);
        }
    }
}
