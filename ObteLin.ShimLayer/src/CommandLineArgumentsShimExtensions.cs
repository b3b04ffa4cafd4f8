/*
 * Exposes members of CommandLineArguments through delegates that AccessorFactory builds once, by
 * member name, when the class is first used. Each public method only forwards its arguments to the
 * matching delegate and adds no logic of its own. Thirteen get_ methods mirror property reads and
 * are called as plain static methods, while GetOutputFilePath and GetPdbFilePath are extension
 * methods that take an extra file name. The only state is this set of static readonly delegates,
 * which every caller shares.
 */
namespace ObteLin.ShimLayer;

public static class CommandLineArgumentsShimExtensions
{
    /// <summary>
    /// Static field initializers run in textual order, so this field must stay above the accessor
    /// fields; if it were moved below them, it would still be null when they pass it to
    /// AccessorFactory.
    /// </summary>
    private static readonly Type WrappedType = typeof(CommandLineArguments);
    /// <summary>
    /// Every accessor is created in the type initializer, so if any one of these factory calls
    /// throws, the whole class fails with a TypeInitializationException and none of its methods can
    /// be called afterwards.
    /// </summary>
    private static readonly Func<CommandLineArguments, ImmutableArray<string>> AnalyzerConfigPathsAccessor = AccessorFactory.CreateProperty<Func<CommandLineArguments, ImmutableArray<string>>>(WrappedType, "AnalyzerConfigPaths");
    private static readonly Func<CommandLineArguments, bool> DisplayLangVersionsAccessor = AccessorFactory.CreateProperty<Func<CommandLineArguments, bool>>(WrappedType, "DisplayLangVersions");
    private static readonly Func<CommandLineArguments, bool> DisplayVersionAccessor = AccessorFactory.CreateProperty<Func<CommandLineArguments, bool>>(WrappedType, "DisplayVersion");
    private static readonly Func<CommandLineArguments, ImmutableArray<CommandLineSourceFile>> EmbeddedFilesAccessor = AccessorFactory.CreateProperty<Func<CommandLineArguments, ImmutableArray<CommandLineSourceFile>>>(WrappedType, "EmbeddedFiles");
    private static readonly Func<CommandLineArguments, bool> EmitPdbFileAccessor = AccessorFactory.CreateProperty<Func<CommandLineArguments, bool>>(WrappedType, "EmitPdbFile");
    /// <summary>
    /// The delegate's declared return type is ErrorLogOptionsWrapper, so callers receive the
    /// options already wrapped in that struct, not the underlying object.
    /// </summary>
    private static readonly Func<CommandLineArguments, ErrorLogOptionsWrapper> ErrorLogOptionsAccessor = AccessorFactory.CreateProperty<Func<CommandLineArguments, ErrorLogOptionsWrapper>>(WrappedType, "ErrorLogOptions");
    private static readonly Func<CommandLineArguments, string> GeneratedFilesOutputDirectoryAccessor = AccessorFactory.CreateProperty<Func<CommandLineArguments, string>>(WrappedType, "GeneratedFilesOutputDirectory");
    /// <summary>
    /// Each element is typed as CommandLineResourceWrapper, so callers get wrapped resources and
    /// can read FullPath, ResourceName and the other members through that struct.
    /// </summary>
    private static readonly Func<CommandLineArguments, ImmutableArray<CommandLineResourceWrapper>> ManifestResourceArgumentsAccessor = AccessorFactory.CreateProperty<Func<CommandLineArguments, ImmutableArray<CommandLineResourceWrapper>>>(WrappedType, "ManifestResourceArguments");
    private static readonly Func<CommandLineArguments, string> OutputRefFilePathAccessor = AccessorFactory.CreateProperty<Func<CommandLineArguments, string>>(WrappedType, "OutputRefFilePath");
    private static readonly Func<CommandLineArguments, bool> ReportInternalsVisibleToAttributesAccessor = AccessorFactory.CreateProperty<Func<CommandLineArguments, bool>>(WrappedType, "ReportInternalsVisibleToAttributes");
    private static readonly Func<CommandLineArguments, string> RuleSetPathAccessor = AccessorFactory.CreateProperty<Func<CommandLineArguments, string>>(WrappedType, "RuleSetPath");
    private static readonly Func<CommandLineArguments, bool> SkipAnalyzersAccessor = AccessorFactory.CreateProperty<Func<CommandLineArguments, bool>>(WrappedType, "SkipAnalyzers");
    private static readonly Func<CommandLineArguments, string> SourceLinkAccessor = AccessorFactory.CreateProperty<Func<CommandLineArguments, string>>(WrappedType, "SourceLink");
    /// <summary>
    /// Methods are bound with CreateMethod rather than CreateProperty; the delegate takes the
    /// instance first and the file name second, the order in which the two extension methods pass
    /// them.
    /// </summary>
    private static readonly Func<CommandLineArguments, string, string> GetOutputFilePathAccessor = AccessorFactory.CreateMethod<Func<CommandLineArguments, string, string>>(WrappedType, "GetOutputFilePath");
    private static readonly Func<CommandLineArguments, string, string> GetPdbFilePathAccessor = AccessorFactory.CreateMethod<Func<CommandLineArguments, string, string>>(WrappedType, "GetPdbFilePath");

