/*
 * Adds 24 extension methods to CSharpCompilation. Each one passes its receiver and arguments,
 * unchanged, to a delegate that was built once from a method name and a delegate signature. The
 * first time the class is used, its static initializers set WrappedType and then call
 * AccessorFactory.CreateMethod once per accessor field. After that, each call is a plain delegate
 * invocation with no further lookup. The fields are the only shared state: they are written once
 * during type initialization and only read afterwards. Callers need no setup step, but the first
 * use of any method pays for building all 24 delegates, not just the one it needs.
 */
namespace ObteLin.ShimLayer
{
    /// <summary>
    /// Because the class is static and non-generic, its methods can be extension methods. At a call
    /// written as compilation.Method(...), the compiler prefers any applicable instance method on
    /// CSharpCompilation over these. So an extension here is reached only when no instance member
    /// fits the argument types, or when it is called explicitly as
    /// CSharpCompilationShimExtensions.Method(compilation, ...).
    /// </summary>
    public static class CSharpCompilationShimExtensions
    {
        /// <summary>
        /// This field must stay above every accessor field. Static field initializers run in
        /// textual order, so if it were moved below them, each accessor declared before it would
        /// read null here when it called CreateMethod.
        /// </summary>
        private static readonly System.Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.CSharpCompilation);
        /// <summary>
        /// In each accessor's Func type, the first type argument is the receiver and the last is
        /// the result. Here, Func&lt;CSharpCompilation, ITypeSymbol, ITypeSymbol,
        /// CommonConversionWrapper&gt; takes two symbols after the compilation and yields a
        /// CommonConversionWrapper. Every accessor passes WrappedType and the same empty
        /// System.Type array, so requests differ only in the name string and this delegate type.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.CSharpCompilation, Microsoft.CodeAnalysis.ITypeSymbol, Microsoft.CodeAnalysis.ITypeSymbol, CommonConversionWrapper> ClassifyCommonConversionAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.CSharpCompilation, Microsoft.CodeAnalysis.ITypeSymbol, Microsoft.CodeAnalysis.ITypeSymbol, CommonConversionWrapper>>(WrappedType, "ClassifyCommonConversion", System.Array.Empty<System.Type>());
        /// <summary>
        /// The delegate takes a name, a SymbolFilter and a CancellationToken after the receiver,
        /// and returns bool. The token is just another argument here: this class never checks it
        /// itself.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.CSharpCompilation, string, Microsoft.CodeAnalysis.SymbolFilter, System.Threading.CancellationToken, bool> ContainsSymbolsWithNameAccessor_Overload2 = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.CSharpCompilation, string, Microsoft.CodeAnalysis.SymbolFilter, System.Threading.CancellationToken, bool>>(WrappedType, "ContainsSymbolsWithName", System.Array.Empty<System.Type>());
        /// <summary>
        /// This field shares its name string with the field on the next line. The two requests
        /// differ only in that this delegate has no trailing
        /// ImmutableArray&lt;NullableAnnotation&gt; parameter, so the parameter list is the one
        /// thing that tells them apart.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.CSharpCompilation, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.ITypeSymbol>, System.Collections.Immutable.ImmutableArray<string>, System.Collections.Immutable.ImmutableArray<bool>, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.Location>, Microsoft.CodeAnalysis.INamedTypeSymbol> CreateAnonymousTypeSymbolAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.CSharpCompilation, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.ITypeSymbol>, System.Collections.Immutable.ImmutableArray<string>, System.Collections.Immutable.ImmutableArray<bool>, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.Location>, Microsoft.CodeAnalysis.INamedTypeSymbol>>(WrappedType, "CreateAnonymousTypeSymbol", System.Array.Empty<System.Type>());
        /// <summary>
        /// NullableAnnotation is not qualified, and the file has no using directives. The name is
        /// therefore looked up in ObteLin.ShimLayer and its enclosing namespaces, not in
        /// Microsoft.CodeAnalysis. The same holds for CommonConversionWrapper,
        /// EmitDifferenceOptionsWrapper, SemanticModelOptions and RuntimeCapability in the other
        /// signatures.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.CSharpCompilation, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.ITypeSymbol>, System.Collections.Immutable.ImmutableArray<string>, System.Collections.Immutable.ImmutableArray<bool>, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.Location>, System.Collections.Immutable.ImmutableArray<NullableAnnotation>, Microsoft.CodeAnalysis.INamedTypeSymbol> CreateAnonymousTypeSymbolAccessor_Overload2 = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.CSharpCompilation, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.ITypeSymbol>, System.Collections.Immutable.ImmutableArray<string>, System.Collections.Immutable.ImmutableArray<bool>, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.Location>, System.Collections.Immutable.ImmutableArray<NullableAnnotation>, Microsoft.CodeAnalysis.INamedTypeSymbol>>(WrappedType, "CreateAnonymousTypeSymbol", System.Array.Empty<System.Type>());
        /// <summary>
        /// The signature takes three values after the receiver: the element type, an int rank and a
        /// NullableAnnotation. It returns an IArrayTypeSymbol rather than the named-type result
        /// most of the other creators use.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.CSharpCompilation, Microsoft.CodeAnalysis.ITypeSymbol, int, NullableAnnotation, Microsoft.CodeAnalysis.IArrayTypeSymbol> CreateArrayTypeSymbolAccessor_Overload2 = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.CSharpCompilation, Microsoft.CodeAnalysis.ITypeSymbol, int, NullableAnnotation, Microsoft.CodeAnalysis.IArrayTypeSymbol>>(WrappedType, "CreateArrayTypeSymbol", System.Array.Empty<System.Type>());
        /// <summary>
        /// This is the shape with two ITypeSymbol parameters after the name string: a return type
        /// and one operand type.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.CSharpCompilation, string, Microsoft.CodeAnalysis.ITypeSymbol, Microsoft.CodeAnalysis.ITypeSymbol, Microsoft.CodeAnalysis.IMethodSymbol> CreateBuiltinOperatorAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.CSharpCompilation, string, Microsoft.CodeAnalysis.ITypeSymbol, Microsoft.CodeAnalysis.ITypeSymbol, Microsoft.CodeAnalysis.IMethodSymbol>>(WrappedType, "CreateBuiltinOperator", System.Array.Empty<System.Type>());
        /// <summary>
        /// This is the shape with three ITypeSymbol parameters after the name string. It shares the
        /// name with the field above, so the request is told apart only by that extra symbol
        /// parameter.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.CSharpCompilation, string, Microsoft.CodeAnalysis.ITypeSymbol, Microsoft.CodeAnalysis.ITypeSymbol, Microsoft.CodeAnalysis.ITypeSymbol, Microsoft.CodeAnalysis.IMethodSymbol> CreateBuiltinOperatorAccessor_Overload2 = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.CSharpCompilation, string, Microsoft.CodeAnalysis.ITypeSymbol, Microsoft.CodeAnalysis.ITypeSymbol, Microsoft.CodeAnalysis.ITypeSymbol, Microsoft.CodeAnalysis.IMethodSymbol>>(WrappedType, "CreateBuiltinOperator", System.Array.Empty<System.Type>());
        /// <summary>
        /// The delegate takes a containing namespace symbol and a string, and returns an
        /// INamespaceSymbol.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.CSharpCompilation, Microsoft.CodeAnalysis.INamespaceSymbol, string, Microsoft.CodeAnalysis.INamespaceSymbol> CreateErrorNamespaceSymbolAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.CSharpCompilation, Microsoft.CodeAnalysis.INamespaceSymbol, string, Microsoft.CodeAnalysis.INamespaceSymbol>>(WrappedType, "CreateErrorNamespaceSymbol", System.Array.Empty<System.Type>());
        /// <summary>
        /// The only input after the receiver is a bool, which reaches the target exactly as given.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.CSharpCompilation, bool, Microsoft.CodeAnalysis.INamedTypeSymbol> CreateNativeIntegerTypeSymbolAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.CSharpCompilation, bool, Microsoft.CodeAnalysis.INamedTypeSymbol>>(WrappedType, "CreateNativeIntegerTypeSymbol", System.Array.Empty<System.Type>());
        /// <summary>
        /// The delegate takes a single string and returns an IPreprocessingSymbol.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.CSharpCompilation, string, Microsoft.CodeAnalysis.IPreprocessingSymbol> CreatePreprocessingSymbolAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.CSharpCompilation, string, Microsoft.CodeAnalysis.IPreprocessingSymbol>>(WrappedType, "CreatePreprocessingSymbol", System.Array.Empty<System.Type>());
        /// <summary>
        /// This is the first of four accessors requesting the same name. They differ in two ways:
        /// whether the first parameter is an INamedTypeSymbol or an
        /// ImmutableArray&lt;ITypeSymbol&gt;, and whether a trailing
        /// ImmutableArray&lt;NullableAnnotation&gt; is present. This one takes the named type and
        /// has no annotations array.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.CSharpCompilation, Microsoft.CodeAnalysis.INamedTypeSymbol, System.Collections.Immutable.ImmutableArray<string>, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.Location>, Microsoft.CodeAnalysis.INamedTypeSymbol> CreateTupleTypeSymbolAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.CSharpCompilation, Microsoft.CodeAnalysis.INamedTypeSymbol, System.Collections.Immutable.ImmutableArray<string>, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.Location>, Microsoft.CodeAnalysis.INamedTypeSymbol>>(WrappedType, "CreateTupleTypeSymbol", System.Array.Empty<System.Type>());
        /// <summary>
        /// This one takes the named underlying type and also has the trailing annotations array.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.CSharpCompilation, Microsoft.CodeAnalysis.INamedTypeSymbol, System.Collections.Immutable.ImmutableArray<string>, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.Location>, System.Collections.Immutable.ImmutableArray<NullableAnnotation>, Microsoft.CodeAnalysis.INamedTypeSymbol> CreateTupleTypeSymbolAccessor_Overload2 = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.CSharpCompilation, Microsoft.CodeAnalysis.INamedTypeSymbol, System.Collections.Immutable.ImmutableArray<string>, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.Location>, System.Collections.Immutable.ImmutableArray<NullableAnnotation>, Microsoft.CodeAnalysis.INamedTypeSymbol>>(WrappedType, "CreateTupleTypeSymbol", System.Array.Empty<System.Type>());
        /// <summary>
        /// This one starts from an ImmutableArray&lt;ITypeSymbol&gt; of element types instead of a
        /// named underlying type, and has no annotations array.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.CSharpCompilation, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.ITypeSymbol>, System.Collections.Immutable.ImmutableArray<string>, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.Location>, Microsoft.CodeAnalysis.INamedTypeSymbol> CreateTupleTypeSymbolAccessor_Overload3 = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.CSharpCompilation, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.ITypeSymbol>, System.Collections.Immutable.ImmutableArray<string>, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.Location>, Microsoft.CodeAnalysis.INamedTypeSymbol>>(WrappedType, "CreateTupleTypeSymbol", System.Array.Empty<System.Type>());
        /// <summary>
        /// This one takes the element-type array plus the annotations array, which gives it the
        /// widest of the four tuple signatures.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.CSharpCompilation, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.ITypeSymbol>, System.Collections.Immutable.ImmutableArray<string>, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.Location>, System.Collections.Immutable.ImmutableArray<NullableAnnotation>, Microsoft.CodeAnalysis.INamedTypeSymbol> CreateTupleTypeSymbolAccessor_Overload4 = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.CSharpCompilation, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.ITypeSymbol>, System.Collections.Immutable.ImmutableArray<string>, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.Location>, System.Collections.Immutable.ImmutableArray<NullableAnnotation>, Microsoft.CodeAnalysis.INamedTypeSymbol>>(WrappedType, "CreateTupleTypeSymbol", System.Array.Empty<System.Type>());
        /// <summary>
        /// This delegate has eight parameters after the receiver. The EmitDifferenceOptionsWrapper
        /// comes after the three Stream parameters and before the CancellationToken.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.CSharpCompilation, Microsoft.CodeAnalysis.Emit.EmitBaseline, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.Emit.SemanticEdit>, System.Func<Microsoft.CodeAnalysis.ISymbol, bool>, System.IO.Stream, System.IO.Stream, System.IO.Stream, EmitDifferenceOptionsWrapper, System.Threading.CancellationToken, Microsoft.CodeAnalysis.Emit.EmitDifferenceResult> EmitDifferenceAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.CSharpCompilation, Microsoft.CodeAnalysis.Emit.EmitBaseline, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.Emit.SemanticEdit>, System.Func<Microsoft.CodeAnalysis.ISymbol, bool>, System.IO.Stream, System.IO.Stream, System.IO.Stream, EmitDifferenceOptionsWrapper, System.Threading.CancellationToken, Microsoft.CodeAnalysis.Emit.EmitDifferenceResult>>(WrappedType, "EmitDifference", System.Array.Empty<System.Type>());
        /// <summary>
        /// This delegate is the same as the one above minus the options parameter, so it has seven
        /// parameters after the receiver.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.CSharpCompilation, Microsoft.CodeAnalysis.Emit.EmitBaseline, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.Emit.SemanticEdit>, System.Func<Microsoft.CodeAnalysis.ISymbol, bool>, System.IO.Stream, System.IO.Stream, System.IO.Stream, System.Threading.CancellationToken, Microsoft.CodeAnalysis.Emit.EmitDifferenceResult> EmitDifferenceAccessor_Overload3 = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.CSharpCompilation, Microsoft.CodeAnalysis.Emit.EmitBaseline, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.Emit.SemanticEdit>, System.Func<Microsoft.CodeAnalysis.ISymbol, bool>, System.IO.Stream, System.IO.Stream, System.IO.Stream, System.Threading.CancellationToken, Microsoft.CodeAnalysis.Emit.EmitDifferenceResult>>(WrappedType, "EmitDifference", System.Array.Empty<System.Type>());
        /// <summary>
        /// The SemanticModelOptions parameter follows the syntax tree, and the result is a
        /// SemanticModel.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.CSharpCompilation, Microsoft.CodeAnalysis.SyntaxTree, SemanticModelOptions, Microsoft.CodeAnalysis.SemanticModel> GetSemanticModelAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.CSharpCompilation, Microsoft.CodeAnalysis.SyntaxTree, SemanticModelOptions, Microsoft.CodeAnalysis.SemanticModel>>(WrappedType, "GetSemanticModel", System.Array.Empty<System.Type>());
        /// <summary>
        /// The result is typed as IEnumerable&lt;ISymbol&gt;. The method using it hands that object
        /// back as is, with no copying or materialisation in this class.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.CSharpCompilation, string, Microsoft.CodeAnalysis.SymbolFilter, System.Threading.CancellationToken, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.ISymbol>> GetSymbolsWithNameAccessor_Overload2 = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.CSharpCompilation, string, Microsoft.CodeAnalysis.SymbolFilter, System.Threading.CancellationToken, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.ISymbol>>>(WrappedType, "GetSymbolsWithName", System.Array.Empty<System.Type>());
        /// <summary>
        /// The delegate takes a metadata name string and returns an ImmutableArray of named type
        /// symbols.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.CSharpCompilation, string, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.INamedTypeSymbol>> GetTypesByMetadataNameAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.CSharpCompilation, string, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.INamedTypeSymbol>>>(WrappedType, "GetTypesByMetadataName", System.Array.Empty<System.Type>());
        /// <summary>
        /// The delegate takes a Diagnostic and returns an ImmutableArray of AssemblyIdentity
        /// values.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.CSharpCompilation, Microsoft.CodeAnalysis.Diagnostic, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.AssemblyIdentity>> GetUnreferencedAssemblyIdentitiesAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.CSharpCompilation, Microsoft.CodeAnalysis.Diagnostic, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.AssemblyIdentity>>>(WrappedType, "GetUnreferencedAssemblyIdentities", System.Array.Empty<System.Type>());
        /// <summary>
        /// The CancellationToken is the only input after the receiver.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.CSharpCompilation, System.Threading.CancellationToken, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.MetadataReference>> GetUsedAssemblyReferencesAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.CSharpCompilation, System.Threading.CancellationToken, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.MetadataReference>>>(WrappedType, "GetUsedAssemblyReferences", System.Array.Empty<System.Type>());
        /// <summary>
        /// Both parameters are ITypeSymbol, so the delegate type cannot catch the two being
        /// swapped.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.CSharpCompilation, Microsoft.CodeAnalysis.ITypeSymbol, Microsoft.CodeAnalysis.ITypeSymbol, bool> HasImplicitConversionAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.CSharpCompilation, Microsoft.CodeAnalysis.ITypeSymbol, Microsoft.CodeAnalysis.ITypeSymbol, bool>>(WrappedType, "HasImplicitConversion", System.Array.Empty<System.Type>());
        /// <summary>
        /// The first two parameters are both ISymbol, so a swapped symbol and within still compile
        /// and bind to this delegate.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.CSharpCompilation, Microsoft.CodeAnalysis.ISymbol, Microsoft.CodeAnalysis.ISymbol, Microsoft.CodeAnalysis.ITypeSymbol, bool> IsSymbolAccessibleWithinAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.CSharpCompilation, Microsoft.CodeAnalysis.ISymbol, Microsoft.CodeAnalysis.ISymbol, Microsoft.CodeAnalysis.ITypeSymbol, bool>>(WrappedType, "IsSymbolAccessibleWithin", System.Array.Empty<System.Type>());
        /// <summary>
        /// This is the last initializer to run. If CreateMethod throws while building this field or
        /// any earlier one, the type initializer fails. Every later use of any member of this class
        /// then throws TypeInitializationException, not only calls to the affected method.
        /// </summary>
        private static readonly System.Func<Microsoft.CodeAnalysis.CSharp.CSharpCompilation, RuntimeCapability, bool> SupportsRuntimeCapabilityAccessor = ObteLin.ShimLayer.Common.AccessorFactory.CreateMethod<System.Func<Microsoft.CodeAnalysis.CSharp.CSharpCompilation, RuntimeCapability, bool>>(WrappedType, "SupportsRuntimeCapability", System.Array.Empty<System.Type>());
        /// <summary>
        /// Each public method is a single expression that passes its arguments in declared order,
        /// and none checks for null along the way. Here source goes first and destination second.
        /// Swapping them at a call site still compiles, because both are ITypeSymbol.
        /// </summary>
        public static CommonConversionWrapper ClassifyCommonConversion(this Microsoft.CodeAnalysis.CSharp.CSharpCompilation wrappedInstance, Microsoft.CodeAnalysis.ITypeSymbol source, Microsoft.CodeAnalysis.ITypeSymbol destination) => ClassifyCommonConversionAccessor(wrappedInstance, source, destination);
        /// <summary>
        /// The bool comes straight from the delegate. The filter and token reach it unchanged.
        /// </summary>
        public static bool ContainsSymbolsWithName(this Microsoft.CodeAnalysis.CSharp.CSharpCompilation wrappedInstance, string name, Microsoft.CodeAnalysis.SymbolFilter filter, System.Threading.CancellationToken cancellationToken) => ContainsSymbolsWithNameAccessor_Overload2(wrappedInstance, name, filter, cancellationToken);
        /// <summary>
        /// A call with four arrays binds here. Adding a fifth, NullableAnnotation array at the call
        /// site selects the next method instead.
        /// </summary>
        public static Microsoft.CodeAnalysis.INamedTypeSymbol CreateAnonymousTypeSymbol(this Microsoft.CodeAnalysis.CSharp.CSharpCompilation wrappedInstance, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.ITypeSymbol> memberTypes, System.Collections.Immutable.ImmutableArray<string> memberNames, System.Collections.Immutable.ImmutableArray<bool> memberIsReadOnly, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.Location> memberLocations) => CreateAnonymousTypeSymbolAccessor(wrappedInstance, memberTypes, memberNames, memberIsReadOnly, memberLocations);
        /// <summary>
        /// memberNullableAnnotations is passed last, matching where the extra
        /// ImmutableArray&lt;NullableAnnotation&gt; sits in
        /// CreateAnonymousTypeSymbolAccessor_Overload2.
        /// </summary>
        public static Microsoft.CodeAnalysis.INamedTypeSymbol CreateAnonymousTypeSymbol(this Microsoft.CodeAnalysis.CSharp.CSharpCompilation wrappedInstance, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.ITypeSymbol> memberTypes, System.Collections.Immutable.ImmutableArray<string> memberNames, System.Collections.Immutable.ImmutableArray<bool> memberIsReadOnly, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.Location> memberLocations, System.Collections.Immutable.ImmutableArray<NullableAnnotation> memberNullableAnnotations) => CreateAnonymousTypeSymbolAccessor_Overload2(wrappedInstance, memberTypes, memberNames, memberIsReadOnly, memberLocations, memberNullableAnnotations);
        /// <summary>
        /// rank is passed through with no range check. A call with rank 2, for example, reaches the
        /// delegate as 2, between elementType and elementNullableAnnotation.
        /// </summary>
        public static Microsoft.CodeAnalysis.IArrayTypeSymbol CreateArrayTypeSymbol(this Microsoft.CodeAnalysis.CSharp.CSharpCompilation wrappedInstance, Microsoft.CodeAnalysis.ITypeSymbol elementType, int rank, NullableAnnotation elementNullableAnnotation) => CreateArrayTypeSymbolAccessor_Overload2(wrappedInstance, elementType, rank, elementNullableAnnotation);
        /// <summary>
        /// A call with a name and two type symbols resolves here. The order is returnType then
        /// operandType.
        /// </summary>
        public static Microsoft.CodeAnalysis.IMethodSymbol CreateBuiltinOperator(this Microsoft.CodeAnalysis.CSharp.CSharpCompilation wrappedInstance, string name, Microsoft.CodeAnalysis.ITypeSymbol returnType, Microsoft.CodeAnalysis.ITypeSymbol operandType) => CreateBuiltinOperatorAccessor(wrappedInstance, name, returnType, operandType);
        /// <summary>
        /// A call with a name and three type symbols resolves here. The order is returnType,
        /// leftType, rightType, all the same type, so only position keeps them distinct.
        /// </summary>
        public static Microsoft.CodeAnalysis.IMethodSymbol CreateBuiltinOperator(this Microsoft.CodeAnalysis.CSharp.CSharpCompilation wrappedInstance, string name, Microsoft.CodeAnalysis.ITypeSymbol returnType, Microsoft.CodeAnalysis.ITypeSymbol leftType, Microsoft.CodeAnalysis.ITypeSymbol rightType) => CreateBuiltinOperatorAccessor_Overload2(wrappedInstance, name, returnType, leftType, rightType);
        /// <summary>
        /// container is passed before name, matching the delegate's parameter order.
        /// </summary>
        public static Microsoft.CodeAnalysis.INamespaceSymbol CreateErrorNamespaceSymbol(this Microsoft.CodeAnalysis.CSharp.CSharpCompilation wrappedInstance, Microsoft.CodeAnalysis.INamespaceSymbol container, string name) => CreateErrorNamespaceSymbolAccessor(wrappedInstance, container, name);
        /// <summary>
        /// signed reaches the delegate unchanged. Both true and false are passed without any check
        /// here.
        /// </summary>
        public static Microsoft.CodeAnalysis.INamedTypeSymbol CreateNativeIntegerTypeSymbol(this Microsoft.CodeAnalysis.CSharp.CSharpCompilation wrappedInstance, bool signed) => CreateNativeIntegerTypeSymbolAccessor(wrappedInstance, signed);
        /// <summary>
        /// name is forwarded as given, with no null or empty-string check in this method.
        /// </summary>
        public static Microsoft.CodeAnalysis.IPreprocessingSymbol CreatePreprocessingSymbol(this Microsoft.CodeAnalysis.CSharp.CSharpCompilation wrappedInstance, string name) => CreatePreprocessingSymbolAccessor(wrappedInstance, name);
        /// <summary>
        /// A call with an INamedTypeSymbol and two arrays resolves here. elementNames and
        /// elementLocations keep their order.
        /// </summary>
        public static Microsoft.CodeAnalysis.INamedTypeSymbol CreateTupleTypeSymbol(this Microsoft.CodeAnalysis.CSharp.CSharpCompilation wrappedInstance, Microsoft.CodeAnalysis.INamedTypeSymbol underlyingType, System.Collections.Immutable.ImmutableArray<string> elementNames, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.Location> elementLocations) => CreateTupleTypeSymbolAccessor(wrappedInstance, underlyingType, elementNames, elementLocations);
        /// <summary>
        /// This is the same call as above plus elementNullableAnnotations, which moves it to
        /// CreateTupleTypeSymbolAccessor_Overload2.
        /// </summary>
        public static Microsoft.CodeAnalysis.INamedTypeSymbol CreateTupleTypeSymbol(this Microsoft.CodeAnalysis.CSharp.CSharpCompilation wrappedInstance, Microsoft.CodeAnalysis.INamedTypeSymbol underlyingType, System.Collections.Immutable.ImmutableArray<string> elementNames, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.Location> elementLocations, System.Collections.Immutable.ImmutableArray<NullableAnnotation> elementNullableAnnotations) => CreateTupleTypeSymbolAccessor_Overload2(wrappedInstance, underlyingType, elementNames, elementLocations, elementNullableAnnotations);
        /// <summary>
        /// Passing an ImmutableArray&lt;ITypeSymbol&gt; instead of a named type selects this method
        /// and Overload3.
        /// </summary>
        public static Microsoft.CodeAnalysis.INamedTypeSymbol CreateTupleTypeSymbol(this Microsoft.CodeAnalysis.CSharp.CSharpCompilation wrappedInstance, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.ITypeSymbol> elementTypes, System.Collections.Immutable.ImmutableArray<string> elementNames, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.Location> elementLocations) => CreateTupleTypeSymbolAccessor_Overload3(wrappedInstance, elementTypes, elementNames, elementLocations);
        /// <summary>
        /// Passing element types together with an annotations array selects this method and
        /// Overload4.
        /// </summary>
        public static Microsoft.CodeAnalysis.INamedTypeSymbol CreateTupleTypeSymbol(this Microsoft.CodeAnalysis.CSharp.CSharpCompilation wrappedInstance, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.ITypeSymbol> elementTypes, System.Collections.Immutable.ImmutableArray<string> elementNames, System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.Location> elementLocations, System.Collections.Immutable.ImmutableArray<NullableAnnotation> elementNullableAnnotations) => CreateTupleTypeSymbolAccessor_Overload4(wrappedInstance, elementTypes, elementNames, elementLocations, elementNullableAnnotations);
        /// <summary>
        /// All three streams share one type, so their order (metadata, IL, then PDB) is kept only
        /// by position. Swapping two of them at a call site still compiles.
        /// </summary>
        public static Microsoft.CodeAnalysis.Emit.EmitDifferenceResult EmitDifference(this Microsoft.CodeAnalysis.CSharp.CSharpCompilation wrappedInstance, Microsoft.CodeAnalysis.Emit.EmitBaseline baseline, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.Emit.SemanticEdit> edits, System.Func<Microsoft.CodeAnalysis.ISymbol, bool> isAddedSymbol, System.IO.Stream metadataStream, System.IO.Stream ilStream, System.IO.Stream pdbStream, EmitDifferenceOptionsWrapper options, System.Threading.CancellationToken cancellationToken) => EmitDifferenceAccessor(wrappedInstance, baseline, edits, isAddedSymbol, metadataStream, ilStream, pdbStream, options, cancellationToken);
        /// <summary>
        /// A call that leaves out the options resolves here. It forwards the same arguments as
        /// above, minus options, to Overload3.
        /// </summary>
        public static Microsoft.CodeAnalysis.Emit.EmitDifferenceResult EmitDifference(this Microsoft.CodeAnalysis.CSharp.CSharpCompilation wrappedInstance, Microsoft.CodeAnalysis.Emit.EmitBaseline baseline, System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.Emit.SemanticEdit> edits, System.Func<Microsoft.CodeAnalysis.ISymbol, bool> isAddedSymbol, System.IO.Stream metadataStream, System.IO.Stream ilStream, System.IO.Stream pdbStream, System.Threading.CancellationToken cancellationToken) => EmitDifferenceAccessor_Overload3(wrappedInstance, baseline, edits, isAddedSymbol, metadataStream, ilStream, pdbStream, cancellationToken);
        /// <summary>
        /// syntaxTree and options are passed in declared order, and the SemanticModel comes
        /// straight back.
        /// </summary>
        public static Microsoft.CodeAnalysis.SemanticModel GetSemanticModel(this Microsoft.CodeAnalysis.CSharp.CSharpCompilation wrappedInstance, Microsoft.CodeAnalysis.SyntaxTree syntaxTree, SemanticModelOptions options) => GetSemanticModelAccessor(wrappedInstance, syntaxTree, options);
        /// <summary>
        /// name, filter and cancellationToken are forwarded in order. The returned sequence is the
        /// delegate's own object.
        /// </summary>
        public static System.Collections.Generic.IEnumerable<Microsoft.CodeAnalysis.ISymbol> GetSymbolsWithName(this Microsoft.CodeAnalysis.CSharp.CSharpCompilation wrappedInstance, string name, Microsoft.CodeAnalysis.SymbolFilter filter, System.Threading.CancellationToken cancellationToken) => GetSymbolsWithNameAccessor_Overload2(wrappedInstance, name, filter, cancellationToken);
        /// <summary>
        /// fullyQualifiedMetadataName reaches the delegate unaltered, and its ImmutableArray is
        /// returned unchanged.
        /// </summary>
        public static System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.INamedTypeSymbol> GetTypesByMetadataName(this Microsoft.CodeAnalysis.CSharp.CSharpCompilation wrappedInstance, string fullyQualifiedMetadataName) => GetTypesByMetadataNameAccessor(wrappedInstance, fullyQualifiedMetadataName);
        /// <summary>
        /// The single diagnostic argument is forwarded, and the delegate's ImmutableArray is
        /// returned as is.
        /// </summary>
        public static System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.AssemblyIdentity> GetUnreferencedAssemblyIdentities(this Microsoft.CodeAnalysis.CSharp.CSharpCompilation wrappedInstance, Microsoft.CodeAnalysis.Diagnostic diagnostic) => GetUnreferencedAssemblyIdentitiesAccessor(wrappedInstance, diagnostic);
        /// <summary>
        /// Only the token is forwarded after the receiver, and the ImmutableArray result is
        /// returned unchanged.
        /// </summary>
        public static System.Collections.Immutable.ImmutableArray<Microsoft.CodeAnalysis.MetadataReference> GetUsedAssemblyReferences(this Microsoft.CodeAnalysis.CSharp.CSharpCompilation wrappedInstance, System.Threading.CancellationToken cancellationToken) => GetUsedAssemblyReferencesAccessor(wrappedInstance, cancellationToken);
        /// <summary>
        /// fromType goes first and toType second. Reversing them still compiles, because both are
        /// ITypeSymbol.
        /// </summary>
        public static bool HasImplicitConversion(this Microsoft.CodeAnalysis.CSharp.CSharpCompilation wrappedInstance, Microsoft.CodeAnalysis.ITypeSymbol fromType, Microsoft.CodeAnalysis.ITypeSymbol toType) => HasImplicitConversionAccessor(wrappedInstance, fromType, toType);
        /// <summary>
        /// The order is symbol, within, then throughType. This method forwards each one as
        /// received, including a null throughType.
        /// </summary>
        public static bool IsSymbolAccessibleWithin(this Microsoft.CodeAnalysis.CSharp.CSharpCompilation wrappedInstance, Microsoft.CodeAnalysis.ISymbol symbol, Microsoft.CodeAnalysis.ISymbol within, Microsoft.CodeAnalysis.ITypeSymbol throughType) => IsSymbolAccessibleWithinAccessor(wrappedInstance, symbol, within, throughType);
        /// <summary>
        /// The capability value is forwarded as is, and the delegate's bool is the result.
        /// </summary>
        public static bool SupportsRuntimeCapability(this Microsoft.CodeAnalysis.CSharp.CSharpCompilation wrappedInstance, RuntimeCapability capability) => SupportsRuntimeCapabilityAccessor(wrappedInstance, capability);
    }
}
