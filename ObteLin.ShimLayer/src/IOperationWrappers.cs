/*
 * Wraps Roslyn operation objects of four operation interfaces (end, raise-event, literal,
 * conversion) in readonly structs. Each struct finds its target interface by full name at run time
 * rather than binding to it at compile time. Each struct stores a single IOperation and builds its
 * static delegates once against the type it finds; every property other than ConstantValue, Kind,
 * Syntax and Type reads the operation through one of those delegates. Wrappers come only from From
 * or FromOrDefault, which check IsInstance, backed by a per-struct cache, before the private
 * constructor runs. Equality and hashing defer to the wrapped operation, so a wrapper compares
 * equal to the raw IOperation it holds.
 */
using System;
using System.Collections.Immutable;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.Operations;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{
    /// <summary>
    /// Holds one operation that matches the type resolved from
    /// "Microsoft.CodeAnalysis.Operations.IEndOperation"; the default value of the struct wraps
    /// null.
    /// </summary>
    public readonly struct IEndOperationWrapper : IOperationWrapper, IEquatable<IEndOperationWrapper>
    {
        /// <summary>
        /// Static field initializers run in textual order, so this field must stay above the
        /// accessor fields below, which read it while they are built.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.IEndOperation");
        /// <summary>
        /// Keyed by runtime Type and passed to CanWrap on every IsInstance call; being static, it
        /// is shared by all values of this struct, and ConcurrentDictionary lets concurrent callers
        /// use it.
        /// </summary>
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<Type, bool> CanWrapCache = new System.Collections.Concurrent.ConcurrentDictionary<Type, bool>();

        /// <summary>
        /// Each accessor is a delegate created once from WrappedType and a member name, then
        /// invoked with the stored operation as its first argument; the delegate type fixes what
        /// the member call must return.
        /// </summary>
        private static readonly Func<IOperation, System.Collections.Generic.IEnumerable<IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<Func<IOperation, System.Collections.Generic.IEnumerable<IOperation>>>(WrappedType, "Children");
        private static readonly Func<IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<Func<IOperation, bool>>(WrappedType, "IsImplicit");
        private static readonly Func<IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<Func<IOperation, string>>(WrappedType, "Language");
        private static readonly Func<IOperation, IOperation> ParentAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "Parent");
        private static readonly Func<IOperation, SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<Func<IOperation, SemanticModel>>(WrappedType, "SemanticModel");
        /// <summary>
        /// Accept is bound through CreateMethod rather than CreateProperty, and the visitor wrapper
        /// is passed as the delegate's second argument.
        /// </summary>
        private static readonly Action<IOperation, OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<Action<IOperation, OperationVisitorWrapper>>(WrappedType, "Accept");

        /// <summary>
        /// Null only in default(IEndOperationWrapper), which From also returns for a null input.
        /// </summary>
        private readonly IOperation wrappedInstance;

        /// <summary>
        /// Private, so inside this struct only From builds a non-default value, and From does so
        /// only after IsInstance succeeds.
        /// </summary>
        private IEndOperationWrapper(IOperation wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        public IOperation WrappedInstance => wrappedInstance;

        object IWrapper.WrappedInstance => wrappedInstance;

        /// <summary>
        /// Uses the operation's own hash so the result agrees with Equals, which treats a wrapper
        /// and its raw operation as equal; a default wrapper hashes to 0.
        /// </summary>
        public override int GetHashCode() =>
            wrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// The two-argument Equals here is the static object.Equals, which is true when both sides
        /// are null or the first side's Equals accepts the second. Any IWrapper is compared by its
        /// wrapped instance, so wrappers of different struct types holding the same operation are
        /// equal; otherwise obj itself is compared, so passing the raw IOperation also yields true.
        /// </summary>
        public override bool Equals(object obj) =>
            obj is IWrapper wrapper && Equals(wrappedInstance, wrapper.WrappedInstance)
            || Equals(wrappedInstance, obj);

        /// <summary>
        /// Two default wrappers are equal, since object.Equals(null, null) is true.
        /// </summary>
        public bool Equals(IEndOperationWrapper other) =>
            Equals(wrappedInstance, other.wrappedInstance);

        /// <summary>
        /// Compares the wrapped instances in the same way as Equals, so two default wrappers are ==
        /// while a default never equals a wrapper around a real operation.
        /// </summary>
        public static bool operator ==(IEndOperationWrapper left, IEndOperationWrapper right) =>
            Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(IEndOperationWrapper left, IEndOperationWrapper right) =>
            !Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// These four members are read through the compile-time IOperation interface directly, with
        /// no delegate; on a default wrapper they throw NullReferenceException because nothing is
        /// wrapped.
        /// </summary>
        public Optional<object> ConstantValue => wrappedInstance.ConstantValue;
        public OperationKind Kind => wrappedInstance.Kind;
        public SyntaxNode Syntax => wrappedInstance.Syntax;
        public ITypeSymbol Type => wrappedInstance.Type;
        [Obsolete("This API has performance penalties, please use ChildOperations instead.")]
        public System.Collections.Generic.IEnumerable<IOperation> Children => ChildrenAccessor(wrappedInstance);
        /// <summary>
        /// Read through the delegates built above, so each call invokes the resolved member on the
        /// stored operation and nothing is cached in the wrapper.
        /// </summary>
        public bool IsImplicit => IsImplicitAccessor(wrappedInstance);
        public string Language => LanguageAccessor(wrappedInstance);
        public IOperation Parent => ParentAccessor(wrappedInstance);
        public SemanticModel SemanticModel => SemanticModelAccessor(wrappedInstance);

        /// <summary>
        /// Hands the wrapper-based visitor to the operation's own Accept through the bound
        /// delegate.
        /// </summary>
        public void Accept(OperationVisitorWrapper visitor) =>
            AcceptAccessor(wrappedInstance, visitor);

        /// <summary>
        /// Returns null instead of throwing when the check fails. A matching operation passes
        /// IsInstance here and is checked again inside From.
        /// </summary>
        public static IEndOperationWrapper? FromOrDefault(IOperation instance)
        {
            if (!IsInstance(instance))
            {
                return null;
            }

            return From(instance);
        }

        /// <summary>
        /// Three outcomes: null gives default(IEndOperationWrapper) with a null WrappedInstance, an
        /// operation that passes IsInstance gives a wrapper around it, and any other operation
        /// throws InvalidCastException.
        /// </summary>
        public static IEndOperationWrapper From(IOperation instance)
        {
            // Null is tested before IsInstance, so a null input never reaches CanWrap on this
            // path.
            if (instance == null)
            {
                return default(IEndOperationWrapper);
            }
            else if (IsInstance(instance))
            {
                return new IEndOperationWrapper(instance);
            }
            else
            {
                // The message names the runtime class of the rejected operation and the interface
                // name that this struct targets.
                throw new System.InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.IEndOperation'");
            }
        }

        /// <summary>
        /// Passes this struct's own cache to CanWrap, so the results for each wrapper type are kept
        /// apart.
        /// </summary>
        public static bool IsInstance(IOperation instance) =>
            WrappedType.CanWrap(CanWrapCache, instance);
    }
}