    /// <summary>
    /// There is no this modifier, so callers write
    /// CommandLineArgumentsShimExtensions.get_AnalyzerConfigPaths(args) rather than calling it on
    /// args; the same holds for every get_ method below.
    /// </summary>
    public static ImmutableArray<string> get_AnalyzerConfigPaths(CommandLineArguments wrappedInstance) =>
        AnalyzerConfigPathsAccessor(wrappedInstance);

    public static bool get_DisplayLangVersions(CommandLineArguments wrappedInstance) =>
        DisplayLangVersionsAccessor(wrappedInstance);

    public static bool get_DisplayVersion(CommandLineArguments wrappedInstance) =>
        DisplayVersionAccessor(wrappedInstance);

    public static ImmutableArray<CommandLineSourceFile> get_EmbeddedFiles(CommandLineArguments wrappedInstance) =>
        EmbeddedFilesAccessor(wrappedInstance);

    public static bool get_EmitPdbFile(CommandLineArguments wrappedInstance) =>
        EmitPdbFileAccessor(wrappedInstance);

    public static ErrorLogOptionsWrapper get_ErrorLogOptions(CommandLineArguments wrappedInstance) =>
        ErrorLogOptionsAccessor(wrappedInstance);

    public static string get_GeneratedFilesOutputDirectory(CommandLineArguments wrappedInstance) =>
        GeneratedFilesOutputDirectoryAccessor(wrappedInstance);

    public static ImmutableArray<CommandLineResourceWrapper> get_ManifestResourceArguments(CommandLineArguments wrappedInstance) =>
        ManifestResourceArgumentsAccessor(wrappedInstance);

    public static string get_OutputRefFilePath(CommandLineArguments wrappedInstance) =>
        OutputRefFilePathAccessor(wrappedInstance);

    public static bool get_ReportInternalsVisibleToAttributes(CommandLineArguments wrappedInstance) =>
        ReportInternalsVisibleToAttributesAccessor(wrappedInstance);

    public static string get_RuleSetPath(CommandLineArguments wrappedInstance) =>
        RuleSetPathAccessor(wrappedInstance);

    public static bool get_SkipAnalyzers(CommandLineArguments wrappedInstance) =>
        SkipAnalyzersAccessor(wrappedInstance);

    public static string get_SourceLink(CommandLineArguments wrappedInstance) =>
        SourceLinkAccessor(wrappedInstance);

    /// <summary>
    /// These two are the only extension methods here; the result is whatever the bound member
    /// returns for the given name, and neither argument is checked before forwarding.
    /// </summary>
    public static string GetOutputFilePath(this CommandLineArguments wrappedInstance, string outputFileName) =>
        GetOutputFilePathAccessor(wrappedInstance, outputFileName);

    public static string GetPdbFilePath(this CommandLineArguments wrappedInstance, string outputFileName) =>
        GetPdbFilePathAccessor(wrappedInstance, outputFileName);
}
