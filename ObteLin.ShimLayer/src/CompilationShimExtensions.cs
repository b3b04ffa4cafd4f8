/*
 * Exposes a set of Compilation operations as extension methods that call through delegates built
 * by method name against the Compilation type. Each public method is a one-line pass-through: it
 * hands its receiver and arguments, in the same order, to a private static readonly accessor
 * field. AccessorFactory creates each field from WrappedType, a member name and an empty
 * collection. Every field is filled by the one type initializer, in declaration order, before any
 * accessor is first used. Several signatures use ObteLin.ShimLayer types such as
 * NullableAnnotation, SemanticModelOptions and the wrapper classes.
 */
using System;

namespace ObteLin.ShimLayer;

/// <summary>
/// Importing ObteLin.ShimLayer makes these methods appear on any Compilation. C# always prefers an
/// applicable instance method over an extension method, so a call whose arguments fit a public
/// Compilation member binds to that member and never reaches the accessors here.
/// </summary>
public static class CompilationShimExtensions
{
    /// <summary>
    /// Keep this field above every accessor. Static field initializers run in textual order, so an
    /// accessor declared before it would be built while WrappedType is still null. Every accessor,
    /// including the static one for GetRequiredLanguageVersion, is built against this one type.
    /// </summary>
    private static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.Compilation);

    /// <summary>
    /// The delegate type given to CreateMethod carries the whole signature: its first parameter is
    /// the Compilation receiver and its last type argument, here CommonConversionWrapper, is the
    /// result. The string names the member, and the empty collection expression is the final
    /// argument. Every field below follows this pattern. All initializers run inside one type
    /// initializer, so an exception while building any single accessor surfaces as
    /// TypeInitializationException and makes every member of this class unusable, not only the one
    /// that failed.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.Compilation, Microsoft.CodeAnalysis.ITypeSymbol, Microsoft.CodeAnalysis.ITypeSymbol, CommonConversionWrapper> ClassifyCommonConversionAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.Compilation, Microsoft.CodeAnalysis.ITypeSymbol, Microsoft.CodeAnalysis.ITypeSymbol, CommonConversionWrapper>>(WrappedType, "ClassifyCommonConversion", []);
    /// <summary>
    /// source and destination are passed through unchanged. Any null handling or validation is
    /// whatever the bound accessor does, because this method adds none. The result comes back typed
    /// as CommonConversionWrapper.
    /// </summary>
    public static CommonConversionWrapper ClassifyCommonConversion(this Microsoft.CodeAnalysis.Compilation wrappedInstance, Microsoft.CodeAnalysis.ITypeSymbol source, Microsoft.CodeAnalysis.ITypeSymbol destination) => ClassifyCommonConversionAccessor(wrappedInstance, source, destination);

    /// <summary>
    /// The accessor takes a name, a SymbolFilter and a CancellationToken after the receiver and
    /// yields a bool.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.Compilation, System.String, Microsoft.CodeAnalysis.SymbolFilter, System.Threading.CancellationToken, System.Boolean> ContainsSymbolsWithNameAccessor_Overload2 = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.Compilation, System.String, Microsoft.CodeAnalysis.SymbolFilter, System.Threading.CancellationToken, System.Boolean>>(WrappedType, "ContainsSymbolsWithName", []);
    /// <summary>
    /// The token is only forwarded. Nothing here checks it before the call, so cancellation is
    /// observed only as far as the bound method observes it.
    /// </summary>
    public static bool ContainsSymbolsWithName(this Microsoft.CodeAnalysis.Compilation wrappedInstance, System.String name, Microsoft.CodeAnalysis.SymbolFilter filter, System.Threading.CancellationToken cancellationToken) => ContainsSymbolsWithNameAccessor_Overload2(wrappedInstance, name, filter, cancellationToken);

    /// <summary>
    /// This is the four-array form of CreateAnonymousTypeSymbol, without per-member nullable
    /// annotations.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.Compilation, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.ITypeSymbol>, System.Collections.Immutable.ImmutableArray<System.String>, System.Collections.Immutable.ImmutableArray<System.Boolean>, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.Location>, Microsoft.CodeAnalysis.INamedTypeSymbol> CreateAnonymousTypeSymbolAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.Compilation, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.ITypeSymbol>, System.Collections.Immutable.ImmutableArray<System.String>, System.Collections.Immutable.ImmutableArray<System.Boolean>, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.Location>, Microsoft.CodeAnalysis.INamedTypeSymbol>>(WrappedType, "CreateAnonymousTypeSymbol", []);
    /// <summary>
    /// The four arrays are handed over as parallel inputs in the order types, names, read-only
    /// flags, locations. No lengths are compared here, so three types with two names reach the
    /// accessor exactly as given.
    /// </summary>
    public static Microsoft.CodeAnalysis.INamedTypeSymbol CreateAnonymousTypeSymbol(this Microsoft.CodeAnalysis.Compilation wrappedInstance, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.ITypeSymbol> memberTypes, System.Collections.Immutable.ImmutableArray<System.String> memberNames, System.Collections.Immutable.ImmutableArray<System.Boolean> memberIsReadOnly, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.Location> memberLocations) => CreateAnonymousTypeSymbolAccessor(wrappedInstance, memberTypes, memberNames, memberIsReadOnly, memberLocations);

    /// <summary>
    /// This field names the same member as the field above and differs from it only by the trailing
    /// ImmutableArray of NullableAnnotation in its delegate type. The short name NullableAnnotation
    /// in the generic argument resolves to ObteLin.ShimLayer.NullableAnnotation, because members of
    /// the enclosing namespace are found before anything imported by a using directive.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.Compilation, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.ITypeSymbol>, System.Collections.Immutable.ImmutableArray<System.String>, System.Collections.Immutable.ImmutableArray<System.Boolean>, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.Location>, System.Collections.Immutable.ImmutableArray<ObteLin.ShimLayer.NullableAnnotation>, Microsoft.CodeAnalysis.INamedTypeSymbol> CreateAnonymousTypeSymbolAccessor_Overload2 = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.Compilation, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.ITypeSymbol>, System.Collections.Immutable.ImmutableArray<System.String>, System.Collections.Immutable.ImmutableArray<System.Boolean>, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.Location>, System.Collections.Immutable.ImmutableArray<NullableAnnotation>, Microsoft.CodeAnalysis.INamedTypeSymbol>>(WrappedType, "CreateAnonymousTypeSymbol", []);
    /// <summary>
    /// C# overload resolution picks this form when five arrays follow the receiver and the method
    /// above when four do. Each form reaches its own accessor, so the two never share a delegate.
    /// </summary>
    public static Microsoft.CodeAnalysis.INamedTypeSymbol CreateAnonymousTypeSymbol(this Microsoft.CodeAnalysis.Compilation wrappedInstance, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.ITypeSymbol> memberTypes, System.Collections.Immutable.ImmutableArray<System.String> memberNames, System.Collections.Immutable.ImmutableArray<System.Boolean> memberIsReadOnly, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.Location> memberLocations, System.Collections.Immutable.ImmutableArray<NullableAnnotation> memberNullableAnnotations) => CreateAnonymousTypeSymbolAccessor_Overload2(wrappedInstance, memberTypes, memberNames, memberIsReadOnly, memberLocations, memberNullableAnnotations);

    /// <summary>
    /// The accessor takes an element type, an Int32 rank and a shim NullableAnnotation for the
    /// element.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.Compilation, Microsoft.CodeAnalysis.ITypeSymbol, System.Int32, ObteLin.ShimLayer.NullableAnnotation, Microsoft.CodeAnalysis.IArrayTypeSymbol> CreateArrayTypeSymbolAccessor_Overload2 = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.Compilation, Microsoft.CodeAnalysis.ITypeSymbol, System.Int32, NullableAnnotation, Microsoft.CodeAnalysis.IArrayTypeSymbol>>(WrappedType, "CreateArrayTypeSymbol", []);
    /// <summary>
    /// rank gets no range check here. A value such as 2, or 0, is passed as given, and which values
    /// are accepted is decided by the bound method.
    /// </summary>
    public static Microsoft.CodeAnalysis.IArrayTypeSymbol CreateArrayTypeSymbol(this Microsoft.CodeAnalysis.Compilation wrappedInstance, Microsoft.CodeAnalysis.ITypeSymbol elementType, System.Int32 rank, NullableAnnotation elementNullableAnnotation) => CreateArrayTypeSymbolAccessor_Overload2(wrappedInstance, elementType, rank, elementNullableAnnotation);

    /// <summary>
    /// This is the three-argument form: an operator name, a return type and a single operand type.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.Compilation, System.String, Microsoft.CodeAnalysis.ITypeSymbol, Microsoft.CodeAnalysis.ITypeSymbol, Microsoft.CodeAnalysis.IMethodSymbol> CreateBuiltinOperatorAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.Compilation, System.String, Microsoft.CodeAnalysis.ITypeSymbol, Microsoft.CodeAnalysis.ITypeSymbol, Microsoft.CodeAnalysis.IMethodSymbol>>(WrappedType, "CreateBuiltinOperator", []);
    /// <summary>
    /// The form is chosen by argument count. A call such as CreateBuiltinOperator(name, returnType,
    /// operandType) binds here, and adding a fourth type argument selects the left/right form
    /// below. name is forwarded as a plain string.
    /// </summary>
    public static Microsoft.CodeAnalysis.IMethodSymbol CreateBuiltinOperator(this Microsoft.CodeAnalysis.Compilation wrappedInstance, System.String name, Microsoft.CodeAnalysis.ITypeSymbol returnType, Microsoft.CodeAnalysis.ITypeSymbol operandType) => CreateBuiltinOperatorAccessor(wrappedInstance, name, returnType, operandType);

    /// <summary>
    /// This is the four-argument form, with separate left and right operand types.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.Compilation, System.String, Microsoft.CodeAnalysis.ITypeSymbol, Microsoft.CodeAnalysis.ITypeSymbol, Microsoft.CodeAnalysis.ITypeSymbol, Microsoft.CodeAnalysis.IMethodSymbol> CreateBuiltinOperatorAccessor_Overload2 = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.Compilation, System.String, Microsoft.CodeAnalysis.ITypeSymbol, Microsoft.CodeAnalysis.ITypeSymbol, Microsoft.CodeAnalysis.ITypeSymbol, Microsoft.CodeAnalysis.IMethodSymbol>>(WrappedType, "CreateBuiltinOperator", []);
    /// <summary>
    /// leftType and rightType are both ITypeSymbol, so the compiler cannot catch a call that swaps
    /// them. Order matters: left, then right.
    /// </summary>
    public static Microsoft.CodeAnalysis.IMethodSymbol CreateBuiltinOperator(this Microsoft.CodeAnalysis.Compilation wrappedInstance, System.String name, Microsoft.CodeAnalysis.ITypeSymbol returnType, Microsoft.CodeAnalysis.ITypeSymbol leftType, Microsoft.CodeAnalysis.ITypeSymbol rightType) => CreateBuiltinOperatorAccessor_Overload2(wrappedInstance, name, returnType, leftType, rightType);

    /// <summary>
    /// The accessor takes a containing namespace symbol and a name and returns an INamespaceSymbol.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.Compilation, Microsoft.CodeAnalysis.INamespaceSymbol, System.String, Microsoft.CodeAnalysis.INamespaceSymbol> CreateErrorNamespaceSymbolAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.Compilation, Microsoft.CodeAnalysis.INamespaceSymbol, System.String, Microsoft.CodeAnalysis.INamespaceSymbol>>(WrappedType, "CreateErrorNamespaceSymbol", []);
    /// <summary>
    /// container and name are forwarded as they are, with no null check in this method.
    /// </summary>
    public static Microsoft.CodeAnalysis.INamespaceSymbol CreateErrorNamespaceSymbol(this Microsoft.CodeAnalysis.Compilation wrappedInstance, Microsoft.CodeAnalysis.INamespaceSymbol container, System.String name) => CreateErrorNamespaceSymbolAccessor(wrappedInstance, container, name);

    /// <summary>
    /// The accessor takes a single bool and returns a named type symbol.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.Compilation, System.Boolean, Microsoft.CodeAnalysis.INamedTypeSymbol> CreateNativeIntegerTypeSymbolAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.Compilation, System.Boolean, Microsoft.CodeAnalysis.INamedTypeSymbol>>(WrappedType, "CreateNativeIntegerTypeSymbol", []);
    /// <summary>
    /// Both true and false go through the same accessor. The flag is the only input besides the
    /// receiver.
    /// </summary>
    public static Microsoft.CodeAnalysis.INamedTypeSymbol CreateNativeIntegerTypeSymbol(this Microsoft.CodeAnalysis.Compilation wrappedInstance, System.Boolean signed) => CreateNativeIntegerTypeSymbolAccessor(wrappedInstance, signed);

    /// <summary>
    /// The accessor takes only a string name after the receiver.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.Compilation, System.String, Microsoft.CodeAnalysis.IPreprocessingSymbol> CreatePreprocessingSymbolAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.Compilation, System.String, Microsoft.CodeAnalysis.IPreprocessingSymbol>>(WrappedType, "CreatePreprocessingSymbol", []);
    /// <summary>
    /// name is forwarded untouched. Any check on empty or null names belongs to the bound method.
    /// </summary>
    public static Microsoft.CodeAnalysis.IPreprocessingSymbol CreatePreprocessingSymbol(this Microsoft.CodeAnalysis.Compilation wrappedInstance, System.String name) => CreatePreprocessingSymbolAccessor(wrappedInstance, name);

    /// <summary>
    /// This is the first of four CreateTupleTypeSymbol accessors. Two start from an underlying
    /// INamedTypeSymbol and two from an array of element types, and each pair comes with and
    /// without nullable annotations.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.Compilation, Microsoft.CodeAnalysis.INamedTypeSymbol, System.Collections.Immutable.ImmutableArray<System.String>, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.Location>, Microsoft.CodeAnalysis.INamedTypeSymbol> CreateTupleTypeSymbolAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.Compilation, Microsoft.CodeAnalysis.INamedTypeSymbol, System.Collections.Immutable.ImmutableArray<System.String>, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.Location>, Microsoft.CodeAnalysis.INamedTypeSymbol>>(WrappedType, "CreateTupleTypeSymbol", []);
    /// <summary>
    /// A call passing an INamedTypeSymbol followed by names and locations binds here. Because
    /// ImmutableArray is a struct, default(ImmutableArray&lt;string&gt;) can be passed for
    /// elementNames and reaches the accessor as that default value.
    /// </summary>
    public static Microsoft.CodeAnalysis.INamedTypeSymbol CreateTupleTypeSymbol(this Microsoft.CodeAnalysis.Compilation wrappedInstance, Microsoft.CodeAnalysis.INamedTypeSymbol underlyingType, System.Collections.Immutable.ImmutableArray<System.String> elementNames, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.Location> elementLocations) => CreateTupleTypeSymbolAccessor(wrappedInstance, underlyingType, elementNames, elementLocations);

    /// <summary>
    /// This form takes an underlying type plus an ImmutableArray of shim NullableAnnotation, one
    /// entry per element.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.Compilation, Microsoft.CodeAnalysis.INamedTypeSymbol, System.Collections.Immutable.ImmutableArray<System.String>, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.Location>, System.Collections.Immutable.ImmutableArray<ObteLin.ShimLayer.NullableAnnotation>, Microsoft.CodeAnalysis.INamedTypeSymbol> CreateTupleTypeSymbolAccessor_Overload2 = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.Compilation, Microsoft.CodeAnalysis.INamedTypeSymbol, System.Collections.Immutable.ImmutableArray<System.String>, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.Location>, System.Collections.Immutable.ImmutableArray<NullableAnnotation>, Microsoft.CodeAnalysis.INamedTypeSymbol>>(WrappedType, "CreateTupleTypeSymbol", []);
    /// <summary>
    /// Overload resolution separates this from the form above only by the fourth array. Omitting
    /// elementNullableAnnotations routes the call to the three-array form instead.
    /// </summary>
    public static Microsoft.CodeAnalysis.INamedTypeSymbol CreateTupleTypeSymbol(this Microsoft.CodeAnalysis.Compilation wrappedInstance, Microsoft.CodeAnalysis.INamedTypeSymbol underlyingType, System.Collections.Immutable.ImmutableArray<System.String> elementNames, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.Location> elementLocations, System.Collections.Immutable.ImmutableArray<NullableAnnotation> elementNullableAnnotations) => CreateTupleTypeSymbolAccessor_Overload2(wrappedInstance, underlyingType, elementNames, elementLocations, elementNullableAnnotations);

    /// <summary>
    /// This form builds from element types rather than an underlying type, without annotations.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.Compilation, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.ITypeSymbol>, System.Collections.Immutable.ImmutableArray<System.String>, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.Location>, Microsoft.CodeAnalysis.INamedTypeSymbol> CreateTupleTypeSymbolAccessor_Overload3 = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.Compilation, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.ITypeSymbol>, System.Collections.Immutable.ImmutableArray<System.String>, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.Location>, Microsoft.CodeAnalysis.INamedTypeSymbol>>(WrappedType, "CreateTupleTypeSymbol", []);
    /// <summary>
    /// The first argument's type decides between this form and the underlying-type forms.
    /// ImmutableArray&lt;ITypeSymbol&gt; binds here, while an INamedTypeSymbol binds above, so the
    /// two cannot be confused at a call site.
    /// </summary>
    public static Microsoft.CodeAnalysis.INamedTypeSymbol CreateTupleTypeSymbol(this Microsoft.CodeAnalysis.Compilation wrappedInstance, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.ITypeSymbol> elementTypes, System.Collections.Immutable.ImmutableArray<System.String> elementNames, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.Location> elementLocations) => CreateTupleTypeSymbolAccessor_Overload3(wrappedInstance, elementTypes, elementNames, elementLocations);

    /// <summary>
    /// This form takes element types plus per-element shim nullable annotations.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.Compilation, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.ITypeSymbol>, System.Collections.Immutable.ImmutableArray<System.String>, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.Location>, System.Collections.Immutable.ImmutableArray<ObteLin.ShimLayer.NullableAnnotation>, Microsoft.CodeAnalysis.INamedTypeSymbol> CreateTupleTypeSymbolAccessor_Overload4 = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.Compilation, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.ITypeSymbol>, System.Collections.Immutable.ImmutableArray<System.String>, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.Location>, System.Collections.Immutable.ImmutableArray<NullableAnnotation>, Microsoft.CodeAnalysis.INamedTypeSymbol>>(WrappedType, "CreateTupleTypeSymbol", []);
    /// <summary>
    /// For example, two element types, two names, two locations and two annotations all arrive at
    /// this accessor as parallel arrays. This method does not check that they have the same length.
    /// </summary>
    public static Microsoft.CodeAnalysis.INamedTypeSymbol CreateTupleTypeSymbol(this Microsoft.CodeAnalysis.Compilation wrappedInstance, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.ITypeSymbol> elementTypes, System.Collections.Immutable.ImmutableArray<System.String> elementNames, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.Location> elementLocations, System.Collections.Immutable.ImmutableArray<NullableAnnotation> elementNullableAnnotations) => CreateTupleTypeSymbolAccessor_Overload4(wrappedInstance, elementTypes, elementNames, elementLocations, elementNullableAnnotations);

    /// <summary>
    /// This EmitDifference form carries an EmitDifferenceOptionsWrapper between the three streams
    /// and the cancellation token.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.Compilation, Microsoft.CodeAnalysis.Emit.EmitBaseline, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.Emit.SemanticEdit>, System.Func<Microsoft.CodeAnalysis.ISymbol, System.Boolean>, System.IO.Stream, System.IO.Stream, System.IO.Stream, ObteLin.ShimLayer.EmitDifferenceOptionsWrapper, System.Threading.CancellationToken, Microsoft.CodeAnalysis.Emit.EmitDifferenceResult> EmitDifferenceAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.Compilation, Microsoft.CodeAnalysis.Emit.EmitBaseline, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.Emit.SemanticEdit>, Func<Microsoft.CodeAnalysis.ISymbol, System.Boolean>, System.IO.Stream, System.IO.Stream, System.IO.Stream, EmitDifferenceOptionsWrapper, System.Threading.CancellationToken, Microsoft.CodeAnalysis.Emit.EmitDifferenceResult>>(WrappedType, "EmitDifference", []);
    /// <summary>
    /// metadataStream, ilStream and pdbStream are all Stream, so only their position tells them
    /// apart. The order is metadata, IL, PDB, and the compiler will not catch a swap. isAddedSymbol
    /// is handed over as a delegate and is not invoked here.
    /// </summary>
    public static Microsoft.CodeAnalysis.Emit.EmitDifferenceResult EmitDifference(this Microsoft.CodeAnalysis.Compilation wrappedInstance, Microsoft.CodeAnalysis.Emit.EmitBaseline baseline, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.Emit.SemanticEdit> edits, System.Func<Microsoft.CodeAnalysis.ISymbol, System.Boolean> isAddedSymbol, System.IO.Stream metadataStream, System.IO.Stream ilStream, System.IO.Stream pdbStream, EmitDifferenceOptionsWrapper options, System.Threading.CancellationToken cancellationToken) => EmitDifferenceAccessor(wrappedInstance, baseline, edits, isAddedSymbol, metadataStream, ilStream, pdbStream, options, cancellationToken);

    /// <summary>
    /// This field matches the one above minus the options parameter.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.Compilation, Microsoft.CodeAnalysis.Emit.EmitBaseline, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.Emit.SemanticEdit>, System.Func<Microsoft.CodeAnalysis.ISymbol, System.Boolean>, System.IO.Stream, System.IO.Stream, System.IO.Stream, System.Threading.CancellationToken, Microsoft.CodeAnalysis.Emit.EmitDifferenceResult> EmitDifferenceAccessor_Overload3 = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.Compilation, Microsoft.CodeAnalysis.Emit.EmitBaseline, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.Emit.SemanticEdit>, Func<Microsoft.CodeAnalysis.ISymbol, System.Boolean>, System.IO.Stream, System.IO.Stream, System.IO.Stream, System.Threading.CancellationToken, Microsoft.CodeAnalysis.Emit.EmitDifferenceResult>>(WrappedType, "EmitDifference", []);
    /// <summary>
    /// A call without an options argument binds here. Passing an EmitDifferenceOptionsWrapper
    /// selects the form above, so each form keeps its own accessor.
    /// </summary>
    public static Microsoft.CodeAnalysis.Emit.EmitDifferenceResult EmitDifference(this Microsoft.CodeAnalysis.Compilation wrappedInstance, Microsoft.CodeAnalysis.Emit.EmitBaseline baseline, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.Emit.SemanticEdit> edits, System.Func<Microsoft.CodeAnalysis.ISymbol, System.Boolean> isAddedSymbol, System.IO.Stream metadataStream, System.IO.Stream ilStream, System.IO.Stream pdbStream, System.Threading.CancellationToken cancellationToken) => EmitDifferenceAccessor_Overload3(wrappedInstance, baseline, edits, isAddedSymbol, metadataStream, ilStream, pdbStream, cancellationToken);

    /// <summary>
    /// CreateStaticMethod is used instead of CreateMethod. The delegate has no Compilation
    /// receiver, only the Diagnostic and a string result.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.Diagnostic, System.String> GetRequiredLanguageVersionAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateStaticMethod<Func<Microsoft.CodeAnalysis.Diagnostic, System.String>>(WrappedType, "GetRequiredLanguageVersion", []);
    /// <summary>
    /// This member is not an extension method: it has no this parameter and needs no Compilation
    /// instance, so callers write CompilationShimExtensions.GetRequiredLanguageVersion(diagnostic).
    /// </summary>
    public static System.String GetRequiredLanguageVersion(Microsoft.CodeAnalysis.Diagnostic diagnostic) => GetRequiredLanguageVersionAccessor(diagnostic);

    /// <summary>
    /// The accessor takes a SyntaxTree and the shim SemanticModelOptions and returns a
    /// SemanticModel.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.Compilation, Microsoft.CodeAnalysis.SyntaxTree, ObteLin.ShimLayer.SemanticModelOptions, Microsoft.CodeAnalysis.SemanticModel> GetSemanticModelAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.Compilation, Microsoft.CodeAnalysis.SyntaxTree, SemanticModelOptions, Microsoft.CodeAnalysis.SemanticModel>>(WrappedType, "GetSemanticModel", []);
    /// <summary>
    /// syntaxTree and options are forwarded unchanged. This method does not check whether the tree
    /// belongs to the receiver.
    /// </summary>
    public static Microsoft.CodeAnalysis.SemanticModel GetSemanticModel(this Microsoft.CodeAnalysis.Compilation wrappedInstance, Microsoft.CodeAnalysis.SyntaxTree syntaxTree, SemanticModelOptions options) => GetSemanticModelAccessor(wrappedInstance, syntaxTree, options);

    /// <summary>
    /// This form takes a name, a SymbolFilter and a token and returns an IEnumerable of symbols.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.Compilation, System.String, Microsoft.CodeAnalysis.SymbolFilter, System.Threading.CancellationToken, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.ISymbol>> GetSymbolsWithNameAccessor_Overload2 = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.Compilation, System.String, Microsoft.CodeAnalysis.SymbolFilter, System.Threading.CancellationToken, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.ISymbol>>>(WrappedType, "GetSymbolsWithName", []);
    /// <summary>
    /// The sequence is returned exactly as the accessor yields it. This method neither enumerates
    /// nor copies it, so any laziness of the result is passed on to the caller.
    /// </summary>
    public static System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.ISymbol> GetSymbolsWithName(this Microsoft.CodeAnalysis.Compilation wrappedInstance, System.String name, Microsoft.CodeAnalysis.SymbolFilter filter, System.Threading.CancellationToken cancellationToken) => GetSymbolsWithNameAccessor_Overload2(wrappedInstance, name, filter, cancellationToken);

    /// <summary>
    /// The accessor takes a fully qualified metadata name and returns an ImmutableArray of named
    /// types.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.Compilation, System.String, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.INamedTypeSymbol>> GetTypesByMetadataNameAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.Compilation, System.String, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.INamedTypeSymbol>>>(WrappedType, "GetTypesByMetadataName", []);
    /// <summary>
    /// The result is an array rather than a single symbol, so a name that matches several types
    /// comes back with every match the bound method returns.
    /// </summary>
    public static System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.INamedTypeSymbol> GetTypesByMetadataName(this Microsoft.CodeAnalysis.Compilation wrappedInstance, System.String fullyQualifiedMetadataName) => GetTypesByMetadataNameAccessor(wrappedInstance, fullyQualifiedMetadataName);

    /// <summary>
    /// The accessor takes a Diagnostic and returns an ImmutableArray of AssemblyIdentity.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.Compilation, Microsoft.CodeAnalysis.Diagnostic, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.AssemblyIdentity>> GetUnreferencedAssemblyIdentitiesAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.Compilation, Microsoft.CodeAnalysis.Diagnostic, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.AssemblyIdentity>>>(WrappedType, "GetUnreferencedAssemblyIdentities", []);
    /// <summary>
    /// diagnostic is forwarded as given. The receiver and the diagnostic are the only inputs.
    /// </summary>
    public static System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.AssemblyIdentity> GetUnreferencedAssemblyIdentities(this Microsoft.CodeAnalysis.Compilation wrappedInstance, Microsoft.CodeAnalysis.Diagnostic diagnostic) => GetUnreferencedAssemblyIdentitiesAccessor(wrappedInstance, diagnostic);

    /// <summary>
    /// The accessor takes only a CancellationToken after the receiver.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.Compilation, System.Threading.CancellationToken, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.MetadataReference>> GetUsedAssemblyReferencesAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.Compilation, System.Threading.CancellationToken, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.MetadataReference>>>(WrappedType, "GetUsedAssemblyReferences", []);
    /// <summary>
    /// This returns an ImmutableArray of MetadataReference straight from the accessor, with no
    /// filtering here.
    /// </summary>
    public static System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.MetadataReference> GetUsedAssemblyReferences(this Microsoft.CodeAnalysis.Compilation wrappedInstance, System.Threading.CancellationToken cancellationToken) => GetUsedAssemblyReferencesAccessor(wrappedInstance, cancellationToken);

    /// <summary>
    /// The accessor takes two type symbols and returns a bool.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.Compilation, Microsoft.CodeAnalysis.ITypeSymbol, Microsoft.CodeAnalysis.ITypeSymbol, System.Boolean> HasImplicitConversionAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.Compilation, Microsoft.CodeAnalysis.ITypeSymbol, Microsoft.CodeAnalysis.ITypeSymbol, System.Boolean>>(WrappedType, "HasImplicitConversion", []);
    /// <summary>
    /// The argument order is from, then to. Since both are ITypeSymbol, swapping them compiles and
    /// simply asks the opposite question.
    /// </summary>
    public static System.Boolean HasImplicitConversion(this Microsoft.CodeAnalysis.Compilation wrappedInstance, Microsoft.CodeAnalysis.ITypeSymbol fromType, Microsoft.CodeAnalysis.ITypeSymbol toType) => HasImplicitConversionAccessor(wrappedInstance, fromType, toType);

    /// <summary>
    /// The accessor takes a symbol, a within symbol and a throughType, and returns a bool.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.Compilation, Microsoft.CodeAnalysis.ISymbol, Microsoft.CodeAnalysis.ISymbol, Microsoft.CodeAnalysis.ITypeSymbol, System.Boolean> IsSymbolAccessibleWithinAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.Compilation, Microsoft.CodeAnalysis.ISymbol, Microsoft.CodeAnalysis.ISymbol, Microsoft.CodeAnalysis.ITypeSymbol, System.Boolean>>(WrappedType, "IsSymbolAccessibleWithin", []);
    /// <summary>
    /// All three symbols are forwarded positionally. throughType goes last, after symbol and
    /// within.
    /// </summary>
    public static System.Boolean IsSymbolAccessibleWithin(this Microsoft.CodeAnalysis.Compilation wrappedInstance, Microsoft.CodeAnalysis.ISymbol symbol, Microsoft.CodeAnalysis.ISymbol within, Microsoft.CodeAnalysis.ITypeSymbol throughType) => IsSymbolAccessibleWithinAccessor(wrappedInstance, symbol, within, throughType);

    /// <summary>
    /// The delegate takes the shim RuntimeCapability enum rather than a compiler type.
    /// </summary>
    private static readonly Func<Microsoft.CodeAnalysis.Compilation, ObteLin.ShimLayer.RuntimeCapability, System.Boolean> SupportsRuntimeCapabilityAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<Func<Microsoft.CodeAnalysis.Compilation, RuntimeCapability, System.Boolean>>(WrappedType, "SupportsRuntimeCapability", []);
    /// <summary>
    /// capability is passed unchanged. This method performs no mapping between the shim enum and
    /// any other type.
    /// </summary>
    public static System.Boolean SupportsRuntimeCapability(this Microsoft.CodeAnalysis.Compilation wrappedInstance, ObteLin.ShimLayer.RuntimeCapability capability) => SupportsRuntimeCapabilityAccessor(wrappedInstance, capability);
}
