/*
 * Gives access to fifteen members of Roslyn's CSharpCommandLineArguments by name: thirteen
 * property reads and two methods, each held as a delegate that AccessorFactory builds once into a
 * static readonly field. Every public method only forwards its arguments to the matching delegate,
 * so whatever work the factory does happens when the class initializes, not on each call. The
 * property readers are plain static methods named like getters, while the two path methods are
 * extension methods.
 */
using System;
using System.Collections.Immutable;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using ObteLin.ShimLayer.Common;

namespace ObteLin.ShimLayer;

public static class CSharpCommandLineArgumentsShimExtensions
{
    /// <summary>
    /// Static field initializers run in textual order, so this field must stay above the accessors;
    /// declared below them, it would still be null when they are built.
    /// </summary>
    private static readonly Type WrappedType = typeof(CSharpCommandLineArguments);
    /// <summary>
    /// Each accessor is found by a member-name string, so the compiler does not catch a typo or a
    /// renamed member. If any factory call here throws, the whole class fails to initialize, and
    /// every later use of any of its members throws TypeInitializationException.
    /// </summary>
    private static readonly Func<CSharpCommandLineArguments, ImmutableArray<string>> AnalyzerConfigPathsAccessor = AccessorFactory.CreateProperty<Func<CSharpCommandLineArguments, ImmutableArray<string>>>(WrappedType, "AnalyzerConfigPaths");
    private static readonly Func<CSharpCommandLineArguments, bool> DisplayLangVersionsAccessor = AccessorFactory.CreateProperty<Func<CSharpCommandLineArguments, bool>>(WrappedType, "DisplayLangVersions");
    private static readonly Func<CSharpCommandLineArguments, bool> DisplayVersionAccessor = AccessorFactory.CreateProperty<Func<CSharpCommandLineArguments, bool>>(WrappedType, "DisplayVersion");
    private static readonly Func<CSharpCommandLineArguments, ImmutableArray<CommandLineSourceFile>> EmbeddedFilesAccessor = AccessorFactory.CreateProperty<Func<CSharpCommandLineArguments, ImmutableArray<CommandLineSourceFile>>>(WrappedType, "EmbeddedFiles");
    private static readonly Func<CSharpCommandLineArguments, bool> EmitPdbFileAccessor = AccessorFactory.CreateProperty<Func<CSharpCommandLineArguments, bool>>(WrappedType, "EmitPdbFile");
    /// <summary>
    /// The delegate is requested with ErrorLogOptionsWrapper as its result type, so that is what
    /// callers receive; the resource array below works the same way with CommandLineResourceWrapper
    /// elements.
    /// </summary>
    private static readonly Func<CSharpCommandLineArguments, ErrorLogOptionsWrapper> ErrorLogOptionsAccessor = AccessorFactory.CreateProperty<Func<CSharpCommandLineArguments, ErrorLogOptionsWrapper>>(WrappedType, "ErrorLogOptions");
    private static readonly Func<CSharpCommandLineArguments, string> GeneratedFilesOutputDirectoryAccessor = AccessorFactory.CreateProperty<Func<CSharpCommandLineArguments, string>>(WrappedType, "GeneratedFilesOutputDirectory");
    private static readonly Func<CSharpCommandLineArguments, ImmutableArray<CommandLineResourceWrapper>> ManifestResourceArgumentsAccessor = AccessorFactory.CreateProperty<Func<CSharpCommandLineArguments, ImmutableArray<CommandLineResourceWrapper>>>(WrappedType, "ManifestResourceArguments");
    private static readonly Func<CSharpCommandLineArguments, string> OutputRefFilePathAccessor = AccessorFactory.CreateProperty<Func<CSharpCommandLineArguments, string>>(WrappedType, "OutputRefFilePath");
    private static readonly Func<CSharpCommandLineArguments, bool> ReportInternalsVisibleToAttributesAccessor = AccessorFactory.CreateProperty<Func<CSharpCommandLineArguments, bool>>(WrappedType, "ReportInternalsVisibleToAttributes");
    private static readonly Func<CSharpCommandLineArguments, string> RuleSetPathAccessor = AccessorFactory.CreateProperty<Func<CSharpCommandLineArguments, string>>(WrappedType, "RuleSetPath");
    private static readonly Func<CSharpCommandLineArguments, bool> SkipAnalyzersAccessor = AccessorFactory.CreateProperty<Func<CSharpCommandLineArguments, bool>>(WrappedType, "SkipAnalyzers");
    private static readonly Func<CSharpCommandLineArguments, string> SourceLinkAccessor = AccessorFactory.CreateProperty<Func<CSharpCommandLineArguments, string>>(WrappedType, "SourceLink");
    /// <summary>
    /// Methods use CreateMethod instead of CreateProperty: the delegate takes the instance first
    /// and then the method's own parameter, so a one-parameter instance method maps to a three-type
    /// Func.
    /// </summary>
    private static readonly Func<CSharpCommandLineArguments, string, string> GetOutputFilePathAccessor = AccessorFactory.CreateMethod<Func<CSharpCommandLineArguments, string, string>>(WrappedType, "GetOutputFilePath");
    private static readonly Func<CSharpCommandLineArguments, string, string> GetPdbFilePathAccessor = AccessorFactory.CreateMethod<Func<CSharpCommandLineArguments, string, string>>(WrappedType, "GetPdbFilePath");

