/*
 * Wraps an IOperation that matches the type registered as IIsTypeOperation and exposes IsNegated,
 * TypeOperand and ValueOperand alongside the common operation members. All of these except
 * ConstantValue, Kind, Syntax and Type go through delegates that the struct builds once against
 * the resolved type. Wrappers are created only by From and FromOrDefault after IsInstance accepts
 * the operation. Equality, hashing and the == and != operators all compare the stored operation,
 * so a wrapper equals the raw operation it holds.
 */
namespace ObteLin.ShimLayer
{
    using global::System;
    using global::System.Collections.Generic;
    using Microsoft.CodeAnalysis;
    using Microsoft.CodeAnalysis.Operations;
    using ObteLin.ShimLayer.Common;
    using ObteLin.ShimLayer.Extensions;
    
    public struct IIsTypeOperationWrapper : IOperationWrapper, IWrapper, IEquatable<IIsTypeOperationWrapper>
    {
        /// <summary>
        /// Must precede every accessor field, because their initializers read it and static fields
        /// run top to bottom; a field moved above it would pass null to AccessorFactory.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.IIsTypeOperation");
        
        /// <summary>
        /// A single dictionary per struct type, passed to CanWrap on each IsInstance call; its
        /// concurrent type lets checks run on several threads.
        /// </summary>
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<Type, bool> CanWrapCache = new System.Collections.Concurrent.ConcurrentDictionary<Type, bool>();
        
        /// <summary>
        /// Null for default(IIsTypeOperationWrapper) and for the result of From(null).
        /// </summary>
        private readonly IOperation wrappedInstance;
        
        /// <summary>
        /// Created during type initialization; each getter invokes its delegate with the stored
        /// operation, so nothing is looked up by name per call.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, IEnumerable<Microsoft.CodeAnalysis.IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Children");
        
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "IsImplicit");
        
        /// <summary>
        /// Reads the boolean property named IsNegated on the resolved type.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, bool> IsNegatedAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "IsNegated");
        
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, string>>(WrappedType, "Language");
        
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ParentAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Parent");
        
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel>>(WrappedType, "SemanticModel");
        
        /// <summary>
        /// Typed to return ITypeSymbol, so TypeOperand yields a symbol rather than an operation and
        /// cannot be passed to any From method here, all of which take IOperation.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.ITypeSymbol> TypeOperandAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.ITypeSymbol>>(WrappedType, "TypeOperand");
        
        /// <summary>
        /// Reads the property named ValueOperand; unlike TypeOperand it yields an IOperation.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ValueOperandAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "ValueOperand");
        
        private static readonly Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper>>(WrappedType, "Accept");
        
        /// <summary>
        /// Private: only From constructs a populated wrapper, after IsInstance has passed.
        /// </summary>
        private IIsTypeOperationWrapper(IOperation wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }
        
        public IOperation WrappedInstance
        {
            get
            {
                return this.wrappedInstance;
            }
        }
        
        object IWrapper.WrappedInstance
        {
            get
            {
                return this.wrappedInstance;
            }
        }
        
        public override int GetHashCode()
        {
            // Zero when nothing is wrapped; otherwise the wrapped operation's hash, so the result
            // stays consistent with Equals.
            return this.wrappedInstance?.GetHashCode() ?? 0;
        }
        
        public override bool Equals(object obj)
        {
            // && groups tighter than ||, so this returns true for any IWrapper whose inner
            // instance is equal, or for the raw operation passed directly. Static object.Equals
            // also makes null equal null. Example: a wrapper of X equals X and any other wrapper
            // of X.
            return obj is IWrapper wrapper && Equals(this.wrappedInstance, wrapper.WrappedInstance) || Equals(this.wrappedInstance, obj);
        }
        
        public bool Equals(IIsTypeOperationWrapper other)
        {
            // Compares the stored operations only, so two default wrappers are equal.
            return Equals(this.wrappedInstance, other.wrappedInstance);
        }
        
