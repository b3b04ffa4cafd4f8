/*
 * Gives typed access to an IOperation as the IVariableDeclarationGroupOperation interface, found
 * by name, inside a readonly struct holding that one operation. The interface type and a delegate
 * for each of Children, Declarations, IsImplicit, Language, Parent, SemanticModel and Accept are
 * set up once in static fields. Properties pass the stored operation to those delegates, except
 * the four that IOperation declares, which are read directly. From and FromOrDefault are the only
 * ways to create a non-default wrapper.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.Operations;
using ObteLin.ShimLayer.Common;
using ObteLin.ShimLayer.Extensions;

namespace ObteLin.ShimLayer
{
    public readonly struct IVariableDeclarationGroupOperationWrapper : IOperationWrapper, IWrapper, IEquatable<IVariableDeclarationGroupOperationWrapper>
    {
        /// <summary>
        /// The accessor fields below all use this value while initializing, and static initializers
        /// run in source order, so it has to stay first.
        /// </summary>
        private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.IVariableDeclarationGroupOperation", null);
        /// <summary>
        /// A concurrent map from Type to bool, shared by all wrappers of this kind and handed to
        /// CanWrap each time IsInstance runs.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();
        private static readonly Func<IOperation, IEnumerable<IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<Func<IOperation, IEnumerable<IOperation>>>(WrappedType, "Children");
        /// <summary>
        /// Declared to return an array of IVariableDeclarationOperationWrapper, so callers receive
        /// each declaration already wrapped.
        /// </summary>
        private static readonly Func<IOperation, ImmutableArray<IVariableDeclarationOperationWrapper>> DeclarationsAccessor = AccessorFactory.CreateProperty<Func<IOperation, ImmutableArray<IVariableDeclarationOperationWrapper>>>(WrappedType, "Declarations");
        private static readonly Func<IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<Func<IOperation, bool>>(WrappedType, "IsImplicit");
        private static readonly Func<IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<Func<IOperation, string>>(WrappedType, "Language");
        private static readonly Func<IOperation, IOperation> ParentAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "Parent");
        private static readonly Func<IOperation, SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<Func<IOperation, SemanticModel>>(WrappedType, "SemanticModel");
        private static readonly Action<IOperation, OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<Action<IOperation, OperationVisitorWrapper>>(WrappedType, "Accept", Array.Empty<Type>());

        /// <summary>
        /// The only state. A default wrapper leaves it null, and From returns such a wrapper for
        /// null input.
        /// </summary>
        private readonly IOperation wrappedInstance;

        private IVariableDeclarationGroupOperationWrapper(IOperation wrappedInstance)
        {
            this.wrappedInstance = wrappedInstance;
        }

        public IOperation WrappedInstance => wrappedInstance;

        object IWrapper.WrappedInstance => wrappedInstance;

        /// <summary>
        /// Reads the IOperation interface member directly, like Kind, Syntax and Type below, so a
        /// default wrapper throws NullReferenceException here.
        /// </summary>
        public Optional<object> ConstantValue => wrappedInstance.ConstantValue;

        public OperationKind Kind => wrappedInstance.Kind;

        public SyntaxNode Syntax => wrappedInstance.Syntax;

        public ITypeSymbol Type => wrappedInstance.Type;

        [Obsolete("This API has performance penalties, please use ChildOperations instead.", false)]
        public IEnumerable<IOperation> Children => ChildrenAccessor(wrappedInstance);

        public ImmutableArray<IVariableDeclarationOperationWrapper> Declarations => DeclarationsAccessor(wrappedInstance);

        public bool IsImplicit => IsImplicitAccessor(wrappedInstance);

        public string Language => LanguageAccessor(wrappedInstance);

        public IOperation Parent => ParentAccessor(wrappedInstance);

        public SemanticModel SemanticModel => SemanticModelAccessor(wrappedInstance);

        public static bool operator ==(IVariableDeclarationGroupOperationWrapper left, IVariableDeclarationGroupOperationWrapper right) =>
            object.Equals(left.wrappedInstance, right.wrappedInstance);

        public static bool operator !=(IVariableDeclarationGroupOperationWrapper left, IVariableDeclarationGroupOperationWrapper right) =>
            !object.Equals(left.wrappedInstance, right.wrappedInstance);

        /// <summary>
        /// Gives a null Nullable when IsInstance says no; otherwise it defers to From, which then
        /// cannot throw for type mismatch.
        /// </summary>
        public static IVariableDeclarationGroupOperationWrapper? FromOrDefault(IOperation instance) =>
            IsInstance(instance) ? From(instance) : (IVariableDeclarationGroupOperationWrapper?)null;

        /// <summary>
        /// Checks null before IsInstance, so null input returns default, and only a non-null,
        /// non-matching operation leads to InvalidCastException.
        /// </summary>
        public static IVariableDeclarationGroupOperationWrapper From(IOperation instance)
        {
            if (instance == null)
            {
                return default;
            }
            if (IsInstance(instance))
            {
                return new IVariableDeclarationGroupOperationWrapper(instance);
            }
            throw new InvalidCastException("Cannot cast '" + instance.GetType().FullName + "' to 'Microsoft.CodeAnalysis.Operations.IVariableDeclarationGroupOperation'");
        }

        public static bool IsInstance(IOperation instance) =>
            TypeExtensions.CanWrap(WrappedType, CanWrapCache, instance);

        /// <summary>
        /// Hands the stored operation and the visitor to the delegate created for the member named
        /// Accept.
        /// </summary>
        public void Accept(OperationVisitorWrapper visitor) =>
            AcceptAccessor(wrappedInstance, visitor);

        public override int GetHashCode() =>
            wrappedInstance?.GetHashCode() ?? 0;

        /// <summary>
        /// Equal to any IWrapper holding an equal operation, whatever its wrapper type, or to the
        /// bare operation. GetHashCode hashes that same operation, so equal values hash alike.
        /// </summary>
        public override bool Equals(object obj) =>
            (obj is IWrapper wrapper && object.Equals(wrappedInstance, wrapper.WrappedInstance)) || object.Equals(wrappedInstance, obj);

        public bool Equals(IVariableDeclarationGroupOperationWrapper other) =>
            object.Equals(wrappedInstance, other.wrappedInstance);
    }
}