namespace ObteLin.ShimLayer
{
    /// <summary>
    /// Follows the same pattern as the end-operation wrapper, targeting
    /// "Microsoft.CodeAnalysis.Operations.IRaiseEventOperation" and adding Arguments and
    /// EventReference.
    /// </summary>
    public readonly struct IRaiseEventOperationWrapper : IOperationWrapper, IEquatable<IRaiseEventOperationWrapper>
    {
        /// <summary>
        /// Resolved first, because every accessor field below reads it during static
        /// initialization.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.IRaiseEventOperation");
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<Type, bool> CanWrapCache = new System.Collections.Concurrent.ConcurrentDictionary<Type, bool>();

        /// <summary>
        /// The delegate's declared result is an ImmutableArray of IArgumentOperationWrapper, so
        /// callers receive argument wrappers rather than raw IOperation elements.
        /// </summary>
        private static readonly Func<IOperation, ImmutableArray<IArgumentOperationWrapper>> ArgumentsAccessor = AccessorFactory.CreateProperty<Func<IOperation, ImmutableArray<IArgumentOperationWrapper>>>(WrappedType, "Arguments");
        private static readonly Func<IOperation, System.Collections.Generic.IEnumerable<IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<Func<IOperation, System.Collections.Generic.IEnumerable<IOperation>>>(WrappedType, "Children");
        /// <summary>
        /// Likewise types the event reference as its wrapper struct instead of a raw operation.
        /// </summary>
        private static readonly Func<IOperation, IEventReferenceOperationWrapper> EventReferenceAccessor = AccessorFactory.CreateProperty<Func<IOperation, IEventReferenceOperationWrapper>>(WrappedType, "EventReference");
        private static readonly Func<IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<Func<IOperation, bool>>(WrappedType, "IsImplicit");
        private static readonly Func<IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<Func<IOperation, string>>(WrappedType, "Language");
        private static readonly Func<IOperation, IOperation> ParentAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "Parent");
        private static readonly Func<IOperation, SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<Func<IOperation, SemanticModel>>(WrappedType, "SemanticModel");
        private static readonly Action<IOperation, OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<Action<IOperation, OperationVisitorWrapper>>(WrappedType, "Accept");

