/*
 * Exposes Roslyn's OperationExtensions static helpers as extension methods, reaching them through
 * delegates rather than direct calls. The helper type is looked up by name once. During type
 * initialization, each helper method, and each overload separately, is bound to its own delegate
 * field. Every public method forwards its arguments to the matching delegate and returns its
 * result. Overloads that differ only in their wrapper parameter type each get their own field,
 * because the delegate type is the only thing telling the factory which overload to bind.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Reflection;
using Microsoft.CodeAnalysis;
using ObteLin.ShimLayer;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{
    public static class OperationExtensionsEx
    {
        /// <summary>
        /// Every accessor field below is built from this one, so it must stay first, since static
        /// field initializers run in textual order.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.OperationExtensions", default(Assembly));

        /// <summary>
        /// If building this or any other accessor throws, the type initializer fails. Every member
        /// of this class then throws TypeInitializationException, not just the one whose helper
        /// could not be bound.
        /// </summary>
        private static readonly Func<IOperation, IEnumerable<IOperation>> DescendantsAccessor = AccessorFactory.CreateStaticMethod<Func<IOperation, IEnumerable<IOperation>>>(WrappedType, "Descendants");

        private static readonly Func<IOperation, IEnumerable<IOperation>> DescendantsAndSelfAccessor = AccessorFactory.CreateStaticMethod<Func<IOperation, IEnumerable<IOperation>>>(WrappedType, "DescendantsAndSelf");

        /// <summary>
        /// The three GetArgumentName fields share one method name and differ only in the first
        /// parameter type of their delegate, which is what selects the bound overload.
        /// GetArgumentRefKind and GetDeclaredVariables follow the same pattern.
        /// </summary>
        private static readonly Func<IDynamicIndexerAccessOperationWrapper, int, string> GetArgumentNameAccessor = AccessorFactory.CreateStaticMethod<Func<IDynamicIndexerAccessOperationWrapper, int, string>>(WrappedType, "GetArgumentName");

        private static readonly Func<IDynamicInvocationOperationWrapper, int, string> GetArgumentNameAccessor_Overload2 = AccessorFactory.CreateStaticMethod<Func<IDynamicInvocationOperationWrapper, int, string>>(WrappedType, "GetArgumentName");

        private static readonly Func<IDynamicObjectCreationOperationWrapper, int, string> GetArgumentNameAccessor_Overload3 = AccessorFactory.CreateStaticMethod<Func<IDynamicObjectCreationOperationWrapper, int, string>>(WrappedType, "GetArgumentName");

        /// <summary>
        /// The nullable RefKind return lets the helper's result, including null, pass through
        /// unchanged.
        /// </summary>
        private static readonly Func<IDynamicIndexerAccessOperationWrapper, int, RefKind?> GetArgumentRefKindAccessor = AccessorFactory.CreateStaticMethod<Func<IDynamicIndexerAccessOperationWrapper, int, RefKind?>>(WrappedType, "GetArgumentRefKind");

        private static readonly Func<IDynamicInvocationOperationWrapper, int, RefKind?> GetArgumentRefKindAccessor_Overload2 = AccessorFactory.CreateStaticMethod<Func<IDynamicInvocationOperationWrapper, int, RefKind?>>(WrappedType, "GetArgumentRefKind");

        private static readonly Func<IDynamicObjectCreationOperationWrapper, int, RefKind?> GetArgumentRefKindAccessor_Overload3 = AccessorFactory.CreateStaticMethod<Func<IDynamicObjectCreationOperationWrapper, int, RefKind?>>(WrappedType, "GetArgumentRefKind");

        private static readonly Func<IBranchOperationWrapper, IOperation> GetCorrespondingOperationAccessor = AccessorFactory.CreateStaticMethod<Func<IBranchOperationWrapper, IOperation>>(WrappedType, "GetCorrespondingOperation");

        private static readonly Func<IVariableDeclarationGroupOperationWrapper, ImmutableArray<ILocalSymbol>> GetDeclaredVariablesAccessor = AccessorFactory.CreateStaticMethod<Func<IVariableDeclarationGroupOperationWrapper, ImmutableArray<ILocalSymbol>>>(WrappedType, "GetDeclaredVariables");

        private static readonly Func<IVariableDeclarationOperationWrapper, ImmutableArray<ILocalSymbol>> GetDeclaredVariablesAccessor_Overload2 = AccessorFactory.CreateStaticMethod<Func<IVariableDeclarationOperationWrapper, ImmutableArray<ILocalSymbol>>>(WrappedType, "GetDeclaredVariables");

        private static readonly Func<IFunctionPointerInvocationOperationWrapper, IMethodSymbol> GetFunctionPointerSignatureAccessor = AccessorFactory.CreateStaticMethod<Func<IFunctionPointerInvocationOperationWrapper, IMethodSymbol>>(WrappedType, "GetFunctionPointerSignature");

        private static readonly Func<IVariableDeclaratorOperationWrapper, IVariableInitializerOperationWrapper> GetVariableInitializerAccessor = AccessorFactory.CreateStaticMethod<Func<IVariableDeclaratorOperationWrapper, IVariableInitializerOperationWrapper>>(WrappedType, "GetVariableInitializer");

        /// <summary>
        /// Returns whatever sequence the bound helper returns. No argument check or copying happens
        /// here.
        /// </summary>
        public static IEnumerable<IOperation> Descendants(this IOperation operation) => DescendantsAccessor(operation);

        public static IEnumerable<IOperation> DescendantsAndSelf(this IOperation operation) => DescendantsAndSelfAccessor(operation);

        /// <summary>
        /// The index is passed through unchecked, so any range it must fall in is enforced, if at
        /// all, by the bound helper.
        /// </summary>
        public static string GetArgumentName(this IDynamicIndexerAccessOperationWrapper dynamicOperation, int index) => GetArgumentNameAccessor(dynamicOperation, index);

        public static string GetArgumentName(this IDynamicInvocationOperationWrapper dynamicOperation, int index) => GetArgumentNameAccessor_Overload2(dynamicOperation, index);

        public static string GetArgumentName(this IDynamicObjectCreationOperationWrapper dynamicOperation, int index) => GetArgumentNameAccessor_Overload3(dynamicOperation, index);

        public static RefKind? GetArgumentRefKind(this IDynamicIndexerAccessOperationWrapper dynamicOperation, int index) => GetArgumentRefKindAccessor(dynamicOperation, index);

        public static RefKind? GetArgumentRefKind(this IDynamicInvocationOperationWrapper dynamicOperation, int index) => GetArgumentRefKindAccessor_Overload2(dynamicOperation, index);

        public static RefKind? GetArgumentRefKind(this IDynamicObjectCreationOperationWrapper dynamicOperation, int index) => GetArgumentRefKindAccessor_Overload3(dynamicOperation, index);

        public static IOperation GetCorrespondingOperation(this IBranchOperationWrapper operation) => GetCorrespondingOperationAccessor(operation);

        /// <summary>
        /// A declaration group and a single declaration each route to their own accessor field,
        /// though both return the same ImmutableArray of locals.
        /// </summary>
        public static ImmutableArray<ILocalSymbol> GetDeclaredVariables(this IVariableDeclarationGroupOperationWrapper declarationGroup) => GetDeclaredVariablesAccessor(declarationGroup);

        public static ImmutableArray<ILocalSymbol> GetDeclaredVariables(this IVariableDeclarationOperationWrapper declaration) => GetDeclaredVariablesAccessor_Overload2(declaration);

        public static IMethodSymbol GetFunctionPointerSignature(this IFunctionPointerInvocationOperationWrapper functionPointer) => GetFunctionPointerSignatureAccessor(functionPointer);

        /// <summary>
        /// This delegate both takes and returns wrapper types, so the result reaches the caller
        /// already typed as IVariableInitializerOperationWrapper.
        /// </summary>
        public static IVariableInitializerOperationWrapper GetVariableInitializer(this IVariableDeclaratorOperationWrapper declarationOperation) => GetVariableInitializerAccessor(declarationOperation);
    }
}
