/*
 * Wraps a Roslyn IOperation that references a parameter, giving typed access to the parameter
 * symbol along with the common operation members. IOperation members are read directly. The
 * Parameter, Parent, Language and similar members are read through delegates that AccessorFactory
 * creates once, by name, against an interface type resolved through TypeRegister. From and
 * FromOrDefault gate creation on IsInstance, and equality compares the held operation.
 */
namespace ObteLin.ShimLayer
{
    public struct IParameterReferenceOperationWrapper : ObteLin.ShimLayer.IOperationWrapper, ObteLin.ShimLayer.IWrapper, System.IEquatable<ObteLin.ShimLayer.IParameterReferenceOperationWrapper>
    {
        /// <summary>
        /// This holds the operation passed to From. It is null only for a default wrapper.
        /// </summary>
        private readonly Microsoft.CodeAnalysis.IOperation wrappedInstance;
        
        /// <summary>
        /// The constructor is only called from From, after IsInstance has accepted the operation.
        /// </summary>
        private IParameterReferenceOperationWrapper(Microsoft.CodeAnalysis.IOperation wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }
        public Microsoft.CodeAnalysis.IOperation WrappedInstance => this.wrappedInstance;
        object ObteLin.ShimLayer.IWrapper.WrappedInstance => this.wrappedInstance;
        /// <summary>
        /// The hash is based on the held operation so that it agrees with every Equals overload
        /// here.
        /// </summary>
        public override int GetHashCode() =>
            this.wrappedInstance?.GetHashCode() ?? 0;
        /// <summary>
        /// A wrapper equals any IWrapper around the same operation, and also that operation
        /// unwrapped. Example: a wrapper of P compared with P returns true.
        /// </summary>
        public override bool Equals(object obj) =>
            obj is ObteLin.ShimLayer.IWrapper wrapper && Equals(this.wrappedInstance, wrapper.WrappedInstance) || Equals(this.wrappedInstance, obj);
        public bool Equals(ObteLin.ShimLayer.IParameterReferenceOperationWrapper other) =>
            Equals(this.wrappedInstance, other.wrappedInstance);
        /// <summary>
        /// Both operators compare the wrapped operations with object.Equals, so two default
        /// wrappers are equal.
        /// </summary>
        public static bool operator ==(ObteLin.ShimLayer.IParameterReferenceOperationWrapper left, ObteLin.ShimLayer.IParameterReferenceOperationWrapper right) =>
            Equals(left.wrappedInstance, right.wrappedInstance);
        public static bool operator !=(ObteLin.ShimLayer.IParameterReferenceOperationWrapper left, ObteLin.ShimLayer.IParameterReferenceOperationWrapper right) =>
            !Equals(left.wrappedInstance, right.wrappedInstance);
        
        /// <summary>
        /// These are read directly from IOperation, so a default wrapper throws
        /// NullReferenceException on them.
        /// </summary>
        public Microsoft.CodeAnalysis.Optional<object> ConstantValue => this.wrappedInstance.ConstantValue;
        public Microsoft.CodeAnalysis.OperationKind Kind => this.wrappedInstance.Kind;
        public Microsoft.CodeAnalysis.SyntaxNode Syntax => this.wrappedInstance.Syntax;
        public Microsoft.CodeAnalysis.ITypeSymbol Type => this.wrappedInstance.Type;
        /// <summary>
        /// With false, reading Children compiles with a warning rather than failing.
        /// </summary>
        [System.Obsolete("This API has performance penalties, please use ChildOperations instead.", false)]
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation> Children => ChildrenAccessor(this.wrappedInstance);
        public bool IsImplicit => IsImplicitAccessor(this.wrappedInstance);
        public string Language => LanguageAccessor(this.wrappedInstance);
        /// <summary>
        /// The parameter symbol is returned as a plain IParameterSymbol through the accessor built
        /// for this property name.
        /// </summary>
        public Microsoft.CodeAnalysis.IParameterSymbol Parameter => ParameterAccessor(this.wrappedInstance);
        public Microsoft.CodeAnalysis.IOperation Parent => ParentAccessor(this.wrappedInstance);
        public Microsoft.CodeAnalysis.SemanticModel SemanticModel => SemanticModelAccessor(this.wrappedInstance);
        /// <summary>
        /// The call is forwarded to the operation's Accept through a delegate created with
        /// CreateMethod.
        /// </summary>
        public void Accept(ObteLin.ShimLayer.OperationVisitorWrapper visitor) =>
            AcceptAccessor(this.wrappedInstance, visitor);
        /// <summary>
        /// When the operation is rejected, this returns null and never throws.
        /// </summary>
        public static System.Nullable<ObteLin.ShimLayer.IParameterReferenceOperationWrapper> FromOrDefault(Microsoft.CodeAnalysis.IOperation instance) =>
            IsInstance(instance) ? From(instance) : default(System.Nullable<ObteLin.ShimLayer.IParameterReferenceOperationWrapper>);
        /// <summary>
        /// Null maps to a default wrapper. A non-null operation of another kind raises
        /// InvalidCastException naming both types.
        /// </summary>
        public static ObteLin.ShimLayer.IParameterReferenceOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance) =>
            instance is null
                ? default(ObteLin.ShimLayer.IParameterReferenceOperationWrapper)
                : IsInstance(instance)
                    ? new IParameterReferenceOperationWrapper(instance)
                    : throw new System.InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.IParameterReferenceOperation'");
        /// <summary>
        /// The answer comes from CanWrap, given this struct's target type and its type-keyed cache.
        /// </summary>
        public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance) =>
            ObteLin.ShimLayer.Extensions.TypeExtensions.CanWrap(WrappedType, CanWrapCache, instance);
        /// <summary>
        /// Every accessor below is built from this value, so it must keep its place above them in
        /// static initialization order.
        /// </summary>
        private static readonly System.Type WrappedType =
            Common.TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.IParameterReferenceOperation");
        /// <summary>
        /// Each wrapper struct keeps its own cache of results, keyed by System.Type.
        /// </summary>
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<System.Type, bool> CanWrapCache =
            new System.Collections.Concurrent.ConcurrentDictionary<System.Type, bool>();
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>> ChildrenAccessor =
            Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Children");
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, bool> IsImplicitAccessor =
            Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "IsImplicit");
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, string> LanguageAccessor =
            Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, string>>(WrappedType, "Language");
        /// <summary>
        /// The delegate is built once per type and shared by all instances.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IParameterSymbol> ParameterAccessor =
            Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IParameterSymbol>>(WrappedType, "Parameter");
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ParentAccessor =
            Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Parent");
        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel> SemanticModelAccessor =
            Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel>>(WrappedType, "SemanticModel");
        /// <summary>
        /// Accept is bound as a method that receives the operation and the visitor wrapper.
        /// </summary>
        private static readonly System.Action<Microsoft.CodeAnalysis.IOperation, ObteLin.ShimLayer.OperationVisitorWrapper> AcceptAccessor =
            Common.AccessorFactory.CreateMethod<System.Action<Microsoft.CodeAnalysis.IOperation, ObteLin.ShimLayer.OperationVisitorWrapper>>(WrappedType, "Accept");
    }
}
