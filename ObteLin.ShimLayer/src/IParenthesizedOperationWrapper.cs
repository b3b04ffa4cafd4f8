/*
 * Gives typed access to an IParenthesizedOperation held as a plain IOperation. WrappedType is
 * resolved from the interface's full name, a delegate is built for each member by name, and each
 * property hands the stored operation to its delegate. Construction runs through From, which
 * accepts null and otherwise requires IsInstance to approve. Equality and hashing depend only on
 * the wrapped reference, and unlike the two assignment wrappers it defines no conversion
 * operators.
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

	public struct IParenthesizedOperationWrapper : IOperationWrapper, IEquatable<IParenthesizedOperationWrapper>
	{
		private readonly IOperation wrappedInstance;
		/// <summary>
		/// Declared before the delegates because static initializers run top to bottom, and every
		/// accessor creation below reads this field.
		/// </summary>
		private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.IParenthesizedOperation");
		/// <summary>
		/// Shared by every copy of this struct and usable from several threads at once; IsInstance
		/// passes it to CanWrap.
		/// </summary>
		private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();
		private static readonly Func<IOperation, IEnumerable<IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<Func<IOperation, IEnumerable<IOperation>>>(WrappedType, "Children");
		private static readonly Func<IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<Func<IOperation, bool>>(WrappedType, "IsImplicit");
		private static readonly Func<IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<Func<IOperation, string>>(WrappedType, "Language");
		/// <summary>
		/// Operand is the member this wrapper adds beyond the common IOperation ones; like the
		/// rest, it is fetched by name through AccessorFactory.
		/// </summary>
		private static readonly Func<IOperation, IOperation> OperandAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "Operand");
		private static readonly Func<IOperation, IOperation> ParentAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "Parent");
		private static readonly Func<IOperation, SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<Func<IOperation, SemanticModel>>(WrappedType, "SemanticModel");
		private static readonly Action<IOperation, OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<Action<IOperation, OperationVisitorWrapper>>(WrappedType, "Accept");

#pragma warning restore
		private IParenthesizedOperationWrapper(IOperation wrappedInstance) =>
			this.wrappedInstance = wrappedInstance;

		public IOperation WrappedInstance =>
			this.wrappedInstance;

		object IWrapper.WrappedInstance =>
			this.wrappedInstance;

		/// <summary>
		/// Zero when nothing is wrapped, otherwise the operation's own hash, which keeps equal
		/// wrappers and the bare operation in step.
		/// </summary>
		public override int GetHashCode() =>
			this.wrappedInstance?.GetHashCode() ?? 0;

		/// <summary>
		/// A wrapper of another IWrapper type, or the raw IOperation, compares equal when it holds,
		/// or is, an equal operation.
		/// </summary>
		public override bool Equals(object obj) =>
			obj is IWrapper wrapper && Equals(this.wrappedInstance, wrapper.WrappedInstance)
			|| Equals(this.wrappedInstance, obj);

		public bool Equals(IParenthesizedOperationWrapper other) =>
			Equals(this.wrappedInstance, other.wrappedInstance);

		public static bool operator ==(IParenthesizedOperationWrapper left, IParenthesizedOperationWrapper right) =>
			Equals(left.wrappedInstance, right.wrappedInstance);

		public static bool operator !=(IParenthesizedOperationWrapper left, IParenthesizedOperationWrapper right) =>
			!Equals(left.wrappedInstance, right.wrappedInstance);

		/// <summary>
		/// Read straight off the IOperation interface, so a default wrapper throws here and in the
		/// next three members.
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

		public string Language =>
			LanguageAccessor(this.wrappedInstance);

		public IOperation Operand =>
			OperandAccessor(this.wrappedInstance);

		public IOperation Parent =>
			ParentAccessor(this.wrappedInstance);

		public SemanticModel SemanticModel =>
			SemanticModelAccessor(this.wrappedInstance);

		public void Accept(OperationVisitorWrapper visitor) =>
			AcceptAccessor(this.wrappedInstance, visitor);

		/// <summary>
		/// An operation that IsInstance rejects yields null rather than an exception.
		/// </summary>
		public static IParenthesizedOperationWrapper? FromOrDefault(IOperation instance) =>
			IsInstance(instance) ? From(instance) : (IParenthesizedOperationWrapper?)null;

		/// <summary>
		/// From(null) gives default(IParenthesizedOperationWrapper); an operation that IsInstance
		/// rejects raises InvalidCastException with its runtime type's full name in the message.
		/// </summary>
		public static IParenthesizedOperationWrapper From(IOperation instance) =>
			instance == null
			? default(IParenthesizedOperationWrapper)
			: IsInstance(instance) ? new IParenthesizedOperationWrapper(instance) : throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.IParenthesizedOperation'");

		public static bool IsInstance(IOperation instance) =>
			WrappedType.CanWrap(CanWrapCache, instance);
	}
}