        /// <summary>
        /// Null only for default(IRaiseEventOperationWrapper).
        /// </summary>
        private readonly IOperation wrappedInstance;

        private IRaiseEventOperationWrapper(IOperation wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        public IOperation WrappedInstance => wrappedInstance;

        object IWrapper.WrappedInstance => wrappedInstance;

        /// <summary>
        /// Keeps the hash equal to the wrapped operation's hash, consistent with Equals accepting
        /// the raw operation.
        /// </summary>
        public override int GetHashCode() =>
            wrappedInstance?.GetHashCode() ?? 0;

        public override bool Equals(object obj) =>
            obj is IWrapper wrapper && Equals(wrappedInstance, wrapper.WrappedInstance)
            || Equals(wrappedInstance, obj);

        public bool Equals(IRaiseEventOperationWrapper other) =>
            Equals(wrappedInstance, other.wrappedInstance);

        public static bool operator ==(IRaiseEventOperationWrapper left, IRaiseEventOperationWrapper right) =>
            Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(IRaiseEventOperationWrapper left, IRaiseEventOperationWrapper right) =>
            !Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// Direct interface reads; only these skip the delegates, and they need a non-null wrapped
        /// operation.
        /// </summary>
        public Optional<object> ConstantValue => wrappedInstance.ConstantValue;
        public OperationKind Kind => wrappedInstance.Kind;
        public SyntaxNode Syntax => wrappedInstance.Syntax;
        public ITypeSymbol Type => wrappedInstance.Type;
        [Obsolete("This API has performance penalties, please use ChildOperations instead.")]
        public System.Collections.Generic.IEnumerable<IOperation> Children => ChildrenAccessor(wrappedInstance);
        /// <summary>
        /// Invokes the delegate on every access, because the wrapper stores nothing but the
        /// operation.
        /// </summary>
        public ImmutableArray<IArgumentOperationWrapper> Arguments => ArgumentsAccessor(wrappedInstance);
        public IEventReferenceOperationWrapper EventReference => EventReferenceAccessor(wrappedInstance);
        public bool IsImplicit => IsImplicitAccessor(wrappedInstance);
        public string Language => LanguageAccessor(wrappedInstance);
        public IOperation Parent => ParentAccessor(wrappedInstance);
        public SemanticModel SemanticModel => SemanticModelAccessor(wrappedInstance);

        public void Accept(OperationVisitorWrapper visitor) =>
            AcceptAccessor(wrappedInstance, visitor);

        /// <summary>
        /// A null result means the operation failed IsInstance; a passing operation goes through
        /// From, which checks it again.
        /// </summary>
        public static IRaiseEventOperationWrapper? FromOrDefault(IOperation instance)
        {
            if (!IsInstance(instance))
            {
                return null;
            }

            return From(instance);
        }

        /// <summary>
        /// A null input yields a default wrapper, a matching operation yields a new wrapper, and
        /// anything else throws InvalidCastException.
        /// </summary>
        public static IRaiseEventOperationWrapper From(IOperation instance)
        {
            if (instance == null)
            {
                return default(IRaiseEventOperationWrapper);
            }
            else if (IsInstance(instance))
            {
                return new IRaiseEventOperationWrapper(instance);
            }
            else
            {
                throw new System.InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.IRaiseEventOperation'");
            }
        }

        /// <summary>
        /// Uses this struct's own cache, separate from the caches of the other wrappers.
        /// </summary>
        public static bool IsInstance(IOperation instance) =>
            WrappedType.CanWrap(CanWrapCache, instance);
    }
}