    /// <summary>
    /// This has no this modifier, so it is called as
    /// CSharpCommandLineArgumentsShimExtensions.get_AnalyzerConfigPaths(args); the same holds for
    /// every getter in this class.
    /// </summary>
    public static ImmutableArray<string> get_AnalyzerConfigPaths(CSharpCommandLineArguments wrappedInstance) =>
        AnalyzerConfigPathsAccessor(wrappedInstance);

    public static bool get_DisplayLangVersions(CSharpCommandLineArguments wrappedInstance) =>
        DisplayLangVersionsAccessor(wrappedInstance);

    public static bool get_DisplayVersion(CSharpCommandLineArguments wrappedInstance) =>
        DisplayVersionAccessor(wrappedInstance);

    public static ImmutableArray<CommandLineSourceFile> get_EmbeddedFiles(CSharpCommandLineArguments wrappedInstance) =>
        EmbeddedFilesAccessor(wrappedInstance);

    public static bool get_EmitPdbFile(CSharpCommandLineArguments wrappedInstance) =>
        EmitPdbFileAccessor(wrappedInstance);

    public static ErrorLogOptionsWrapper get_ErrorLogOptions(CSharpCommandLineArguments wrappedInstance) =>
        ErrorLogOptionsAccessor(wrappedInstance);

    public static string get_GeneratedFilesOutputDirectory(CSharpCommandLineArguments wrappedInstance) =>
        GeneratedFilesOutputDirectoryAccessor(wrappedInstance);

    public static ImmutableArray<CommandLineResourceWrapper> get_ManifestResourceArguments(CSharpCommandLineArguments wrappedInstance) =>
        ManifestResourceArgumentsAccessor(wrappedInstance);

    public static string get_OutputRefFilePath(CSharpCommandLineArguments wrappedInstance) =>
        OutputRefFilePathAccessor(wrappedInstance);

    public static bool get_ReportInternalsVisibleToAttributes(CSharpCommandLineArguments wrappedInstance) =>
        ReportInternalsVisibleToAttributesAccessor(wrappedInstance);

    public static string get_RuleSetPath(CSharpCommandLineArguments wrappedInstance) =>
        RuleSetPathAccessor(wrappedInstance);

    public static bool get_SkipAnalyzers(CSharpCommandLineArguments wrappedInstance) =>
        SkipAnalyzersAccessor(wrappedInstance);

    public static string get_SourceLink(CSharpCommandLineArguments wrappedInstance) =>
        SourceLinkAccessor(wrappedInstance);

    /// <summary>
    /// As an extension method it can be called as args.GetOutputFilePath(name), but if the
    /// referenced Roslyn type exposes an accessible instance method with this signature, that call
    /// binds to the instance method; only the static form is sure to reach the delegate.
    /// </summary>
    public static string GetOutputFilePath(this CSharpCommandLineArguments wrappedInstance, string outputFileName) =>
        GetOutputFilePathAccessor(wrappedInstance, outputFileName);

    /// <summary>
    /// The same binding rule as for GetOutputFilePath applies, and outputFileName is passed through
    /// unchanged.
    /// </summary>
    public static string GetPdbFilePath(this CSharpCommandLineArguments wrappedInstance, string outputFileName) =>
        GetPdbFilePathAccessor(wrappedInstance, outputFileName);
}
