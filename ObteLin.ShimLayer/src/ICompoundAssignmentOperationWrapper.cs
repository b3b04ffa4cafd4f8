/*
 * Wraps a Roslyn IOperation that IsInstance accepts as an ICompoundAssignmentOperation, and
 * exposes its members either directly through the IOperation interface or through delegates built
 * by member name. The static initializers resolve WrappedType from the interface's full name
 * first, then build one delegate per member against it, and each property passes the stored
 * operation to its delegate. Outside code gets a non-default wrapper only through From,
 * FromOrDefault or the explicit conversion, all of which check the operation with IsInstance.
 * Equality and hashing depend only on the wrapped reference, and conversions link this wrapper to
 * IAssignmentOperationWrapper around the same operation.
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

	public struct ICompoundAssignmentOperationWrapper : IOperationWrapper, IEquatable<ICompoundAssignmentOperationWrapper>
	{
		private readonly IOperation wrappedInstance;
		/// <summary>
		/// WrappedType must stay declared above the accessor fields, because C# runs static field
		/// initializers in textual order; each AccessorFactory call below reads it, and moving it
		/// lower would hand them null.
		/// </summary>
		private static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.Operations.ICompoundAssignmentOperation");
		/// <summary>
		/// Static and concurrent, so one dictionary is shared by every wrapper of this type and by
		/// all threads; its only use is being handed to CanWrap in IsInstance.
		/// </summary>
		private static readonly ConcurrentDictionary<Type, bool> CanWrapCache = new ConcurrentDictionary<Type, bool>();
		/// <summary>
		/// Each accessor is built once against WrappedType and the quoted member name, and the
		/// matching property below just invokes it on the stored operation.
		/// </summary>
		private static readonly Func<IOperation, IEnumerable<IOperation>> ChildrenAccessor = AccessorFactory.CreateProperty<Func<IOperation, IEnumerable<IOperation>>>(WrappedType, "Children");
		private static readonly Func<IOperation, ITypeSymbol> ConstrainedToTypeAccessor = AccessorFactory.CreateProperty<Func<IOperation, ITypeSymbol>>(WrappedType, "ConstrainedToType");
		/// <summary>
		/// InConversion and OutConversion come back as CommonConversionWrapper rather than a Roslyn
		/// type, as requested by the delegate signature here.
		/// </summary>
		private static readonly Func<IOperation, CommonConversionWrapper> InConversionAccessor = AccessorFactory.CreateProperty<Func<IOperation, CommonConversionWrapper>>(WrappedType, "InConversion");
		private static readonly Func<IOperation, bool> IsCheckedAccessor = AccessorFactory.CreateProperty<Func<IOperation, bool>>(WrappedType, "IsChecked");
		private static readonly Func<IOperation, bool> IsImplicitAccessor = AccessorFactory.CreateProperty<Func<IOperation, bool>>(WrappedType, "IsImplicit");
		private static readonly Func<IOperation, bool> IsLiftedAccessor = AccessorFactory.CreateProperty<Func<IOperation, bool>>(WrappedType, "IsLifted");
		private static readonly Func<IOperation, string> LanguageAccessor = AccessorFactory.CreateProperty<Func<IOperation, string>>(WrappedType, "Language");
		private static readonly Func<IOperation, BinaryOperatorKind> OperatorKindAccessor = AccessorFactory.CreateProperty<Func<IOperation, BinaryOperatorKind>>(WrappedType, "OperatorKind");
		private static readonly Func<IOperation, IMethodSymbol> OperatorMethodAccessor = AccessorFactory.CreateProperty<Func<IOperation, IMethodSymbol>>(WrappedType, "OperatorMethod");
		private static readonly Func<IOperation, CommonConversionWrapper> OutConversionAccessor = AccessorFactory.CreateProperty<Func<IOperation, CommonConversionWrapper>>(WrappedType, "OutConversion");
		private static readonly Func<IOperation, IOperation> ParentAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "Parent");
		private static readonly Func<IOperation, SemanticModel> SemanticModelAccessor = AccessorFactory.CreateProperty<Func<IOperation, SemanticModel>>(WrappedType, "SemanticModel");
		private static readonly Func<IOperation, IOperation> TargetAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "Target");
		private static readonly Func<IOperation, IOperation> ValueAccessor = AccessorFactory.CreateProperty<Func<IOperation, IOperation>>(WrappedType, "Value");
		/// <summary>
		/// Accept is fetched with CreateMethod rather than CreateProperty, and it takes the visitor
		/// wrapper as its second argument.
		/// </summary>
		private static readonly Action<IOperation, OperationVisitorWrapper> AcceptAccessor = AccessorFactory.CreateMethod<Action<IOperation, OperationVisitorWrapper>>(WrappedType, "Accept");

#pragma warning restore
		/// <summary>
		/// Private, so the wrapped reference is set only after From's checks; it is stored as
		/// given, not copied.
		/// </summary>
		private ICompoundAssignmentOperationWrapper(IOperation wrappedInstance) =>
			this.wrappedInstance = wrappedInstance;

		public IOperation WrappedInstance =>
			this.wrappedInstance;

		object IWrapper.WrappedInstance =>
			this.wrappedInstance;

		/// <summary>
		/// Returns the wrapped operation's hash, or 0 for a default wrapper; equal wrapped
		/// operations give equal hashes, so a wrapper also hashes like the bare operation it
		/// compares equal to.
		/// </summary>
		public override int GetHashCode() =>
			this.wrappedInstance?.GetHashCode() ?? 0;

		/// <summary>
		/// Matches any IWrapper holding an equal operation, whatever its wrapper type, and also the
		/// bare operation itself, so a wrapper around op equals op. The static object.Equals treats
		/// two nulls as equal, so two default wrappers are equal.
		/// </summary>
		public override bool Equals(object obj) =>
			obj is IWrapper wrapper && Equals(this.wrappedInstance, wrapper.WrappedInstance)
			|| Equals(this.wrappedInstance, obj);

		public bool Equals(ICompoundAssignmentOperationWrapper other) =>
			Equals(this.wrappedInstance, other.wrappedInstance);

		public static bool operator ==(ICompoundAssignmentOperationWrapper left, ICompoundAssignmentOperationWrapper right) =>
			Equals(left.wrappedInstance, right.wrappedInstance);

		public static bool operator !=(ICompoundAssignmentOperationWrapper left, ICompoundAssignmentOperationWrapper right) =>
			!Equals(left.wrappedInstance, right.wrappedInstance);

		/// <summary>
		/// ConstantValue, Kind, Syntax and Type call IOperation directly rather than through an
		/// accessor; on a default wrapper wrappedInstance is null, so they throw
		/// NullReferenceException.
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

		public ITypeSymbol ConstrainedToType =>
			ConstrainedToTypeAccessor(this.wrappedInstance);

		public CommonConversionWrapper InConversion =>
			InConversionAccessor(this.wrappedInstance);

		public bool IsChecked =>
			IsCheckedAccessor(this.wrappedInstance);

		public bool IsImplicit =>
			IsImplicitAccessor(this.wrappedInstance);

		public bool IsLifted =>
			IsLiftedAccessor(this.wrappedInstance);

		public string Language =>
			LanguageAccessor(this.wrappedInstance);

		public BinaryOperatorKind OperatorKind =>
			OperatorKindAccessor(this.wrappedInstance);

		public IMethodSymbol OperatorMethod =>
			OperatorMethodAccessor(this.wrappedInstance);

		public CommonConversionWrapper OutConversion =>
			OutConversionAccessor(this.wrappedInstance);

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
		/// Returns null instead of throwing when IsInstance rejects the input; when it accepts,
		/// From does the wrapping.
		/// </summary>
		public static ICompoundAssignmentOperationWrapper? FromOrDefault(IOperation instance) =>
			IsInstance(instance) ? From(instance) : (ICompoundAssignmentOperationWrapper?)null;

		/// <summary>
		/// There are three cases: null gives a default wrapper whose WrappedInstance is null; an
		/// operation passing IsInstance is wrapped; anything else throws InvalidCastException
		/// naming the operation's runtime type.
		/// </summary>
		public static ICompoundAssignmentOperationWrapper From(IOperation instance) =>
			instance == null
			? default(ICompoundAssignmentOperationWrapper)
			: IsInstance(instance) ? new ICompoundAssignmentOperationWrapper(instance) : throw new InvalidCastException($"Cannot cast '{instance.GetType().FullName}' to 'Microsoft.CodeAnalysis.Operations.ICompoundAssignmentOperation'");

		/// <summary>
		/// The decision is left entirely to CanWrap, which is given WrappedType and the shared
		/// cache.
		/// </summary>
		public static bool IsInstance(IOperation instance) =>
			WrappedType.CanWrap(CanWrapCache, instance);

		/// <summary>
		/// Widening goes through IAssignmentOperationWrapper.From on the same operation, so both
		/// wrappers hold one reference.
		/// </summary>
		public static implicit operator IAssignmentOperationWrapper(ICompoundAssignmentOperationWrapper up) =>
			IAssignmentOperationWrapper.From(up.WrappedInstance);

		/// <summary>
		/// Narrowing calls From, so an assignment wrapper whose operation IsInstance rejects throws
		/// InvalidCastException, and one holding null yields a default wrapper.
		/// </summary>
		public static explicit operator ICompoundAssignmentOperationWrapper(IAssignmentOperationWrapper down) =>
			From(down.WrappedInstance);
	}
}