namespace ObteLin.ShimLayer
{
    /// <summary>
    /// Wraps operations that match "Microsoft.CodeAnalysis.Operations.ILiteralOperation" and
    /// exposes only the common operation members; the literal's value is read through
    /// ConstantValue.
    /// </summary>
    public readonly struct ILiteralOperationWrapper : IOperationWrapper, IEquatable<ILiteralOperationWrapper>
    {
        /// <summary>
        /// Must stay above the accessors below, which are built from it in textual initializer
        /// order.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.ILiteralOperation");
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<Type, bool> CanWrapCache = new System.Collections.Concurrent.ConcurrentDictionary<Type, bool>();

        private static readonly Func<IOperation, System.Collections.Generic.IEnumerable<IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<Func<IOperation, System.Collections.Generic.IEnumerable<IOperation>>>(WrappedType, "Children");
        private static readonly Func<IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<Func<IOperation, bool>>(WrappedType, "IsImplicit");
        private static readonly Func<IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<Func<IOperation, string>>(WrappedType, "Language");
        private static readonly Func<IOperation, IOperation> ParentAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "Parent");
        private static readonly Func<IOperation, SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<Func<IOperation, SemanticModel>>(WrappedType, "SemanticModel");
        private static readonly Action<IOperation, OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<Action<IOperation, OperationVisitorWrapper>>(WrappedType, "Accept");

        /// <summary>
        /// Null only for default(ILiteralOperationWrapper).
        /// </summary>
        private readonly IOperation wrappedInstance;

        private ILiteralOperationWrapper(IOperation wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        public IOperation WrappedInstance => wrappedInstance;

        object IWrapper.WrappedInstance => wrappedInstance;

        public override int GetHashCode() =>
            wrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// Accepts either another IWrapper or a bare operation; for example, From(op).Equals(op) is
        /// true when op passes IsInstance, because object.Equals(op, op) holds.
        /// </summary>
        public override bool Equals(object obj) =>
            obj is IWrapper wrapper && Equals(wrappedInstance, wrapper.WrappedInstance)
            || Equals(wrappedInstance, obj);

        public bool Equals(ILiteralOperationWrapper other) =>
            Equals(wrappedInstance, other.wrappedInstance);

        public static bool operator ==(ILiteralOperationWrapper left, ILiteralOperationWrapper right) =>
            Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(ILiteralOperationWrapper left, ILiteralOperationWrapper right) =>
            !Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// Direct interface read; for a literal this is where the value is found, and it throws
        /// NullReferenceException on a default wrapper.
        /// </summary>
        public Optional<object> ConstantValue => wrappedInstance.ConstantValue;
        public OperationKind Kind => wrappedInstance.Kind;
        public SyntaxNode Syntax => wrappedInstance.Syntax;
        public ITypeSymbol Type => wrappedInstance.Type;
        [Obsolete("This API has performance penalties, please use ChildOperations instead.")]
        public System.Collections.Generic.IEnumerable<IOperation> Children => ChildrenAccessor(wrappedInstance);
        public bool IsImplicit => IsImplicitAccessor(wrappedInstance);
        public string Language => LanguageAccessor(wrappedInstance);
        public IOperation Parent => ParentAccessor(wrappedInstance);
        public SemanticModel SemanticModel => SemanticModelAccessor(wrappedInstance);

        public void Accept(OperationVisitorWrapper visitor) =>
            AcceptAccessor(wrappedInstance, visitor);

        /// <summary>
        /// Returns null for a non-matching operation, so callers can test HasValue instead of
        /// catching InvalidCastException from From.
        /// </summary>
        public static ILiteralOperationWrapper? FromOrDefault(IOperation instance)
        {
            if (!IsInstance(instance))
            {
                return null;
            }

            return From(instance);
        }

        /// <summary>
        /// From(null) returns a default wrapper rather than null or an exception, so the result
        /// cannot be told apart from default(ILiteralOperationWrapper).
        /// </summary>
        public static ILiteralOperationWrapper From(IOperation instance)
        {
            if (instance == null)
            {
                return default(ILiteralOperationWrapper);
            }
            else if (IsInstance(instance))
            {
                return new ILiteralOperationWrapper(instance);
            }
            else
            {
                throw new System.InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.ILiteralOperation'");
            }
        }

        public static bool IsInstance(IOperation instance) =>
            WrappedType.CanWrap(CanWrapCache, instance);
    }
}

