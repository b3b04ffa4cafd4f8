// This file is generated - do not edit it!
namespace ObteLin.ShimLayer
{
    [System.Runtime.CompilerServices.CompilerGenerated]
    public struct IEventAssignmentOperationWrapper : ObteLin.ShimLayer.IOperationWrapper, ObteLin.ShimLayer.IWrapper, System.IEquatable<ObteLin.ShimLayer.IEventAssignmentOperationWrapper>
    {
        private static readonly System.Type WrappedType = ObteLin.ShimLayer.Common.TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.IEventAssignmentOperation");
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<System.Type, bool> CanWrapCache = new System.Collections.Concurrent.ConcurrentDictionary<System.Type, bool>();
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, bool> AddsAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "Adds");
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>> ChildrenAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Children");
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> EventReferenceAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "EventReference");
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> HandlerValueAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "HandlerValue");
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, bool> IsImplicitAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "IsImplicit");
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, string> LanguageAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, string>>(WrappedType, "Language");
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ParentAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Parent");
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel> SemanticModelAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel>>(WrappedType, "SemanticModel");
        private static readonly System.Action<Microsoft.CodeAnalysis.IOperation, ObteLin.ShimLayer.OperationVisitorWrapper> AcceptAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Action<Microsoft.CodeAnalysis.IOperation, ObteLin.ShimLayer.OperationVisitorWrapper>>(WrappedType, "Accept");
        private readonly Microsoft.CodeAnalysis.IOperation wrappedInstance;
        private IEventAssignmentOperationWrapper(Microsoft.CodeAnalysis.IOperation wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }
        public Microsoft.CodeAnalysis.IOperation WrappedInstance
        {
            get
            {
                return this.wrappedInstance;
            }
        }
        public Microsoft.CodeAnalysis.Optional<object> ConstantValue
        {
            get
            {
                return this.wrappedInstance.ConstantValue;
            }
        }
        public Microsoft.CodeAnalysis.OperationKind Kind
        {
            get
            {
                return this.wrappedInstance.Kind;
            }
        }
        public Microsoft.CodeAnalysis.SyntaxNode Syntax
        {
            get
            {
                return this.wrappedInstance.Syntax;
            }
        }
        public Microsoft.CodeAnalysis.ITypeSymbol Type
        {
            get
            {
                return this.wrappedInstance.Type;
            }
        }
        public bool Adds
        {
            get
            {
                return AddsAccessor.Invoke(this.wrappedInstance);
            }
        }
        [System.Obsolete("This API has performance penalties, please use ChildOperations instead.")]
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation> Children
        {
            get
            {
                return ChildrenAccessor.Invoke(this.wrappedInstance);
            }
        }
        public Microsoft.CodeAnalysis.IOperation EventReference
        {
            get
            {
                return EventReferenceAccessor.Invoke(this.wrappedInstance);
            }
        }
        public Microsoft.CodeAnalysis.IOperation HandlerValue
        {
            get
            {
                return HandlerValueAccessor.Invoke(this.wrappedInstance);
            }
        }
        public bool IsImplicit
        {
            get
            {
                return IsImplicitAccessor.Invoke(this.wrappedInstance);
            }
        }
        public string Language
        {
            get
            {
                return LanguageAccessor.Invoke(this.wrappedInstance);
            }
        }
        public Microsoft.CodeAnalysis.IOperation Parent
        {
            get
            {
                return ParentAccessor.Invoke(this.wrappedInstance);
            }
        }
        public Microsoft.CodeAnalysis.SemanticModel SemanticModel
        {
            get
            {
                return SemanticModelAccessor.Invoke(this.wrappedInstance);
            }
        }
        public void Accept(ObteLin.ShimLayer.OperationVisitorWrapper visitor)
        {
            AcceptAccessor.Invoke(this.wrappedInstance, visitor);
        }
        public static System.Nullable<ObteLin.ShimLayer.IEventAssignmentOperationWrapper> FromOrDefault(Microsoft.CodeAnalysis.IOperation instance)
        {
            if (!IsInstance(instance))
            {
                return null;
            }

            return From(instance);
        }

        public static ObteLin.ShimLayer.IEventAssignmentOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance)
        {
            if (instance == null)
            {
                return default;
            }

            if (IsInstance(instance))
            {
                return new ObteLin.ShimLayer.IEventAssignmentOperationWrapper(instance);
            }

            throw new System.InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.IEventAssignmentOperation'");
        }

        public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance)
        {
            return ObteLin.ShimLayer.Extensions.TypeExtensions.CanWrap(WrappedType, CanWrapCache, instance);
        }

        public override int GetHashCode()
        {
            return this.wrappedInstance?.GetHashCode() ?? 0;
        }

        public override bool Equals(object obj)
        {
            return (obj is ObteLin.ShimLayer.IWrapper wrapper && object.Equals(this.wrappedInstance, wrapper.WrappedInstance)) || object.Equals(this.wrappedInstance, obj);
        }

        public bool Equals(ObteLin.ShimLayer.IEventAssignmentOperationWrapper other)
        {
            return object.Equals(this.wrappedInstance, other.wrappedInstance);
        }

        public static bool operator ==(ObteLin.ShimLayer.IEventAssignmentOperationWrapper left, ObteLin.ShimLayer.IEventAssignmentOperationWrapper right)
        {
            return object.Equals(left.wrappedInstance, right.wrappedInstance);
        }

        public static bool operator !=(ObteLin.ShimLayer.IEventAssignmentOperationWrapper left, ObteLin.ShimLayer.IEventAssignmentOperationWrapper right)
        {
            return !object.Equals(left.wrappedInstance, right.wrappedInstance);
        }

        object ObteLin.ShimLayer.IWrapper.WrappedInstance
        {
            get
            {
                return this.wrappedInstance;
            }
        }
    }
}
