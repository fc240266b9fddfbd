namespace NorveVia.UI.Core.NativeMethods;


/// <summary>
/// Path constants.
/// </summary>
public static class PathConstants
{
    /// <summary>
    /// The maximum long path length.
    /// </summary>
    public const int MaxLongPathLength = 32000;

    /// <summary>
    /// The maximum path length.
    /// </summary>
    public const int MaxPathLength = 260;

    /// <summary>
    /// The maximum length of alternate path.
    /// </summary>
    public const int MaxAlternatePathLength = 14;

    /// <summary>
    /// The maximum file or directory name length.
    /// </summary>
    public const int MaxFileOrDirectoryNameLength = 255;

    /// <summary>
    /// Long path prefix.
    /// </summary>
    public const string LongPathPrefix = @"\\?\";

    /// <summary>
    /// Long Windows share path prefix.
    /// </summary>
    public const string LongWindowsSharePathPrefix = @"\\?\UNC\";

    /// <summary>
    /// Long path with global root prefix.
    /// </summary>
    public const string LongPathWithGlobalRootPrefix = @"\\?\GLOBALROOT\";

    /// <summary>
    /// Global root prefix.
    /// </summary>
    public const string GlobalRootPrefix = @"GLOBALROOT\";

    /// <summary>
    /// Windows share path prefix.
    /// </summary>
    public const string WindowsSharePathPrefix = @"\\";

    /// <summary>
    /// Subst prefix.
    /// </summary>
#pragma warning disable S1075 // URIs should not be hardcoded
    public const string SubstPrefix = @"\??\";
#pragma warning restore S1075 // URIs should not be hardcoded
}