namespace ObteLin.ShimLayer
{
    /// <summary>
    /// Wraps operations that match "Microsoft.CodeAnalysis.Operations.IConversionOperation" and
    /// adds the operand, operator method, checked and try-cast flags and constrained type to the
    /// common members.
    /// </summary>
    public readonly struct IConversionOperationWrapper : IOperationWrapper, IEquatable<IConversionOperationWrapper>
    {
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.IConversionOperation");
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<Type, bool> CanWrapCache = new System.Collections.Concurrent.ConcurrentDictionary<Type, bool>();

        private static readonly Func<IOperation, System.Collections.Generic.IEnumerable<IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<Func<IOperation, System.Collections.Generic.IEnumerable<IOperation>>>(WrappedType, "Children");
        /// <summary>
        /// Each named member is bound against WrappedType when this struct's static fields
        /// initialize, so the name strings must match members of the resolved type.
        /// </summary>
        private static readonly Func<IOperation, ITypeSymbol> ConstrainedToTypeAccessor = AccessorFactory.CreateProperty<Func<IOperation, ITypeSymbol>>(WrappedType, "ConstrainedToType");
        /// <summary>
        /// The conversion comes back as CommonConversionWrapper, as the delegate's declared type
        /// sets, rather than as the compile-time CommonConversion.
        /// </summary>
        private static readonly Func<IOperation, CommonConversionWrapper> ConversionAccessor = AccessorFactory.CreateProperty<Func<IOperation, CommonConversionWrapper>>(WrappedType, "Conversion");
        private static readonly Func<IOperation, bool> IsCheckedAccessor = AccessorFactory.CreateProperty<Func<IOperation, bool>>(WrappedType, "IsChecked");
        private static readonly Func<IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<Func<IOperation, bool>>(WrappedType, "IsImplicit");
        private static readonly Func<IOperation, bool> IsTryCastAccessor = AccessorFactory.CreateProperty<Func<IOperation, bool>>(WrappedType, "IsTryCast");
        private static readonly Func<IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<Func<IOperation, string>>(WrappedType, "Language");
        /// <summary>
        /// Operand and Parent both return raw IOperation values, not wrappers.
        /// </summary>
        private static readonly Func<IOperation, IOperation> OperandAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "Operand");
        private static readonly Func<IOperation, IMethodSymbol> OperatorMethodAccessor = AccessorFactory.CreateProperty<Func<IOperation, IMethodSymbol>>(WrappedType, "OperatorMethod");
        private static readonly Func<IOperation, IOperation> ParentAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "Parent");
        private static readonly Func<IOperation, SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<Func<IOperation, SemanticModel>>(WrappedType, "SemanticModel");
        private static readonly Action<IOperation, OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<Action<IOperation, OperationVisitorWrapper>>(WrappedType, "Accept");

        /// <summary>
        /// Null only for default(IConversionOperationWrapper).
        /// </summary>
        private readonly IOperation wrappedInstance;

        private IConversionOperationWrapper(IOperation wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        public IOperation WrappedInstance => wrappedInstance;

        object IWrapper.WrappedInstance => wrappedInstance;

        public override int GetHashCode() =>
            wrappedInstance?.GetHashCode() ?? 0;

        public override bool Equals(object obj) =>
            obj is IWrapper wrapper && Equals(wrappedInstance, wrapper.WrappedInstance)
            || Equals(wrappedInstance, obj);

        public bool Equals(IConversionOperationWrapper other) =>
            Equals(wrappedInstance, other.wrappedInstance);

        public static bool operator ==(IConversionOperationWrapper left, IConversionOperationWrapper right) =>
            Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(IConversionOperationWrapper left, IConversionOperationWrapper right) =>
            !Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// Direct interface reads that need a non-null wrapped operation; every member below goes
        /// through a delegate.
        /// </summary>
        public Optional<object> ConstantValue => wrappedInstance.ConstantValue;
        public OperationKind Kind => wrappedInstance.Kind;
        public SyntaxNode Syntax => wrappedInstance.Syntax;
        public ITypeSymbol Type => wrappedInstance.Type;
        [Obsolete("This API has performance penalties, please use ChildOperations instead.")]
        public System.Collections.Generic.IEnumerable<IOperation> Children => ChildrenAccessor(wrappedInstance);
        public ITypeSymbol ConstrainedToType => ConstrainedToTypeAccessor(wrappedInstance);
        public CommonConversionWrapper Conversion => ConversionAccessor(wrappedInstance);
        public bool IsChecked => IsCheckedAccessor(wrappedInstance);
        public bool IsImplicit => IsImplicitAccessor(wrappedInstance);
        public bool IsTryCast => IsTryCastAccessor(wrappedInstance);
        public string Language => LanguageAccessor(wrappedInstance);
        /// <summary>
        /// Returns the converted operand as IOperation; for example, From(conv).Operand can be
        /// passed to ILiteralOperationWrapper.FromOrDefault to test whether it is a literal.
        /// </summary>
        public IOperation Operand => OperandAccessor(wrappedInstance);
        public IMethodSymbol OperatorMethod => OperatorMethodAccessor(wrappedInstance);
        public IOperation Parent => ParentAccessor(wrappedInstance);
        public SemanticModel SemanticModel => SemanticModelAccessor(wrappedInstance);

        public void Accept(OperationVisitorWrapper visitor) =>
            AcceptAccessor(wrappedInstance, visitor);

        /// <summary>
        /// Returns null when IsInstance fails; otherwise From runs the check again and wraps the
        /// operation.
        /// </summary>
        public static IConversionOperationWrapper? FromOrDefault(IOperation instance)
        {
            if (!IsInstance(instance))
            {
                return null;
            }

            return From(instance);
        }

        /// <summary>
        /// Handles null first and returns a default wrapper, then wraps an operation that passes
        /// IsInstance, and throws for anything else.
        /// </summary>
        public static IConversionOperationWrapper From(IOperation instance)
        {
            if (instance == null)
            {
                return default(IConversionOperationWrapper);
            }
            else if (IsInstance(instance))
            {
                return new IConversionOperationWrapper(instance);
            }
            else
            {
                // Reports the rejected operation's runtime class name alongside the target
                // interface name.
                throw new System.InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.IConversionOperation'");
            }
        }

        /// <summary>
        /// Checks against this struct's own cache, kept separate from the caches of the other three
        /// wrappers.
        /// </summary>
        public static bool IsInstance(IOperation instance) =>
            WrappedType.CanWrap(CanWrapCache, instance);
    }
}
