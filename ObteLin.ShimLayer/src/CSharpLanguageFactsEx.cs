/*
 * Exposes C# compiler helper methods and properties through typed delegates that are created once,
 * when each class is initialized, instead of through direct calls. Each of the four static classes
 * holds a Type and a set of static readonly delegate fields. The Type comes from
 * TypeRegister.LatestType by full name, or from typeof for the parse options class, and
 * AccessorFactory builds each delegate from that Type and a member name. The public methods do no
 * work of their own: each passes its arguments unchanged to one delegate field and returns that
 * delegate's result. C# runs static field initializers in declaration order, so each class's Type
 * field must be declared before the delegate fields that read it.
 */
using System;
using System.Collections.Immutable;
using System.Threading;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer
{
    /// <summary>
    /// Extension methods on SemanticModel and on several operation and syntax wrappers, each backed
    /// by one accessor field at the end of the class. The class has no static constructor, so all
    /// its accessor fields are initialized together before any of them is first used. If one of
    /// those initializers throws, the runtime raises a TypeInitializationException, and every
    /// member of the class becomes unusable, not only the one that failed.
    /// </summary>
    public static class CSharpExtensionsEx
    {
        /// <summary>
        /// Found by full metadata name, with null as the second argument. Every accessor field in
        /// this class is built from this Type, and it sits above them so its initializer runs
        /// first.
        /// </summary>
        static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.CSharp.CSharpExtensions", null);

        /// <summary>
        /// Both AnalyzeDataFlow forms bind to the same member name. The two accessor fields differ
        /// only in the delegate type given to AccessorFactory, which is the one thing that
        /// separates the ConstructorInitializerSyntax form from the primary-constructor form.
        /// </summary>
        public static DataFlowAnalysis AnalyzeDataFlow(this SemanticModel semanticModel, ConstructorInitializerSyntax constructorInitializer) =>
            AnalyzeDataFlowAccessor(semanticModel, constructorInitializer);

        /// <summary>
        /// The wrapper is passed to the accessor as it is, with no unwrapping here, so the
        /// accessor's delegate type must keep exactly this parameter type.
        /// </summary>
        public static DataFlowAnalysis AnalyzeDataFlow(this SemanticModel semanticModel, PrimaryConstructorBaseTypeSyntaxWrapper primaryConstructorBaseType) =>
            AnalyzeDataFlowAccessor_Overload3(semanticModel, primaryConstructorBaseType);

        /// <summary>
        /// Await-using declarations and await-using statements share one member name. Only the
        /// LocalDeclarationStatementSyntax or UsingStatementSyntax parameter in each accessor's
        /// delegate type tells them apart.
        /// </summary>
        public static AwaitExpressionInfo GetAwaitExpressionInfo(this SemanticModel semanticModel, LocalDeclarationStatementSyntax awaitUsingDeclaration) =>
            GetAwaitExpressionInfoAccessor_Overload2(semanticModel, awaitUsingDeclaration);

        public static AwaitExpressionInfo GetAwaitExpressionInfo(this SemanticModel semanticModel, UsingStatementSyntax awaitUsingStatement) =>
            GetAwaitExpressionInfoAccessor_Overload3(semanticModel, awaitUsingStatement);

        /// <summary>
        /// No SemanticModel is involved: the conversion is read from the operation wrapper alone,
        /// so its accessor is a one-argument Func.
        /// </summary>
        public static Conversion GetConversion(this IConversionOperationWrapper conversionExpression) =>
            GetConversionAccessor(conversionExpression);

        /// <summary>
        /// This is the first of seven GetDeclaredSymbol overloads, and each passes its cancellation
        /// token through unchanged. Their return types (IMethodSymbol, INamedTypeSymbol,
        /// INamespaceSymbol or ISymbol) are fixed by the result type of each accessor's Func, not
        /// checked here.
        /// </summary>
        public static IMethodSymbol GetDeclaredSymbol(this SemanticModel semanticModel, CompilationUnitSyntax declarationSyntax, CancellationToken cancellationToken) =>
            GetDeclaredSymbolAccessor_Overload11(semanticModel, declarationSyntax, cancellationToken);

        public static IMethodSymbol GetDeclaredSymbol(this SemanticModel semanticModel, LocalFunctionStatementSyntaxWrapper node, CancellationToken cancellationToken) =>
            GetDeclaredSymbolAccessor_Overload12(semanticModel, node, cancellationToken);

        /// <summary>
        /// This is the only GetDeclaredSymbol overload here that returns INamedTypeSymbol. Its
        /// accessor Func must end in that same type, or the public signature and the delegate
        /// disagree.
        /// </summary>
        public static INamedTypeSymbol GetDeclaredSymbol(this SemanticModel semanticModel, TupleExpressionSyntaxWrapper declaratorSyntax, CancellationToken cancellationToken) =>
            GetDeclaredSymbolAccessor_Overload16(semanticModel, declaratorSyntax, cancellationToken);

        public static INamespaceSymbol GetDeclaredSymbol(this SemanticModel semanticModel, FileScopedNamespaceDeclarationSyntaxWrapper declarationSyntax, CancellationToken cancellationToken) =>
            GetDeclaredSymbolAccessor_Overload17(semanticModel, declarationSyntax, cancellationToken);

        /// <summary>
        /// This overload and the two after it return the general ISymbol. Callers must test or cast
        /// the result themselves before they can use members of a more specific symbol type.
        /// </summary>
        public static ISymbol GetDeclaredSymbol(this SemanticModel semanticModel, ArgumentSyntax declaratorSyntax, CancellationToken cancellationToken) =>
            GetDeclaredSymbolAccessor_Overload26(semanticModel, declaratorSyntax, cancellationToken);

        public static ISymbol GetDeclaredSymbol(this SemanticModel semanticModel, SingleVariableDesignationSyntaxWrapper designationSyntax, CancellationToken cancellationToken) =>
            GetDeclaredSymbolAccessor_Overload29(semanticModel, designationSyntax, cancellationToken);

        public static ISymbol GetDeclaredSymbol(this SemanticModel semanticModel, TupleElementSyntaxWrapper declarationSyntax, CancellationToken cancellationToken) =>
            GetDeclaredSymbolAccessor_Overload30(semanticModel, declarationSyntax, cancellationToken);

        /// <summary>
        /// GetDeconstructionInfo has two forms, one for an assignment and one for a
        /// foreach-variable wrapper, bound under the same member name. Both return the
        /// DeconstructionInfoWrapper that their accessor yields, unchanged.
        /// </summary>
        public static DeconstructionInfoWrapper GetDeconstructionInfo(this SemanticModel semanticModel, AssignmentExpressionSyntax assignment) =>
            GetDeconstructionInfoAccessor(semanticModel, assignment);

        public static DeconstructionInfoWrapper GetDeconstructionInfo(this SemanticModel semanticModel, ForEachVariableStatementSyntaxWrapper @foreach) =>
            GetDeconstructionInfoAccessor_Overload2(semanticModel, @foreach);

        /// <summary>
        /// Reads the element conversion from a spread operation wrapper. Like GetConversion, it
        /// needs only the operation and no SemanticModel.
        /// </summary>
        public static Conversion GetElementConversion(this ISpreadOperationWrapper spread) =>
            GetElementConversionAccessor(spread);

        /// <summary>
        /// Takes the wrapper that covers the foreach statement forms and returns the accessor's
        /// ForEachStatementInfo as is.
        /// </summary>
        public static ForEachStatementInfo GetForEachStatementInfo(this SemanticModel semanticModel, CommonForEachStatementSyntaxWrapper forEachStatement) =>
            GetForEachStatementInfoAccessor(semanticModel, forEachStatement);

        /// <summary>
        /// GetInConversion and GetOutConversion take the same ICompoundAssignmentOperationWrapper
        /// type and share a delegate type. Only the member name string in each accessor field tells
        /// them apart, so swapping those strings would silently swap the two conversions.
        /// </summary>
        public static Conversion GetInConversion(this ICompoundAssignmentOperationWrapper compoundAssignment) =>
            GetInConversionAccessor(compoundAssignment);

        /// <summary>
        /// The InterceptableLocationWrapper returned here is the input type of
        /// GetInterceptsLocationAttributeSyntax below, so the two calls chain: the first result can
        /// be passed straight to the second.
        /// </summary>
        public static InterceptableLocationWrapper GetInterceptableLocation(this SemanticModel semanticModel, InvocationExpressionSyntax node, CancellationToken cancellationToken) =>
            GetInterceptableLocationAccessor(semanticModel, node, cancellationToken);

        /// <summary>
        /// Takes the same semantic model, invocation node and token as GetInterceptableLocation,
        /// but returns an IMethodSymbol instead of a location wrapper.
        /// </summary>
        public static IMethodSymbol GetInterceptorMethod(this SemanticModel semanticModel, InvocationExpressionSyntax node, CancellationToken cancellationToken) =>
            GetInterceptorMethodAccessor(semanticModel, node, cancellationToken);

        /// <summary>
        /// Turns a location wrapper into a string; the string is returned as the accessor produced
        /// it.
        /// </summary>
        public static string GetInterceptsLocationAttributeSyntax(this InterceptableLocationWrapper location) =>
            GetInterceptsLocationAttributeSyntaxAccessor(location);

        public static Conversion GetOutConversion(this ICompoundAssignmentOperationWrapper compoundAssignment) =>
            GetOutConversionAccessor(compoundAssignment);

        /// <summary>
        /// Takes an int position instead of a cancellation token. The order semanticModel,
        /// position, node must match the accessor's Func parameter order exactly, because the
        /// delegate binds by that signature.
        /// </summary>
        public static SymbolInfo GetSpeculativeSymbolInfo(this SemanticModel semanticModel, int position, PrimaryConstructorBaseTypeSyntaxWrapper constructorInitializer) =>
            GetSpeculativeSymbolInfoAccessor_Overload5(semanticModel, position, constructorInitializer);

        /// <summary>
        /// Same primary-constructor wrapper as the speculative lookup above, but with a
        /// cancellation token and no position.
        /// </summary>
        public static SymbolInfo GetSymbolInfo(this SemanticModel semanticModel, PrimaryConstructorBaseTypeSyntaxWrapper constructorInitializer, CancellationToken cancellationToken) =>
            GetSymbolInfoAccessor_Overload6(semanticModel, constructorInitializer, cancellationToken);

        /// <summary>
        /// Reads the value conversion from a coalesce operation wrapper alone.
        /// </summary>
        public static Conversion GetValueConversion(this ICoalesceOperationWrapper coalesceExpression) =>
            GetValueConversionAccessor(coalesceExpression);

        /// <summary>
        /// Func cannot carry an out parameter, so this method forwards through the named delegate
        /// type declared near the end of the class. The delegate call assigns speculativeModel,
        /// which is returned with the bool as is.
        /// </summary>
        public static bool TryGetSpeculativeSemanticModel(this SemanticModel semanticModel, int position, PrimaryConstructorBaseTypeSyntaxWrapper constructorInitializer, out SemanticModel speculativeModel) =>
            TryGetSpeculativeSemanticModelAccessor_Overload6(semanticModel, position, constructorInitializer, out speculativeModel);

        /// <summary>
        /// Each accessor field is built once from WrappedType and a member name. The generic
        /// delegate type given to AccessorFactory fixes the parameter and return types that the
        /// matching public method above relies on. Where a member name is overloaded, the same name
        /// string appears in several fields, each with a different delegate type.
        /// </summary>
        static readonly Func<SemanticModel, ConstructorInitializerSyntax, DataFlowAnalysis> AnalyzeDataFlowAccessor = AccessorFactory.CreateStaticMethod<Func<SemanticModel, ConstructorInitializerSyntax, DataFlowAnalysis>>(WrappedType, "AnalyzeDataFlow");
        static readonly Func<SemanticModel, PrimaryConstructorBaseTypeSyntaxWrapper, DataFlowAnalysis> AnalyzeDataFlowAccessor_Overload3 = AccessorFactory.CreateStaticMethod<Func<SemanticModel, PrimaryConstructorBaseTypeSyntaxWrapper, DataFlowAnalysis>>(WrappedType, "AnalyzeDataFlow");
        static readonly Func<SemanticModel, LocalDeclarationStatementSyntax, AwaitExpressionInfo> GetAwaitExpressionInfoAccessor_Overload2 = AccessorFactory.CreateStaticMethod<Func<SemanticModel, LocalDeclarationStatementSyntax, AwaitExpressionInfo>>(WrappedType, "GetAwaitExpressionInfo");
        static readonly Func<SemanticModel, UsingStatementSyntax, AwaitExpressionInfo> GetAwaitExpressionInfoAccessor_Overload3 = AccessorFactory.CreateStaticMethod<Func<SemanticModel, UsingStatementSyntax, AwaitExpressionInfo>>(WrappedType, "GetAwaitExpressionInfo");
        static readonly Func<IConversionOperationWrapper, Conversion> GetConversionAccessor = AccessorFactory.CreateStaticMethod<Func<IConversionOperationWrapper, Conversion>>(WrappedType, "GetConversion");
        static readonly Func<SemanticModel, CompilationUnitSyntax, CancellationToken, IMethodSymbol> GetDeclaredSymbolAccessor_Overload11 = AccessorFactory.CreateStaticMethod<Func<SemanticModel, CompilationUnitSyntax, CancellationToken, IMethodSymbol>>(WrappedType, "GetDeclaredSymbol");
        static readonly Func<SemanticModel, LocalFunctionStatementSyntaxWrapper, CancellationToken, IMethodSymbol> GetDeclaredSymbolAccessor_Overload12 = AccessorFactory.CreateStaticMethod<Func<SemanticModel, LocalFunctionStatementSyntaxWrapper, CancellationToken, IMethodSymbol>>(WrappedType, "GetDeclaredSymbol");
        static readonly Func<SemanticModel, TupleExpressionSyntaxWrapper, CancellationToken, INamedTypeSymbol> GetDeclaredSymbolAccessor_Overload16 = AccessorFactory.CreateStaticMethod<Func<SemanticModel, TupleExpressionSyntaxWrapper, CancellationToken, INamedTypeSymbol>>(WrappedType, "GetDeclaredSymbol");
        static readonly Func<SemanticModel, FileScopedNamespaceDeclarationSyntaxWrapper, CancellationToken, INamespaceSymbol> GetDeclaredSymbolAccessor_Overload17 = AccessorFactory.CreateStaticMethod<Func<SemanticModel, FileScopedNamespaceDeclarationSyntaxWrapper, CancellationToken, INamespaceSymbol>>(WrappedType, "GetDeclaredSymbol");
        static readonly Func<SemanticModel, ArgumentSyntax, CancellationToken, ISymbol> GetDeclaredSymbolAccessor_Overload26 = AccessorFactory.CreateStaticMethod<Func<SemanticModel, ArgumentSyntax, CancellationToken, ISymbol>>(WrappedType, "GetDeclaredSymbol");
        static readonly Func<SemanticModel, SingleVariableDesignationSyntaxWrapper, CancellationToken, ISymbol> GetDeclaredSymbolAccessor_Overload29 = AccessorFactory.CreateStaticMethod<Func<SemanticModel, SingleVariableDesignationSyntaxWrapper, CancellationToken, ISymbol>>(WrappedType, "GetDeclaredSymbol");
        static readonly Func<SemanticModel, TupleElementSyntaxWrapper, CancellationToken, ISymbol> GetDeclaredSymbolAccessor_Overload30 = AccessorFactory.CreateStaticMethod<Func<SemanticModel, TupleElementSyntaxWrapper, CancellationToken, ISymbol>>(WrappedType, "GetDeclaredSymbol");
        static readonly Func<SemanticModel, AssignmentExpressionSyntax, DeconstructionInfoWrapper> GetDeconstructionInfoAccessor = AccessorFactory.CreateStaticMethod<Func<SemanticModel, AssignmentExpressionSyntax, DeconstructionInfoWrapper>>(WrappedType, "GetDeconstructionInfo");
        static readonly Func<SemanticModel, ForEachVariableStatementSyntaxWrapper, DeconstructionInfoWrapper> GetDeconstructionInfoAccessor_Overload2 = AccessorFactory.CreateStaticMethod<Func<SemanticModel, ForEachVariableStatementSyntaxWrapper, DeconstructionInfoWrapper>>(WrappedType, "GetDeconstructionInfo");
        static readonly Func<ISpreadOperationWrapper, Conversion> GetElementConversionAccessor = AccessorFactory.CreateStaticMethod<Func<ISpreadOperationWrapper, Conversion>>(WrappedType, "GetElementConversion");
        static readonly Func<SemanticModel, CommonForEachStatementSyntaxWrapper, ForEachStatementInfo> GetForEachStatementInfoAccessor = AccessorFactory.CreateStaticMethod<Func<SemanticModel, CommonForEachStatementSyntaxWrapper, ForEachStatementInfo>>(WrappedType, "GetForEachStatementInfo");
        static readonly Func<ICompoundAssignmentOperationWrapper, Conversion> GetInConversionAccessor = AccessorFactory.CreateStaticMethod<Func<ICompoundAssignmentOperationWrapper, Conversion>>(WrappedType, "GetInConversion");
        static readonly Func<SemanticModel, InvocationExpressionSyntax, CancellationToken, InterceptableLocationWrapper> GetInterceptableLocationAccessor = AccessorFactory.CreateStaticMethod<Func<SemanticModel, InvocationExpressionSyntax, CancellationToken, InterceptableLocationWrapper>>(WrappedType, "GetInterceptableLocation");
        static readonly Func<SemanticModel, InvocationExpressionSyntax, CancellationToken, IMethodSymbol> GetInterceptorMethodAccessor = AccessorFactory.CreateStaticMethod<Func<SemanticModel, InvocationExpressionSyntax, CancellationToken, IMethodSymbol>>(WrappedType, "GetInterceptorMethod");
        static readonly Func<InterceptableLocationWrapper, string> GetInterceptsLocationAttributeSyntaxAccessor = AccessorFactory.CreateStaticMethod<Func<InterceptableLocationWrapper, string>>(WrappedType, "GetInterceptsLocationAttributeSyntax");
        static readonly Func<ICompoundAssignmentOperationWrapper, Conversion> GetOutConversionAccessor = AccessorFactory.CreateStaticMethod<Func<ICompoundAssignmentOperationWrapper, Conversion>>(WrappedType, "GetOutConversion");
        static readonly Func<SemanticModel, int, PrimaryConstructorBaseTypeSyntaxWrapper, SymbolInfo> GetSpeculativeSymbolInfoAccessor_Overload5 = AccessorFactory.CreateStaticMethod<Func<SemanticModel, int, PrimaryConstructorBaseTypeSyntaxWrapper, SymbolInfo>>(WrappedType, "GetSpeculativeSymbolInfo");
        static readonly Func<SemanticModel, PrimaryConstructorBaseTypeSyntaxWrapper, CancellationToken, SymbolInfo> GetSymbolInfoAccessor_Overload6 = AccessorFactory.CreateStaticMethod<Func<SemanticModel, PrimaryConstructorBaseTypeSyntaxWrapper, CancellationToken, SymbolInfo>>(WrappedType, "GetSymbolInfo");
        static readonly Func<ICoalesceOperationWrapper, Conversion> GetValueConversionAccessor = AccessorFactory.CreateStaticMethod<Func<ICoalesceOperationWrapper, Conversion>>(WrappedType, "GetValueConversion");
        /// <summary>
        /// A named delegate is needed because Func has no way to declare an out parameter. Its
        /// parameter list mirrors the public TryGetSpeculativeSemanticModel method, including the
        /// out SemanticModel.
        /// </summary>
        delegate bool TryGetSpeculativeSemanticModelAccessor_Overload6Delegate(SemanticModel semanticModel, int position, PrimaryConstructorBaseTypeSyntaxWrapper constructorInitializer, out SemanticModel speculativeModel);
        static readonly TryGetSpeculativeSemanticModelAccessor_Overload6Delegate TryGetSpeculativeSemanticModelAccessor_Overload6 = AccessorFactory.CreateStaticMethod<TryGetSpeculativeSemanticModelAccessor_Overload6Delegate>(WrappedType, "TryGetSpeculativeSemanticModel");
    }

    /// <summary>
    /// Exposes four CSharpParseOptions properties as static methods that take the instance as an
    /// explicit argument. They are not extension methods, so callers write get_Language(options),
    /// not options.get_Language().
    /// </summary>
    public static class CSharpParseOptionsShimExtensions
    {
        /// <summary>
        /// Unlike the other three classes, this type comes from typeof, so no lookup by name string
        /// is involved in finding it.
        /// </summary>
        static readonly Type WrappedType = typeof(Microsoft.CodeAnalysis.CSharp.CSharpParseOptions);

        /// <summary>
        /// Each getter passes the instance straight to a property accessor built by
        /// AccessorFactory.CreateProperty. The instance is not checked for null here; it is
        /// forwarded unchanged.
        /// </summary>
        public static ImmutableArray<Diagnostic> get_Errors(Microsoft.CodeAnalysis.CSharp.CSharpParseOptions wrappedInstance) =>
            ErrorsAccessor(wrappedInstance);

        public static string get_Language(Microsoft.CodeAnalysis.CSharp.CSharpParseOptions wrappedInstance) =>
            LanguageAccessor(wrappedInstance);

        /// <summary>
        /// Returns the accessor's SourceCodeKind value unchanged; no defaulting or mapping of the
        /// kind is done here.
        /// </summary>
        public static SourceCodeKind get_SpecifiedKind(Microsoft.CodeAnalysis.CSharp.CSharpParseOptions wrappedInstance) =>
            SpecifiedKindAccessor(wrappedInstance);

        public static LanguageVersion get_SpecifiedLanguageVersion(Microsoft.CodeAnalysis.CSharp.CSharpParseOptions wrappedInstance) =>
            SpecifiedLanguageVersionAccessor(wrappedInstance);

        /// <summary>
        /// CreateProperty is given a property name and a one-argument Func from the options
        /// instance to the property's type. Each Func result type must match the return type of its
        /// public getter above.
        /// </summary>
        static readonly Func<Microsoft.CodeAnalysis.CSharp.CSharpParseOptions, ImmutableArray<Diagnostic>> ErrorsAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.CSharp.CSharpParseOptions, ImmutableArray<Diagnostic>>>(WrappedType, "Errors");
        static readonly Func<Microsoft.CodeAnalysis.CSharp.CSharpParseOptions, string> LanguageAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.CSharp.CSharpParseOptions, string>>(WrappedType, "Language");
        static readonly Func<Microsoft.CodeAnalysis.CSharp.CSharpParseOptions, SourceCodeKind> SpecifiedKindAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.CSharp.CSharpParseOptions, SourceCodeKind>>(WrappedType, "SpecifiedKind");
        static readonly Func<Microsoft.CodeAnalysis.CSharp.CSharpParseOptions, LanguageVersion> SpecifiedLanguageVersionAccessor = AccessorFactory.CreateProperty<Func<Microsoft.CodeAnalysis.CSharp.CSharpParseOptions, LanguageVersion>>(WrappedType, "SpecifiedLanguageVersion");
    }

    /// <summary>
    /// Forwards three LanguageVersion helpers. Here the accessor fields come before the public
    /// methods, which is allowed because methods may read fields declared anywhere in the class.
    /// </summary>
    public static class LanguageVersionFactsEx
    {
        /// <summary>
        /// This field must stay above the accessor fields below, because their initializers read it.
        /// </summary>
        static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.CSharp.LanguageVersionFacts", null);
        /// <summary>
        /// Maps one LanguageVersion to another. The public method below returns the delegate's
        /// result directly, with no caching, so each call goes through the delegate again.
        /// </summary>
        static readonly Func<LanguageVersion, LanguageVersion> MapSpecifiedToEffectiveVersionAccessor = AccessorFactory.CreateStaticMethod<Func<LanguageVersion, LanguageVersion>>(WrappedType, "MapSpecifiedToEffectiveVersion");
        /// <summary>
        /// Converts a LanguageVersion to its display string; the string is not cached or altered
        /// here.
        /// </summary>
        static readonly Func<LanguageVersion, string> ToDisplayStringAccessor = AccessorFactory.CreateStaticMethod<Func<LanguageVersion, string>>(WrappedType, "ToDisplayString");
        /// <summary>
        /// Named delegate for TryParse, because its parsed value comes back through an out
        /// parameter that Func cannot express.
        /// </summary>
        delegate bool TryParseAccessorDelegate(string version, out Microsoft.CodeAnalysis.CSharp.LanguageVersion result);
        static readonly TryParseAccessorDelegate TryParseAccessor = AccessorFactory.CreateStaticMethod<TryParseAccessorDelegate>(WrappedType, "TryParse");

        /// <summary>
        /// An extension on LanguageVersion, so it can be called as
        /// version.MapSpecifiedToEffectiveVersion().
        /// </summary>
        public static Microsoft.CodeAnalysis.CSharp.LanguageVersion MapSpecifiedToEffectiveVersion(this Microsoft.CodeAnalysis.CSharp.LanguageVersion version) =>
            MapSpecifiedToEffectiveVersionAccessor(version);

        public static string ToDisplayString(this Microsoft.CodeAnalysis.CSharp.LanguageVersion version) =>
            ToDisplayStringAccessor(version);

        /// <summary>
        /// Not an extension method: it takes the string first, writes the parsed value to result
        /// and returns the delegate's bool as is. The input string is not checked here for null or
        /// empty values before it is forwarded.
        /// </summary>
        public static bool TryParse(string version, out Microsoft.CodeAnalysis.CSharp.LanguageVersion result) =>
            TryParseAccessor(version, out result);
    }

    /// <summary>
    /// Wraps four SyntaxFacts helpers found by name. Three take plain values, and one,
    /// TryGetInferredMemberName, is an extension on SyntaxNode.
    /// </summary>
    public static class SyntaxFactsEx
    {
        /// <summary>
        /// Found by full name with a null second argument, and declared above the accessor fields
        /// so it is already set when their initializers read it.
        /// </summary>
        static readonly Type WrappedType = TypeRegister.LatestType("Microsoft.CodeAnalysis.CSharp.SyntaxFacts", null);
        static readonly Func<string, bool> IsCheckedOperatorAccessor = AccessorFactory.CreateStaticMethod<Func<string, bool>>(WrappedType, "IsCheckedOperator");
        /// <summary>
        /// Takes a SyntaxKind, not a string, unlike the two string-based checks in this class.
        /// </summary>
        static readonly Func<SyntaxKind, bool> IsOverloadableCompoundAssignmentOperatorAccessor = AccessorFactory.CreateStaticMethod<Func<SyntaxKind, bool>>(WrappedType, "IsOverloadableCompoundAssignmentOperator");
        static readonly Func<string, bool> IsReservedTupleElementNameAccessor = AccessorFactory.CreateStaticMethod<Func<string, bool>>(WrappedType, "IsReservedTupleElementName");
        /// <summary>
        /// Returns a string directly instead of a bool plus an out parameter, so a plain Func fits
        /// despite the Try prefix in the name.
        /// </summary>
        static readonly Func<SyntaxNode, string> TryGetInferredMemberNameAccessor = AccessorFactory.CreateStaticMethod<Func<SyntaxNode, string>>(WrappedType, "TryGetInferredMemberName");

        /// <summary>
        /// Takes the operator's metadata name as a string and returns the delegate's bool
        /// unchanged.
        /// </summary>
        public static bool IsCheckedOperator(string operatorMetadataName) =>
            IsCheckedOperatorAccessor(operatorMetadataName);

        public static bool IsOverloadableCompoundAssignmentOperator(Microsoft.CodeAnalysis.CSharp.SyntaxKind kind) =>
            IsOverloadableCompoundAssignmentOperatorAccessor(kind);

        /// <summary>
        /// Checks a tuple element name string; the name is forwarded as given, with no trimming or
        /// case change.
        /// </summary>
        public static bool IsReservedTupleElementName(string elementName) =>
            IsReservedTupleElementNameAccessor(elementName);

        /// <summary>
        /// An extension on any SyntaxNode. The node is forwarded unchanged and the string result is
        /// returned exactly as the delegate gives it.
        /// </summary>
        public static string TryGetInferredMemberName(this SyntaxNode syntax) =>
            TryGetInferredMemberNameAccessor(syntax);
    }
}
