namespace ObteLin.ShimLayer
{
    // Generated code, do not edit!
    #pragma warning disable S4040 // Strings should be normalized to uppercase -- We keep original names from dotnet
    #pragma warning disable S3063 // SingleLine mode is intentionally set

    public struct IVariableDeclarationOperationWrapper
        : IOperationWrapper, System.IEquatable<IVariableDeclarationOperationWrapper>
    {
        private static readonly System.Type WrappedType =
            ObteLin.ShimLayer.Common.TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.IVariableDeclarationOperation");

        private static readonly System.Collections.Concurrent.ConcurrentDictionary<System.Type, bool> CanWrapCache =
            new System.Collections.Concurrent.ConcurrentDictionary<System.Type, bool>();

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>> ChildrenAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Children");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Immutable.ImmutableArray<IVariableDeclaratorOperationWrapper>> DeclaratorsAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Immutable.ImmutableArray<IVariableDeclaratorOperationWrapper>>>(WrappedType, "Declarators");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.IOperation>> IgnoredDimensionsAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "IgnoredDimensions");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, IVariableInitializerOperationWrapper> InitializerAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, IVariableInitializerOperationWrapper>>(WrappedType, "Initializer");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, bool> IsImplicitAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "IsImplicit");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, string> LanguageAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, string>>(WrappedType, "Language");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ParentAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Parent");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel> SemanticModelAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel>>(WrappedType, "SemanticModel");

        private static readonly System.Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper> AcceptAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper>>(WrappedType, "Accept");

        private readonly Microsoft.CodeAnalysis.IOperation wrappedInstance;

        private IVariableDeclarationOperationWrapper(Microsoft.CodeAnalysis.IOperation wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        public Microsoft.CodeAnalysis.IOperation WrappedInstance =>
            this.wrappedInstance;

        object IWrapper.WrappedInstance =>
            this.wrappedInstance;

        public override int GetHashCode() =>
            this.wrappedInstance?.GetHashCode() ?? 0;

        public override bool Equals(object obj) =>
            obj is IWrapper wrapper && object.Equals(this.wrappedInstance, wrapper.WrappedInstance) ||
            object.Equals(this.wrappedInstance, obj);

        public bool Equals(IVariableDeclarationOperationWrapper other) =>
            object.Equals(this.wrappedInstance, other.wrappedInstance);

        public static bool operator ==(IVariableDeclarationOperationWrapper left, IVariableDeclarationOperationWrapper right) =>
            object.Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(IVariableDeclarationOperationWrapper left, IVariableDeclarationOperationWrapper right) =>
            !object.Equals(left.wrappedInstance, right.wrappedInstance);

        public Microsoft.CodeAnalysis.Optional<object> ConstantValue =>
            this.wrappedInstance.ConstantValue;

        public Microsoft.CodeAnalysis.OperationKind Kind =>
            this.wrappedInstance.Kind;

        public Microsoft.CodeAnalysis.SyntaxNode Syntax =>
            this.wrappedInstance.Syntax;

        public Microsoft.CodeAnalysis.ITypeSymbol Type =>
            this.wrappedInstance.Type;


        [System.Obsolete("This API has performance penalties, please use ChildOperations instead.", false)]
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation> Children =>
            IVariableDeclarationOperationWrapper.ChildrenAccessor(this.wrappedInstance);

        public System.Collections.Immutable.ImmutableArray<IVariableDeclaratorOperationWrapper> Declarators =>
            IVariableDeclarationOperationWrapper.DeclaratorsAccessor(this.wrappedInstance);

        public System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.IOperation> IgnoredDimensions =>
            IVariableDeclarationOperationWrapper.IgnoredDimensionsAccessor(this.wrappedInstance);

        public IVariableInitializerOperationWrapper Initializer =>
            IVariableDeclarationOperationWrapper.InitializerAccessor(this.wrappedInstance);

        public bool IsImplicit =>
            IVariableDeclarationOperationWrapper.IsImplicitAccessor(this.wrappedInstance);

        public string Language =>
            IVariableDeclarationOperationWrapper.LanguageAccessor(this.wrappedInstance);

        public Microsoft.CodeAnalysis.IOperation Parent =>
            IVariableDeclarationOperationWrapper.ParentAccessor(this.wrappedInstance);

        public Microsoft.CodeAnalysis.SemanticModel SemanticModel =>
            IVariableDeclarationOperationWrapper.SemanticModelAccessor(this.wrappedInstance);

        public void Accept(OperationVisitorWrapper visitor) =>
            IVariableDeclarationOperationWrapper.AcceptAccessor(this.wrappedInstance, visitor);

        public static IVariableDeclarationOperationWrapper? FromOrDefault(Microsoft.CodeAnalysis.IOperation instance) =>
            IVariableDeclarationOperationWrapper.IsInstance(instance)
                ? IVariableDeclarationOperationWrapper.From(instance)
                : default(IVariableDeclarationOperationWrapper?);

        public static IVariableDeclarationOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance)
        {
            if (instance == null)
            {
                return default(IVariableDeclarationOperationWrapper);
            }

            if (IVariableDeclarationOperationWrapper.IsInstance(instance))
            {
                return new IVariableDeclarationOperationWrapper(instance);
            }

            throw new System.InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.IVariableDeclarationOperation'");
        }

        public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance) =>
            ObteLin.ShimLayer.Extensions.TypeExtensions.CanWrap(IVariableDeclarationOperationWrapper.WrappedType, IVariableDeclarationOperationWrapper.CanWrapCache, instance);
    }
}
