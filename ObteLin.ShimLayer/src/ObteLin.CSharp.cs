/*
 * Lets code built against a Microsoft.CodeAnalysis version that lacks the range, ReDim and
 * ReDim-clause operation interfaces still read them when a newer Roslyn is loaded at run time.
 * Each struct looks its interface up by name once, binds one delegate per member through
 * AccessorFactory, and then forwards every property read to the wrapped IOperation. Callers get
 * wrappers only through From or FromOrDefault, and both go through IsInstance first. The ReDim
 * wrapper's Clauses accessor returns clause wrappers, so walking a ReDim statement moves from the
 * second struct into the third.
 */
#pragma warning disable
namespace ObteLin.ShimLayer
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.Immutable;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using Microsoft.CodeAnalysis;
    
    using System.Collections.Concurrent;
    
    using System.Collections.Immutable;
    
    using ObteLin.ShimLayer.Common;
    using ObteLin.ShimLayer.Extensions;
    
    /// <summary>
    /// Read-only value wrapper around an IOperation that is a range operation. It adds LeftOperand,
    /// RightOperand, IsLifted and Method on top of the common IOperation members.
    /// </summary>
    [Embedded]
    public struct IRangeOperationWrapper : IOperationWrapper, IWrapper, IEquatable<IRangeOperationWrapper>
    {
        /// <summary>
        /// Per-struct cache handed to CanWrap in IsInstance, keyed by the runtime type of the
        /// operation being tested. Because it is static and concurrent, every thread checking range
        /// operations shares one set of answers.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();
        /// <summary>
        /// Resolved from the interface's full name, not from a compile-time type. Static
        /// initializers run in textual order, so this field must stay above the accessor fields
        /// that pass WrappedType to AccessorFactory.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.IRangeOperation", null);
        /// <summary>
        /// Each accessor is bound once per struct type and takes the raw IOperation. Calls then go
        /// through a delegate instead of a name lookup on every property read.
        /// </summary>
        private static readonly Func<IOperation, IEnumerable<IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<Func<IOperation, IEnumerable<IOperation>>>(WrappedType, "Children");
        private static readonly Func<IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<Func<IOperation, bool>>(WrappedType, "IsImplicit");
        private static readonly Func<IOperation, bool> IsLiftedAccessor = AccessorFactory.CreateProperty<Func<IOperation, bool>>(WrappedType, "IsLifted");
        private static readonly Func<IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<Func<IOperation, string>>(WrappedType, "Language");
        private static readonly Func<IOperation, IOperation> LeftOperandAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "LeftOperand");
        private static readonly Func<IOperation, IMethodSymbol> MethodAccessor = AccessorFactory.CreateProperty<Func<IOperation, IMethodSymbol>>(WrappedType, "Method");
        private static readonly Func<IOperation, IOperation> ParentAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "Parent");
        private static readonly Func<IOperation, IOperation> RightOperandAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "RightOperand");
        private static readonly Func<IOperation, SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<Func<IOperation, SemanticModel>>(WrappedType, "SemanticModel");
        /// <summary>
        /// Accept is bound as a method taking the wrapper-side visitor type, so callers never name
        /// Roslyn's own visitor type.
        /// </summary>
        private static readonly Action<IOperation, OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<Action<IOperation, OperationVisitorWrapper>>(WrappedType, "Accept", Array.Empty<Type>());
        /// <summary>
        /// Sole instance state. A default(IRangeOperationWrapper) holds null here, which is what
        /// From returns for a null input.
        /// </summary>
        private readonly IOperation wrappedInstance;
        
        private IRangeOperationWrapper(IOperation wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }
        /* Note: WrappedInstance has been made public for Wrapper type cast performance reasons */
        public IOperation WrappedInstance
        {
            get
            {
                return wrappedInstance;
            }
        }        
        /// <summary>
        /// The IWrapper view returns the same reference as object, which the Equals override below
        /// relies on when comparing against other wrappers.
        /// </summary>
        object IWrapper.WrappedInstance
        {
            get
            {
                return wrappedInstance;
            }
        }        
        public override int GetHashCode()
        {
            // Hashes the same as the wrapped operation, or 0 for a default wrapper, so the hash
            // agrees with Equals treating a wrapper and its raw operation as equal.
            return (wrappedInstance as object)?.GetHashCode() ?? 0;
        }
        public override bool Equals(object obj)
        {
            // && binds tighter than ||: obj matches if it is any IWrapper, of this struct or
            // another, around an equal instance, or if obj is itself equal to the wrapped
            // operation. For example, a wrapper around operation X equals X itself.
            return obj is IWrapper wrapper && object.Equals(wrappedInstance, wrapper.WrappedInstance) || object.Equals(wrappedInstance, obj);
        }
        public bool Equals(IRangeOperationWrapper other)
        {
            // Two default wrappers compare equal here, since object.Equals(null, null) is true.
            return object.Equals(wrappedInstance, other.wrappedInstance);
        }
        public static bool operator==(IRangeOperationWrapper left, IRangeOperationWrapper right)
        {
            // Same null-aware comparison as Equals, so == and != agree with it for default
            // wrappers too.
            return object.Equals(left.wrappedInstance, right.wrappedInstance);
        }
        public static bool operator!=(IRangeOperationWrapper left, IRangeOperationWrapper right)
        {
            return !object.Equals(left.wrappedInstance, right.wrappedInstance);
        }
        public Optional<object> ConstantValue
        {
            get
            {
                // ConstantValue, Kind, Syntax and Type are read straight through the IOperation
                // interface with no accessor. On a default wrapper these throw
                // NullReferenceException.
                return wrappedInstance.ConstantValue;
            }
        }
        public OperationKind Kind
        {
            get
            {
                return wrappedInstance.Kind;
            }
        }
        public SyntaxNode Syntax
        {
            get
            {
                return wrappedInstance.Syntax;
            }
        }
        public ITypeSymbol Type
        {
            get
            {
                return wrappedInstance.Type;
            }
        }
        [Obsolete("This API has performance penalties, please use ChildOperations instead.")]
        public IEnumerable<IOperation> Children
        {
            get
            {
                // Forwards to the bound accessor. The Obsolete attribute mirrors Roslyn's own
                // marking of Children.
                return ChildrenAccessor(wrappedInstance);
            }
        }
        public bool IsImplicit
        {
            get
            {
                return IsImplicitAccessor(wrappedInstance);
            }
        }
        public bool IsLifted
        {
            get
            {
                // IsLifted, Method, LeftOperand and RightOperand are only reachable through
                // accessors, because the IOperation base interface does not declare them.
                return IsLiftedAccessor(wrappedInstance);
            }
        }
        public string Language
        {
            get
            {
                return LanguageAccessor(wrappedInstance);
            }
        }
        public IOperation LeftOperand
        {
            get
            {
                return LeftOperandAccessor(wrappedInstance);
            }
        }
        public IMethodSymbol Method
        {
            get
            {
                return MethodAccessor(wrappedInstance);
            }
        }
        public IOperation Parent
        {
            get
            {
                return ParentAccessor(wrappedInstance);
            }
        }
        public IOperation RightOperand
        {
            get
            {
                return RightOperandAccessor(wrappedInstance);
            }
        }
        public SemanticModel SemanticModel
        {
            get
            {
                return SemanticModelAccessor(wrappedInstance);
            }
        }
        public void Accept(OperationVisitorWrapper visitor)
        {
            // Hands the wrapper-side visitor to the underlying operation's Accept through the
            // bound delegate.
            AcceptAccessor(wrappedInstance, visitor);
        }
        
        /// <summary>
        /// Returns null instead of throwing when the operation is not a range operation. A match
        /// still goes through From, which repeats the IsInstance check.
        /// </summary>
        public static IRangeOperationWrapper? FromOrDefault(IOperation instance)
        {
            if (!IsInstance(instance))
            {
                return null;            
            }
            return From(instance);
        }

        /// <summary>
        /// A null input yields a default wrapper rather than an exception. A non-null operation of
        /// another kind throws InvalidCastException naming its runtime type.
        /// </summary>
        public static IRangeOperationWrapper From(IOperation instance)
        {
            if (instance == null)
            {
                return default(IRangeOperationWrapper);
            }
                    
            if (IsInstance(instance))
            {
                return new IRangeOperationWrapper(instance);
            }
            
            throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.IRangeOperation'");
        }

        public static bool IsInstance(IOperation instance)
        {
            // Delegates the type test to the CanWrap extension, passing this struct's own cache so
            // results for one wrapper never mix with another's.
            return WrappedType.CanWrap(CanWrapCache, instance);
        }
    }
    
    /// <summary>
    /// Value wrapper for a ReDim statement operation. It exposes Preserve and its clauses on top of
    /// the common IOperation members.
    /// </summary>
    [Embedded]
    public struct IReDimOperationWrapper : IOperationWrapper, IWrapper, IEquatable<IReDimOperationWrapper>
    {
        /// <summary>
        /// Separate from the range wrapper's cache, because the same runtime type can give
        /// different answers for different wrapped interfaces.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();
        /// <summary>
        /// Must stay first among the type-dependent statics, for the same textual initialization
        /// order reason as in the range wrapper.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.IReDimOperation", null);
        private static readonly Func<IOperation, IEnumerable<IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<Func<IOperation, IEnumerable<IOperation>>>(WrappedType, "Children");
        /// <summary>
        /// The accessor is typed to return clause wrappers, not raw operations, so each element of
        /// Clauses is already an IReDimClauseOperationWrapper.
        /// </summary>
        private static readonly Func<IOperation, ImmutableArray<IReDimClauseOperationWrapper>> ClausesAccessor = AccessorFactory.CreateProperty<Func<IOperation, ImmutableArray<IReDimClauseOperationWrapper>>>(WrappedType, "Clauses");
        private static readonly Func<IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<Func<IOperation, bool>>(WrappedType, "IsImplicit");
        private static readonly Func<IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<Func<IOperation, string>>(WrappedType, "Language");
        private static readonly Func<IOperation, IOperation> ParentAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "Parent");
        /// <summary>
        /// Bound as a bool accessor like IsImplicit. The value comes from the wrapped operation's
        /// Preserve property.
        /// </summary>
        private static readonly Func<IOperation, bool> PreserveAccessor = AccessorFactory.CreateProperty<Func<IOperation, bool>>(WrappedType, "Preserve");
        private static readonly Func<IOperation, SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<Func<IOperation, SemanticModel>>(WrappedType, "SemanticModel");
        private static readonly Action<IOperation, OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<Action<IOperation, OperationVisitorWrapper>>(WrappedType, "Accept", Array.Empty<Type>());
        /// <summary>
        /// Null only for a default wrapper, for example the one From returns for a null operation.
        /// </summary>
        private readonly IOperation wrappedInstance;
        
        private IReDimOperationWrapper(IOperation wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }
        /* Note: WrappedInstance has been made public for Wrapper type cast performance reasons */
        public IOperation WrappedInstance
        {
            get
            {
                return wrappedInstance;
            }
        }        
        object IWrapper.WrappedInstance
        {
            get
            {
                return wrappedInstance;
            }
        }        
        public override int GetHashCode()
        {
            return (wrappedInstance as object)?.GetHashCode() ?? 0;
        }
        public override bool Equals(object obj)
        {
            // Also true when obj is a clause or range wrapper around the same reference, because
            // any IWrapper is accepted.
            return obj is IWrapper wrapper && object.Equals(wrappedInstance, wrapper.WrappedInstance) || object.Equals(wrappedInstance, obj);
        }
        public bool Equals(IReDimOperationWrapper other)
        {
            return object.Equals(wrappedInstance, other.wrappedInstance);
        }
        public static bool operator==(IReDimOperationWrapper left, IReDimOperationWrapper right)
        {
            return object.Equals(left.wrappedInstance, right.wrappedInstance);
        }
        public static bool operator!=(IReDimOperationWrapper left, IReDimOperationWrapper right)
        {
            return !object.Equals(left.wrappedInstance, right.wrappedInstance);
        }
        public Optional<object> ConstantValue
        {
            get
            {
                // Read directly from IOperation, not through an accessor, so it throws
                // NullReferenceException on a default wrapper.
                return wrappedInstance.ConstantValue;
            }
        }
        public OperationKind Kind
        {
            get
            {
                return wrappedInstance.Kind;
            }
        }
        public SyntaxNode Syntax
        {
            get
            {
                return wrappedInstance.Syntax;
            }
        }
        public ITypeSymbol Type
        {
            get
            {
                return wrappedInstance.Type;
            }
        }
        [Obsolete("This API has performance penalties, please use ChildOperations instead.")]
        public IEnumerable<IOperation> Children
        {
            get
            {
                return ChildrenAccessor(wrappedInstance);
            }
        }
        public ImmutableArray<IReDimClauseOperationWrapper> Clauses
        {
            get
            {
                // Each call runs the accessor again on the wrapped operation. Callers that loop
                // over the clauses more than once can keep the returned array.
                return ClausesAccessor(wrappedInstance);
            }
        }
        public bool IsImplicit
        {
            get
            {
                return IsImplicitAccessor(wrappedInstance);
            }
        }
        public string Language
        {
            get
            {
                return LanguageAccessor(wrappedInstance);
            }
        }
        public IOperation Parent
        {
            get
            {
                return ParentAccessor(wrappedInstance);
            }
        }
        public bool Preserve
        {
            get
            {
                // Delegates to the Preserve accessor bound from WrappedType.
                return PreserveAccessor(wrappedInstance);
            }
        }
        public SemanticModel SemanticModel
        {
            get
            {
                return SemanticModelAccessor(wrappedInstance);
            }
        }
        public void Accept(OperationVisitorWrapper visitor)
        {
            // Visitor dispatch reaches the underlying ReDim operation through the delegate bound
            // from its Accept method.
            AcceptAccessor(wrappedInstance, visitor);
        }
        
        /// <summary>
        /// Gives a nullable result, so a plain HasValue check replaces catching
        /// InvalidCastException when scanning mixed operations.
        /// </summary>
        public static IReDimOperationWrapper? FromOrDefault(IOperation instance)
        {
            if (!IsInstance(instance))
            {
                return null;            
            }
            return From(instance);
        }

        /// <summary>
        /// Same contract as the range wrapper: null maps to default, a matching operation is
        /// wrapped, and anything else throws.
        /// </summary>
        public static IReDimOperationWrapper From(IOperation instance)
        {
            if (instance == null)
            {
                return default(IReDimOperationWrapper);
            }
                    
            if (IsInstance(instance))
            {
                return new IReDimOperationWrapper(instance);
            }
            
            // The message names the runtime type of the rejected operation and the target
            // interface.
            throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.IReDimOperation'");
        }

        public static bool IsInstance(IOperation instance)
        {
            // Results are cached per runtime operation type in this struct's CanWrapCache.
            return WrappedType.CanWrap(CanWrapCache, instance);
        }
    }
    
    /// <summary>
    /// Value wrapper for one clause of a ReDim statement. It is reached through
    /// IReDimOperationWrapper.Clauses or built directly with From.
    /// </summary>
    [Embedded]
    public struct IReDimClauseOperationWrapper : IOperationWrapper, IWrapper, IEquatable<IReDimClauseOperationWrapper>
    {
        /// <summary>
        /// Static cache private to clause wrappers and consulted on every IsInstance call.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();
        /// <summary>
        /// Resolved by name like the other two wrappers, and placed before the accessors that
        /// depend on it.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.IReDimClauseOperation", null);
        private static readonly Func<IOperation, IEnumerable<IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<Func<IOperation, IEnumerable<IOperation>>>(WrappedType, "Children");
        /// <summary>
        /// DimensionSizes stays raw IOperation elements. Only ReDim's Clauses is returned
        /// pre-wrapped.
        /// </summary>
        private static readonly Func<IOperation, ImmutableArray<IOperation>> DimensionSizesAccessor = AccessorFactory.CreateProperty<Func<IOperation, ImmutableArray<IOperation>>>(WrappedType, "DimensionSizes");
        private static readonly Func<IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<Func<IOperation, bool>>(WrappedType, "IsImplicit");
        private static readonly Func<IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<Func<IOperation, string>>(WrappedType, "Language");
        /// <summary>
        /// Operand is bound as a plain IOperation, so callers wrap it themselves if they need a
        /// specific kind.
        /// </summary>
        private static readonly Func<IOperation, IOperation> OperandAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "Operand");
        private static readonly Func<IOperation, IOperation> ParentAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "Parent");
        private static readonly Func<IOperation, SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<Func<IOperation, SemanticModel>>(WrappedType, "SemanticModel");
        private static readonly Action<IOperation, OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<Action<IOperation, OperationVisitorWrapper>>(WrappedType, "Accept", Array.Empty<Type>());
        private readonly IOperation wrappedInstance;
        
        private IReDimClauseOperationWrapper(IOperation wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }
        /* Note: WrappedInstance has been made public for Wrapper type cast performance reasons */
        public IOperation WrappedInstance
        {
            get
            {
                return wrappedInstance;
            }
        }        
        object IWrapper.WrappedInstance
        {
            get
            {
                return wrappedInstance;
            }
        }        
        /// <summary>
        /// Equal to the wrapped operation's hash, so a clause wrapper and its raw operation land in
        /// the same hash bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return (wrappedInstance as object)?.GetHashCode() ?? 0;
        }
        public override bool Equals(object obj)
        {
            return obj is IWrapper wrapper && object.Equals(wrappedInstance, wrapper.WrappedInstance) || object.Equals(wrappedInstance, obj);
        }
        public bool Equals(IReDimClauseOperationWrapper other)
        {
            // Compares references through object.Equals, so two wrappers around the same clause
            // are equal.
            return object.Equals(wrappedInstance, other.wrappedInstance);
        }
        public static bool operator==(IReDimClauseOperationWrapper left, IReDimClauseOperationWrapper right)
        {
            return object.Equals(left.wrappedInstance, right.wrappedInstance);
        }
        public static bool operator!=(IReDimClauseOperationWrapper left, IReDimClauseOperationWrapper right)
        {
            return !object.Equals(left.wrappedInstance, right.wrappedInstance);
        }
        public Optional<object> ConstantValue
        {
            get
            {
                return wrappedInstance.ConstantValue;
            }
        }
        public OperationKind Kind
        {
            get
            {
                return wrappedInstance.Kind;
            }
        }
        public SyntaxNode Syntax
        {
            get
            {
                return wrappedInstance.Syntax;
            }
        }
        public ITypeSymbol Type
        {
            get
            {
                return wrappedInstance.Type;
            }
        }
        [Obsolete("This API has performance penalties, please use ChildOperations instead.")]
        public IEnumerable<IOperation> Children
        {
            get
            {
                return ChildrenAccessor(wrappedInstance);
            }
        }
        public ImmutableArray<IOperation> DimensionSizes
        {
            get
            {
                // Returns whatever the bound accessor yields for this clause, with one entry per
                // size expression in the wrapped operation.
                return DimensionSizesAccessor(wrappedInstance);
            }
        }
        public bool IsImplicit
        {
            get
            {
                return IsImplicitAccessor(wrappedInstance);
            }
        }
        public string Language
        {
            get
            {
                return LanguageAccessor(wrappedInstance);
            }
        }
        public IOperation Operand
        {
            get
            {
                // Read through the accessor, not through IOperation, because the base interface
                // has no Operand member.
                return OperandAccessor(wrappedInstance);
            }
        }
        public IOperation Parent
        {
            get
            {
                // Parent comes back unwrapped, typically the enclosing ReDim operation, which
                // ReDim's From can then wrap.
                return ParentAccessor(wrappedInstance);
            }
        }
        public SemanticModel SemanticModel
        {
            get
            {
                return SemanticModelAccessor(wrappedInstance);
            }
        }
        public void Accept(OperationVisitorWrapper visitor)
        {
            // Forwards to the clause operation's Accept through the bound delegate.
            AcceptAccessor(wrappedInstance, visitor);
        }
        
        /// <summary>
        /// Returns null for any operation that fails IsInstance, otherwise the result of From.
        /// </summary>
        public static IReDimClauseOperationWrapper? FromOrDefault(IOperation instance)
        {
            if (!IsInstance(instance))
            {
                return null;            
            }
            return From(instance);
        }

        /// <summary>
        /// A null clause gives a default wrapper whose directly read IOperation members then throw
        /// on access.
        /// </summary>
        public static IReDimClauseOperationWrapper From(IOperation instance)
        {
            if (instance == null)
            {
                return default(IReDimClauseOperationWrapper);
            }
                    
            if (IsInstance(instance))
            {
                return new IReDimClauseOperationWrapper(instance);
            }
            
            throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.IReDimClauseOperation'");
        }

        public static bool IsInstance(IOperation instance)
        {
            // Uses the clause wrapper's cache, keeping its answers apart from the other two
            // wrappers.
            return WrappedType.CanWrap(CanWrapCache, instance);
        }
    }
}
#pragma warning restore
