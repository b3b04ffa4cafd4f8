/*
 * Wraps an operation that IsInstance recognises as an ISimpleAssignmentOperation. Target, Value
 * and IsRef, plus the other IOperation members, are read through delegates built once from the
 * resolved WrappedType and each member's name. Validation happens in From through IsInstance, with
 * null mapped to a default wrapper, and identity comes only from the wrapped operation. A pair of
 * conversions moves between this wrapper and IAssignmentOperationWrapper around the same
 * operation.
 */
#pragma warning disable
namespace ObteLin.ShimLayer
{
	using System;
	using System.Collections.Concurrent;
	using System.Collections.Generic;
	using Microsoft.CodeAnalysis;
	using Microsoft.CodeAnalysis.Operations;
	using ObteLin.ShimLayer.Common;
	using ObteLin.ShimLayer.Extensions;

	public struct ISimpleAssignmentOperationWrapper : IOperationWrapper, IEquatable<ISimpleAssignmentOperationWrapper>
	{
		private readonly IOperation wrappedInstance;
		/// <summary>
		/// Must come before the accessor fields, since static initializers execute in declaration
		/// order and each accessor is created from this type.
		/// </summary>
		private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.ISimpleAssignmentOperation");
		private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();
		private static readonly Func<IOperation, IEnumerable<IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<Func<IOperation, IEnumerable<IOperation>>>(WrappedType, "Children");
		private static readonly Func<IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<Func<IOperation, bool>>(WrappedType, "IsImplicit");
		/// <summary>
		/// IsRef exists here but not on the compound assignment wrapper; it is read by name like
		/// the other members.
		/// </summary>
		private static readonly Func<IOperation, bool> IsRefAccessor = AccessorFactory.CreateProperty<Func<IOperation, bool>>(WrappedType, "IsRef");
		private static readonly Func<IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<Func<IOperation, string>>(WrappedType, "Language");
		private static readonly Func<IOperation, IOperation> ParentAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "Parent");
		private static readonly Func<IOperation, SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<Func<IOperation, SemanticModel>>(WrappedType, "SemanticModel");
		private static readonly Func<IOperation, IOperation> TargetAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "Target");
		private static readonly Func<IOperation, IOperation> ValueAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "Value");
		/// <summary>
		/// Accept is bound as a method, and the visitor supplied later reaches it as the second
		/// argument.
		/// </summary>
		private static readonly Action<IOperation, OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<Action<IOperation, OperationVisitorWrapper>>(WrappedType, "Accept");

#pragma warning restore
		/// <summary>
		/// Only From calls this, after its null and IsInstance checks, and the operation reference
		/// is kept as given.
		/// </summary>
		private ISimpleAssignmentOperationWrapper(IOperation wrappedInstance) =>
			this.wrappedInstance = wrappedInstance;

		public IOperation WrappedInstance =>
			this.wrappedInstance;

		object IWrapper.WrappedInstance =>
			this.wrappedInstance;

		public override int GetHashCode() =>
			this.wrappedInstance?.GetHashCode() ?? 0;

		/// <summary>
		/// The first branch matches another wrapper around an equal operation, and the second lets
		/// a wrapper equal the operation itself. object.Equals makes two default wrappers, both
		/// holding null, equal.
		/// </summary>
		public override bool Equals(object obj) =>
			obj is IWrapper wrapper && Equals(this.wrappedInstance, wrapper.WrappedInstance)
			|| Equals(this.wrappedInstance, obj);

		public bool Equals(ISimpleAssignmentOperationWrapper other) =>
			Equals(this.wrappedInstance, other.wrappedInstance);

		public static bool operator ==(ISimpleAssignmentOperationWrapper left, ISimpleAssignmentOperationWrapper right) =>
			Equals(left.wrappedInstance, right.wrappedInstance);

		public static bool operator !=(ISimpleAssignmentOperationWrapper left, ISimpleAssignmentOperationWrapper right) =>
			!Equals(left.wrappedInstance, right.wrappedInstance);

		/// <summary>
		/// No delegate is used here: ConstantValue, Kind, Syntax and Type are IOperation members
		/// read directly, and they throw on a default wrapper.
		/// </summary>
		public Optional<object> ConstantValue =>
			wrappedInstance.ConstantValue;

		public OperationKind Kind =>
			wrappedInstance.Kind;

		public SyntaxNode Syntax =>
			wrappedInstance.Syntax;

		public ITypeSymbol Type =>
			wrappedInstance.Type;

		[Obsolete("This API has performance penalties, please use ChildOperations instead.")]
		public IEnumerable<IOperation> Children =>
			ChildrenAccessor(this.wrappedInstance);

		public bool IsImplicit =>
			IsImplicitAccessor(this.wrappedInstance);

		public bool IsRef =>
			IsRefAccessor(this.wrappedInstance);

		public string Language =>
			LanguageAccessor(this.wrappedInstance);

		public IOperation Parent =>
			ParentAccessor(this.wrappedInstance);

		public SemanticModel SemanticModel =>
			SemanticModelAccessor(this.wrappedInstance);

		public IOperation Target =>
			TargetAccessor(this.wrappedInstance);

		public IOperation Value =>
			ValueAccessor(this.wrappedInstance);

		public void Accept(OperationVisitorWrapper visitor) =>
			AcceptAccessor(this.wrappedInstance, visitor);

		/// <summary>
		/// A null result means IsInstance said no; otherwise From builds the wrapper.
		/// </summary>
		public static ISimpleAssignmentOperationWrapper? FromOrDefault(IOperation instance) =>
			IsInstance(instance) ? From(instance) : (ISimpleAssignmentOperationWrapper?)null;

		/// <summary>
		/// Null in gives a default wrapper out; a rejected operation throws InvalidCastException
		/// naming its runtime type.
		/// </summary>
		public static ISimpleAssignmentOperationWrapper From(IOperation instance) =>
			instance == null
			? default(ISimpleAssignmentOperationWrapper)
			: IsInstance(instance) ? new ISimpleAssignmentOperationWrapper(instance) : throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.ISimpleAssignmentOperation'");

		public static bool IsInstance(IOperation instance) =>
			WrappedType.CanWrap(CanWrapCache, instance);

		/// <summary>
		/// Converting up hands the same operation to IAssignmentOperationWrapper.From.
		/// </summary>
		public static implicit operator IAssignmentOperationWrapper(ISimpleAssignmentOperationWrapper up) =>
			IAssignmentOperationWrapper.From(up.WrappedInstance);

		/// <summary>
		/// Converting down re-runs From, so it throws when IsInstance rejects the operation held by
		/// the assignment wrapper.
		/// </summary>
		public static explicit operator ISimpleAssignmentOperationWrapper(IAssignmentOperationWrapper down) =>
			From(down.WrappedInstance);
	}
}
