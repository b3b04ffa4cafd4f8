/*
 * Wraps an IOperation that matches the type registered as IAwaitOperation and exposes the awaited
 * Operation along with the common operation properties. The struct resolves the type and builds
 * one delegate per member when it is first initialized, and every getter then calls its delegate
 * on the stored operation. From and FromOrDefault are the only ways to get a populated wrapper,
 * and both go through IsInstance. Equality and hash code follow the wrapped operation, so a
 * wrapper and the raw operation compare equal.
 */
namespace ObteLin.ShimLayer
{
    using global::System;
    using global::System.Collections.Generic;
    using Microsoft.CodeAnalysis;
    using Microsoft.CodeAnalysis.Operations;
    using ObteLin.ShimLayer.Common;
    using ObteLin.ShimLayer.Extensions;
    
    public struct IAwaitOperationWrapper : IOperationWrapper, IWrapper, IEquatable<IAwaitOperationWrapper>
    {
        /// <summary>
        /// Declared first among the statics on purpose, because each accessor initializer below
        /// reads it and static fields initialize top to bottom.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.IAwaitOperation");
        
        /// <summary>
        /// One dictionary per struct type, reused by every IsInstance call and passed into CanWrap
        /// together with the resolved type.
        /// </summary>
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<Type, bool> CanWrapCache = new System.Collections.Concurrent.ConcurrentDictionary<Type, bool>();
        
        /// <summary>
        /// Stays null for default(IAwaitOperationWrapper) and for From(null).
        /// </summary>
        private readonly IOperation wrappedInstance;
        
        /// <summary>
        /// Built once and reused; each call passes the stored operation as the delegate's first
        /// argument.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, IEnumerable<Microsoft.CodeAnalysis.IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Children");
        
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "IsImplicit");
        
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, string>>(WrappedType, "Language");
        
        /// <summary>
        /// Reads the property named Operation on the resolved type, which the Operation getter
        /// below returns.
        /// </summary>
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> OperationAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Operation");
        
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ParentAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Parent");
        
        private static readonly Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel>>(WrappedType, "SemanticModel");
        
        private static readonly Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper>>(WrappedType, "Accept");
        
        /// <summary>
        /// Only From calls this, after IsInstance has accepted the argument.
        /// </summary>
        private IAwaitOperationWrapper(IOperation wrappedInstance)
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
            // Null-conditional so that a default wrapper hashes to 0 instead of throwing.
            return this.wrappedInstance?.GetHashCode() ?? 0;
        }
        
        public override bool Equals(object obj)
        {
            // Because && groups first, this matches either another IWrapper whose inner instance
            // is equal or the bare operation passed as obj. Static object.Equals makes two nulls
            // equal, so two default wrappers match.
            return obj is IWrapper wrapper && Equals(this.wrappedInstance, wrapper.WrappedInstance) || Equals(this.wrappedInstance, obj);
        }
        
        public bool Equals(IAwaitOperationWrapper other)
        {
            return Equals(this.wrappedInstance, other.wrappedInstance);
        }
        
        public static bool operator ==(IAwaitOperationWrapper left, IAwaitOperationWrapper right)
        {
            return Equals(left.wrappedInstance, right.wrappedInstance);
        }
        
        public static bool operator !=(IAwaitOperationWrapper left, IAwaitOperationWrapper right)
        {
            return !Equals(left.wrappedInstance, right.wrappedInstance);
        }
        
        public Microsoft.CodeAnalysis.Optional<object> ConstantValue
        {
            get
            {
                // Read through the compiled IOperation interface, so on a default wrapper this
                // throws NullReferenceException.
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
        /// Marked obsolete as a warning only, since the second argument is false.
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
        
        public string Language
        {
            get
            {
                return LanguageAccessor(this.wrappedInstance);
            }
        }
        
        public Microsoft.CodeAnalysis.IOperation Operation
        {
            get
            {
                // Returns whatever the Operation accessor yields for the wrapped operation.
                return OperationAccessor(this.wrappedInstance);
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
        
        public void Accept(OperationVisitorWrapper visitor)
        {
            // Forwards the visitor to the resolved Accept method.
            AcceptAccessor(this.wrappedInstance, visitor);
        }
        
        public static IAwaitOperationWrapper? FromOrDefault(Microsoft.CodeAnalysis.IOperation instance)
        {
            // Returns an empty nullable rather than throwing when the type check fails; a passing
            // operation is then checked again inside From.
            if (!IsInstance(instance))
            {
                return default(IAwaitOperationWrapper?);
            }
            return From(instance);
        }
        
        public static IAwaitOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance)
        {
            if (instance is null)
            {
                // Null maps to a default wrapper, not to an exception.
                return default(IAwaitOperationWrapper);
            }
            if (IsInstance(instance))
            {
                return new IAwaitOperationWrapper(instance);
            }
            // Reached only for a non-null operation that IsInstance rejected.
            throw new InvalidCastException($"Cannot cast \'{instance.GetType().FullName}\' to \'Microsoft.CodeAnalysis.Operations.IAwaitOperation\'");
        }
        
        public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance)
        {
            // Delegates the decision to CanWrap with the resolved type and the shared cache.
            return WrappedType.CanWrap(CanWrapCache, instance);
        }
    }
}
