// This file is generated - do not edit it!
namespace ObteLin.ShimLayer
{
    [System.Runtime.CompilerServices.CompilerGenerated]
    public struct IConditionalAccessOperationWrapper : ObteLin.ShimLayer.IOperationWrapper, ObteLin.ShimLayer.IWrapper, System.IEquatable<ObteLin.ShimLayer.IConditionalAccessOperationWrapper>
    {
        private static readonly System.Type WrappedType = ObteLin.ShimLayer.Common.TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.IConditionalAccessOperation");
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<System.Type, bool> CanWrapCache = new System.Collections.Concurrent.ConcurrentDictionary<System.Type, bool>();
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>> ChildrenAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Children");
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, bool> IsImplicitAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "IsImplicit");
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, string> LanguageAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, string>>(WrappedType, "Language");
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> OperationAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Operation");
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ParentAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Parent");
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel> SemanticModelAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel>>(WrappedType, "SemanticModel");
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> WhenNotNullAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "WhenNotNull");
        private static readonly System.Action<Microsoft.CodeAnalysis.IOperation, ObteLin.ShimLayer.OperationVisitorWrapper> AcceptAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Action<Microsoft.CodeAnalysis.IOperation, ObteLin.ShimLayer.OperationVisitorWrapper>>(WrappedType, "Accept");
        private readonly Microsoft.CodeAnalysis.IOperation wrappedInstance;
        private IConditionalAccessOperationWrapper(Microsoft.CodeAnalysis.IOperation wrappedInstance)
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
        [System.Obsolete("This API has performance penalties, please use ChildOperations instead.")]
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation> Children
        {
            get
            {
                return ChildrenAccessor.Invoke(this.wrappedInstance);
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
        public Microsoft.CodeAnalysis.IOperation Operation
        {
            get
            {
                return OperationAccessor.Invoke(this.wrappedInstance);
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
        public Microsoft.CodeAnalysis.IOperation WhenNotNull
        {
            get
            {
                return WhenNotNullAccessor.Invoke(this.wrappedInstance);
            }
        }
        public void Accept(ObteLin.ShimLayer.OperationVisitorWrapper visitor)
        {
            AcceptAccessor.Invoke(this.wrappedInstance, visitor);
        }
        public static System.Nullable<ObteLin.ShimLayer.IConditionalAccessOperationWrapper> FromOrDefault(Microsoft.CodeAnalysis.IOperation instance)
        {
            if (!IsInstance(instance))
            {
                return null;
            }

            return From(instance);
        }

        public static ObteLin.ShimLayer.IConditionalAccessOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance)
        {
            if (instance == null)
            {
                return default;
            }

            if (IsInstance(instance))
            {
                return new ObteLin.ShimLayer.IConditionalAccessOperationWrapper(instance);
            }

            throw new System.InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.IConditionalAccessOperation'");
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

        public bool Equals(ObteLin.ShimLayer.IConditionalAccessOperationWrapper other)
        {
            return object.Equals(this.wrappedInstance, other.wrappedInstance);
        }

        public static bool operator ==(ObteLin.ShimLayer.IConditionalAccessOperationWrapper left, ObteLin.ShimLayer.IConditionalAccessOperationWrapper right)
        {
            return object.Equals(left.wrappedInstance, right.wrappedInstance);
        }

        public static bool operator !=(ObteLin.ShimLayer.IConditionalAccessOperationWrapper left, ObteLin.ShimLayer.IConditionalAccessOperationWrapper right)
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
