namespace ObteLin.ShimLayer
{
    // Generated code, do not edit!
    #pragma warning disable S4040 // Strings should be normalized to uppercase -- We keep original names from dotnet
    #pragma warning disable S3063 // SingleLine mode is intentionally set

    public struct IArgumentOperationWrapper
        : IOperationWrapper, System.IEquatable<IArgumentOperationWrapper>
    {
        private static readonly System.Type WrappedType =
            ObteLin.ShimLayer.Common.TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.IArgumentOperation");

        private static readonly System.Collections.Concurrent.ConcurrentDictionary<System.Type, bool> CanWrapCache =
            new System.Collections.Concurrent.ConcurrentDictionary<System.Type, bool>();

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, ArgumentKind> ArgumentKindAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, ArgumentKind>>(WrappedType, "ArgumentKind");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>> ChildrenAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Children");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, CommonConversionWrapper> InConversionAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, CommonConversionWrapper>>(WrappedType, "InConversion");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, bool> IsImplicitAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "IsImplicit");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, string> LanguageAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, string>>(WrappedType, "Language");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, CommonConversionWrapper> OutConversionAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, CommonConversionWrapper>>(WrappedType, "OutConversion");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IParameterSymbol> ParameterAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IParameterSymbol>>(WrappedType, "Parameter");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ParentAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Parent");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel> SemanticModelAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel>>(WrappedType, "SemanticModel");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ValueAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Value");

        private static readonly System.Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper> AcceptAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper>>(WrappedType, "Accept");

        private readonly Microsoft.CodeAnalysis.IOperation wrappedInstance;

        private IArgumentOperationWrapper(Microsoft.CodeAnalysis.IOperation wrappedInstance)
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

        public bool Equals(IArgumentOperationWrapper other) =>
            object.Equals(this.wrappedInstance, other.wrappedInstance);

        public static bool operator ==(IArgumentOperationWrapper left, IArgumentOperationWrapper right) =>
            object.Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(IArgumentOperationWrapper left, IArgumentOperationWrapper right) =>
            !object.Equals(left.wrappedInstance, right.wrappedInstance);

        public Microsoft.CodeAnalysis.Optional<object> ConstantValue =>
            this.wrappedInstance.ConstantValue;

        public Microsoft.CodeAnalysis.OperationKind Kind =>
            this.wrappedInstance.Kind;

        public Microsoft.CodeAnalysis.SyntaxNode Syntax =>
            this.wrappedInstance.Syntax;

        public Microsoft.CodeAnalysis.ITypeSymbol Type =>
            this.wrappedInstance.Type;


        public ArgumentKind ArgumentKind =>
            IArgumentOperationWrapper.ArgumentKindAccessor(this.wrappedInstance);

        [System.Obsolete("This API has performance penalties, please use ChildOperations instead.", false)]
        public System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation> Children =>
            IArgumentOperationWrapper.ChildrenAccessor(this.wrappedInstance);

        public CommonConversionWrapper InConversion =>
            IArgumentOperationWrapper.InConversionAccessor(this.wrappedInstance);

        public bool IsImplicit =>
            IArgumentOperationWrapper.IsImplicitAccessor(this.wrappedInstance);

        public string Language =>
            IArgumentOperationWrapper.LanguageAccessor(this.wrappedInstance);

        public CommonConversionWrapper OutConversion =>
            IArgumentOperationWrapper.OutConversionAccessor(this.wrappedInstance);

        public Microsoft.CodeAnalysis.IParameterSymbol Parameter =>
            IArgumentOperationWrapper.ParameterAccessor(this.wrappedInstance);

        public Microsoft.CodeAnalysis.IOperation Parent =>
            IArgumentOperationWrapper.ParentAccessor(this.wrappedInstance);

        public Microsoft.CodeAnalysis.SemanticModel SemanticModel =>
            IArgumentOperationWrapper.SemanticModelAccessor(this.wrappedInstance);

        public Microsoft.CodeAnalysis.IOperation Value =>
            IArgumentOperationWrapper.ValueAccessor(this.wrappedInstance);

        public void Accept(OperationVisitorWrapper visitor) =>
            IArgumentOperationWrapper.AcceptAccessor(this.wrappedInstance, visitor);

        public static IArgumentOperationWrapper? FromOrDefault(Microsoft.CodeAnalysis.IOperation instance) =>
            IArgumentOperationWrapper.IsInstance(instance)
                ? IArgumentOperationWrapper.From(instance)
                : default(IArgumentOperationWrapper?);

        public static IArgumentOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance)
        {
            if (instance == null)
            {
                return default(IArgumentOperationWrapper);
            }

            if (IArgumentOperationWrapper.IsInstance(instance))
            {
                return new IArgumentOperationWrapper(instance);
            }

            throw new System.InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.IArgumentOperation'");
        }

        public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance) =>
            ObteLin.ShimLayer.Extensions.TypeExtensions.CanWrap(IArgumentOperationWrapper.WrappedType, IArgumentOperationWrapper.CanWrapCache, instance);
    }
}
