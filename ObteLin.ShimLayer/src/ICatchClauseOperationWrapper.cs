namespace ObteLin.ShimLayer
{
    // Generated code, do not edit!
    #pragma warning disable S4040 // Strings should be normalized to uppercase -- We keep original names from dotnet
    #pragma warning disable S3063 // SingleLine mode is intentionally set

    public struct ICatchClauseOperationWrapper
        : IOperationWrapper, System.IEquatable<ICatchClauseOperationWrapper>
    {
        private static readonly System.Type WrappedType =
            ObteLin.ShimLayer.Common.TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.ICatchClauseOperation");

        private static readonly System.Collections.Concurrent.ConcurrentDictionary<System.Type, bool> CanWrapCache =
            new System.Collections.Concurrent.ConcurrentDictionary<System.Type, bool>();

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>> ChildrenAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.IOperation>>>(WrappedType, "Children");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ExceptionDeclarationOrExpressionAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "ExceptionDeclarationOrExpression");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.ITypeSymbol> ExceptionTypeAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.ITypeSymbol>>(WrappedType, "ExceptionType");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> FilterAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Filter");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, IBlockOperationWrapper> HandlerAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, IBlockOperationWrapper>>(WrappedType, "Handler");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, bool> IsImplicitAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, bool>>(WrappedType, "IsImplicit");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, string> LanguageAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, string>>(WrappedType, "Language");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.ILocalSymbol>> LocalsAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.ILocalSymbol>>>(WrappedType, "Locals");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation> ParentAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.IOperation>>(WrappedType, "Parent");

        private static readonly System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel> SemanticModelAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateProperty<System.Func<Microsoft.CodeAnalysis.IOperation, Microsoft.CodeAnalysis.SemanticModel>>(WrappedType, "SemanticModel");

        private static readonly System.Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper> AcceptAccessor =
            ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Action<Microsoft.CodeAnalysis.IOperation, OperationVisitorWrapper>>(WrappedType, "Accept");

        private readonly Microsoft.CodeAnalysis.IOperation wrappedInstance;

        private ICatchClauseOperationWrapper(Microsoft.CodeAnalysis.IOperation wrappedInstance)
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

        public bool Equals(ICatchClauseOperationWrapper other) =>
            object.Equals(this.wrappedInstance, other.wrappedInstance);

        public static bool operator ==(ICatchClauseOperationWrapper left, ICatchClauseOperationWrapper right) =>
            object.Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(ICatchClauseOperationWrapper left, ICatchClauseOperationWrapper right) =>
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
            ICatchClauseOperationWrapper.ChildrenAccessor(this.wrappedInstance);

        public Microsoft.CodeAnalysis.IOperation ExceptionDeclarationOrExpression =>
            ICatchClauseOperationWrapper.ExceptionDeclarationOrExpressionAccessor(this.wrappedInstance);

        public Microsoft.CodeAnalysis.ITypeSymbol ExceptionType =>
            ICatchClauseOperationWrapper.ExceptionTypeAccessor(this.wrappedInstance);

        public Microsoft.CodeAnalysis.IOperation Filter =>
            ICatchClauseOperationWrapper.FilterAccessor(this.wrappedInstance);

        public IBlockOperationWrapper Handler =>
            ICatchClauseOperationWrapper.HandlerAccessor(this.wrappedInstance);

        public bool IsImplicit =>
            ICatchClauseOperationWrapper.IsImplicitAccessor(this.wrappedInstance);

        public string Language =>
            ICatchClauseOperationWrapper.LanguageAccessor(this.wrappedInstance);

        public System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.ILocalSymbol> Locals =>
            ICatchClauseOperationWrapper.LocalsAccessor(this.wrappedInstance);

        public Microsoft.CodeAnalysis.IOperation Parent =>
            ICatchClauseOperationWrapper.ParentAccessor(this.wrappedInstance);

        public Microsoft.CodeAnalysis.SemanticModel SemanticModel =>
            ICatchClauseOperationWrapper.SemanticModelAccessor(this.wrappedInstance);

        public void Accept(OperationVisitorWrapper visitor) =>
            ICatchClauseOperationWrapper.AcceptAccessor(this.wrappedInstance, visitor);

        public static ICatchClauseOperationWrapper? FromOrDefault(Microsoft.CodeAnalysis.IOperation instance) =>
            ICatchClauseOperationWrapper.IsInstance(instance)
                ? ICatchClauseOperationWrapper.From(instance)
                : default(ICatchClauseOperationWrapper?);

        public static ICatchClauseOperationWrapper From(Microsoft.CodeAnalysis.IOperation instance)
        {
            if (instance == null)
            {
                return default(ICatchClauseOperationWrapper);
            }

            if (ICatchClauseOperationWrapper.IsInstance(instance))
            {
                return new ICatchClauseOperationWrapper(instance);
            }

            throw new System.InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.ICatchClauseOperation'");
        }

        public static bool IsInstance(Microsoft.CodeAnalysis.IOperation instance) =>
            ObteLin.ShimLayer.Extensions.TypeExtensions.CanWrap(ICatchClauseOperationWrapper.WrappedType, ICatchClauseOperationWrapper.CanWrapCache, instance);
    }
}