        public static bool operator ==(IIsTypeOperationWrapper left, IIsTypeOperationWrapper right)
        {
            // Same comparison as Equals, with no boxing of the struct.
            return Equals(left.wrappedInstance, right.wrappedInstance);
        }
        
        public static bool operator !=(IIsTypeOperationWrapper left, IIsTypeOperationWrapper right)
        {
            return !Equals(left.wrappedInstance, right.wrappedInstance);
        }
        
        public Microsoft.CodeAnalysis.Optional<object> ConstantValue
        {
            get
            {
                // Read through the IOperation interface, so a default wrapper throws
                // NullReferenceException here and in Kind, Syntax and Type.
                return this.wrappedInstance.ConstantValue;
            }
        }
        
        public OperationKind Kind
        {
            get
            {
                return this.wrappedInstance.Kind;
            }
        }
        
        public SyntaxNode Syntax
        {
            get
            {
                return this.wrappedInstance.Syntax;
            }
        }
        
        public ITypeSymbol Type
        {
            get
            {
                return this.wrappedInstance.Type;
            }
        }
        
        /// <summary>
        /// The false argument keeps this a warning for callers rather than a compile error.
        /// </summary>
        [Obsolete("This API has performance penalties, please use ChildOperations instead.", false)]
        public IEnumerable<Microsoft.CodeAnalysis.IOperation> Children
        {
            get
            {
                return ChildrenAccessor(this.wrappedInstance);
            }
        }
        
        public bool IsImplicit
        {
            get
            {
                return IsImplicitAccessor(this.wrappedInstance);
            }
        }
        
        public bool IsNegated
        {
            get
            {
                return IsNegatedAccessor(this.wrappedInstance);
            }
        }
        
        public string Language
        {
            get
            {
                return LanguageAccessor(this.wrappedInstance);
            }
        }
        
        public Microsoft.CodeAnalysis.IOperation Parent
        {
            get
            {
                return ParentAccessor(this.wrappedInstance);
            }
        }
        
        public Microsoft.CodeAnalysis.SemanticModel SemanticModel
        {
            get
            {
                return SemanticModelAccessor(this.wrappedInstance);
            }
        }
        
        public Microsoft.CodeAnalysis.ITypeSymbol TypeOperand
        {
            get
            {
                // Returns the type symbol from the accessor.
                return TypeOperandAccessor(this.wrappedInstance);
            }
        }
        
        public Microsoft.CodeAnalysis.IOperation ValueOperand
        {
            get
            {
                // Returns the operation being tested, as given by the ValueOperand accessor.
                return ValueOperandAccessor(this.wrappedInstance);
            }
        }
        
        public void Accept(OperationVisitorWrapper visitor)
        {
            // Passes the visitor through to the resolved Accept method.
            AcceptAccessor(this.wrappedInstance, visitor);
        }
        
        public static IIsTypeOperationWrapper? FromOrDefault(Microsoft.CodeAnalysis.IOperation instance)
        {
            // Gives an empty nullable instead of the exception From would throw for a non-matching
            // operation; for null input, IsInstance's answer decides the outcome.
            if (!IsInstance(instance))
            {
                return default(IIsTypeOperationWrapper?);
            }
            // IsInstance runs again inside From, so the check happens twice on this path.
            return From(instance);
        }
        
        public static IIsTypeOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance)
        {
            if (instance is null)
            {
                // Null maps to a default wrapper without any type check.
                return default(IIsTypeOperationWrapper);
            }
            if (IsInstance(instance))
            {
                return new IIsTypeOperationWrapper(instance);
            }
            // Thrown for any non-null operation that IsInstance rejects, naming its runtime type.
            throw new InvalidCastException($"Cannot cast \'{instance.GetType().FullName}\' to \'Microsoft.CodeAnalysis.Operations.IIsTypeOperation\'");
        }
        
        public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance)
        {
            // CanWrap makes the decision, given the resolved type and the shared cache.
            return WrappedType.CanWrap(CanWrapCache, instance);
        }
    }
}
