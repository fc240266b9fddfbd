using NorveVia.UI.Core.FileSystem;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings;
using System.Collections.Concurrent;
using System.Globalization;

namespace NorveVia.UI.Core.Localization.Engine;

/// <summary>
/// Looks up localized files for one culture and brand, falling back to the neutral culture. Both
/// caches are keyed case-insensitively, so scopes differing only in case share one entry.
/// </summary>
public sealed class LocalizationManager
{
    private readonly IFileSystem _fileSystem;
    private readonly IEnumerable<string> _lookupFolders;
    private readonly string _lookupFolderForSpecificCulture;
    /// <summary>
    /// Holds only paths that were found. A missing scope throws inside GetOrAdd, so nothing is
    /// stored and the next call searches the disk again.
    /// </summary>
    private readonly ConcurrentDictionary<string, string> _scopeFilePathCache = new(StringComparer.InvariantCultureIgnoreCase);
    /// <summary>
    /// A failing build also throws out of GetOrAdd and stores nothing. Under concurrency the
    /// factory can run more than once for a scope, but only one result is kept.
    /// </summary>
    private readonly ConcurrentDictionary<string, (IScopeDictionary, ScopeDictionaryKind)> _scopeDictionaryCache = new(StringComparer.InvariantCultureIgnoreCase);

    /// <summary>
    /// Initializes a new instance of <see cref="LocalizationManager"/>.
    /// </summary>
    /// <param name="rootUri">The root localization directory URI</param>
    /// <param name="cultureInfo">The culture info.</param>
    /// <param name="customCultureTail">The culture tail for custom cultures.</param>
    /// <param name="fileSystem">Interface to basic file system operations.</param>
    /// <param name="productSpecificFolder">Name of directory of the base product. For sub-products only.</param>
    public LocalizationManager(string rootUri, string cultureInfo, string customCultureTail, IFileSystem fileSystem, string? productSpecificFolder = null)
    {
        // customCultureTail may be empty, meaning the default brand, so only null is rejected for
        // it.
        Guard.ArgumentIsNotNullOrWhiteSpace(rootUri, "rootUri must not be null or white space");
        Guard.ArgumentIsNotNullOrWhiteSpace(cultureInfo, "cultureInfo must not be null or white space");
        Guard.ArgumentIsNotNull<string>(customCultureTail, null, "customCultureTail");

        _fileSystem = fileSystem;
        // CreateSpecificCulture turns a neutral name into a specific culture. The raw string, not
        // this object, is what builds the folder names.
        CultureInfo = CultureInfo.CreateSpecificCulture(cultureInfo);

        // The lookup list is materialized once, because every lookup enumerates it again and
        // again.
        _lookupFolders = GetLookupFolders(rootUri, cultureInfo, customCultureTail, productSpecificFolder).ToArray();
        _lookupFolderForSpecificCulture = GetLookupFolderForSpecificCulture(rootUri, cultureInfo, customCultureTail, productSpecificFolder);
    }

    /// <summary>
    /// Gets localization culture info (may containing fallbacks to neutral cultures and culture sub-directories)
    /// </summary>
    public CultureInfo CultureInfo { get; }

    /// <summary>
    /// Returns all localization lookup folders for specific culture.
    /// Lookup paths contain fallbacks and also includes "neutral" culture.
    /// Priority list of paths:
    /// %localizationRoot\culture\rebranding\specificFolder\themeKey\normalizedTitle
    /// %localizationRoot\culture\rebranding\themeKey\normalizedTitle
    /// %localizationRoot\culture\specificFolder\themeKey\normalizedTitle
    /// %localizationRoot\culture\themeKey\normalizedTitle
    /// %localizationRoot\culture\rebranding\specificFolder\normalizedTitle
    /// %localizationRoot\culture\rebranding\normalizedTitle
    /// %localizationRoot\culture\specificFolder\normalizedTitle
    /// %localizationRoot\culture\normalizedTitle
    /// %localizationRoot\neutral\rebranding\specificFolder\themeKey\normalizedTitle
    /// %localizationRoot\neutral\rebranding\themeKey\normalizedTitle
    /// %localizationRoot\neutral\specificFolder\themeKey\normalizedTitle
    /// %localizationRoot\neutral\themeKey\normalizedTitle
    /// %localizationRoot\neutral\rebranding\specificFolder\normalizedTitle
    /// %localizationRoot\neutral\rebranding\normalizedTitle
    /// %localizationRoot\neutral\specificFolder\normalizedTitle
    /// %localizationRoot\neutral\normalizedTitle
    /// </summary>
    /// <param name="rootUri">The root localization directory URI</param>
    /// <param name="culture">The culture name.</param>
    /// <param name="rebrandingName">The name of rebranding in lower case. Empty string for default product.</param>
    /// <param name="productSpecificFolder">Name of directory of the base product. For sub-products only.</param>
    /// <param name="uiTheme">Path to theme directory from current application entry point.</param>
    public static IEnumerable<string> GetLookupFolders(string rootUri, string culture, string rebrandingName, string? productSpecificFolder = null, string uiTheme = null)
    {
        Guard.ArgumentIsNotNull<string>(rootUri, null, "rootUri");
        Guard.ArgumentIsNotNull<string>(culture, null, "culture");
        Guard.ArgumentIsNotNull<string>(rebrandingName, null, "rebrandingName");

        // Culture folders come before neutral folders, so a file in the culture tree always wins
        // over the same file in the neutral tree.
        DirectoryStructure localingCulture = new DirectoryStructure(rootUri, culture, rebrandingName, productSpecificFolder, uiTheme);
        DirectoryStructure fallbackNeutral = new DirectoryStructure(rootUri, "neutral", rebrandingName, productSpecificFolder, uiTheme);

        return localingCulture.RootDirectoryPathLookupList.Concat(fallbackNeutral.RootDirectoryPathLookupList);
    }

    /// <summary>
    /// Returns directory path for localization files of the specific product.
    /// </summary>
    /// <param name="rootUri">The root localization directory URI</param>
    /// <param name="culture">The culture name.</param>
    /// <param name="rebrandingName">The name of rebranding in lower case. Empty string for default product.</param>
    /// <param name="productSpecificFolder">Name of directory of the base product. For sub-products only.</param>
    /// <returns>
    /// %localizationRoot\culture\rebranding\specificFolder
    /// or string.Empty if productSpecificFolder parameter is empty.
    /// </returns>
    private static string GetLookupFolderForSpecificCulture(string rootUri, string culture, string rebrandingName, string? productSpecificFolder = null)
    {
        Guard.ArgumentIsNotNull<string>(rootUri, null, "rootUri");
        Guard.ArgumentIsNotNull<string>(culture, null, "culture");
        Guard.ArgumentIsNotNull<string>(rebrandingName, null, "rebrandingName");

        // No theme is passed here, so this path never includes a theme folder.
        DirectoryStructure localingCulture = new DirectoryStructure(rootUri, culture, rebrandingName, productSpecificFolder);
        return localingCulture.RootDirectoryPathWithoutFallback;
    }

    /// <summary>
    /// Returns localization culture fallback list.
    /// Priority list of cultures:
    /// culture
    /// normalID + of culture
    /// normalID
    /// neutral.
    /// </summary>
    /// <param name="culture">The culture name.</param>
    /// <param name="rebrandingName">The name of rebranding in lower case. Empty string for default product.</param>
    public static IEnumerable<string> GetLookupCultures(string culture, string rebrandingName) => DirectoryStructure.GetCultureLookupList(culture, rebrandingName).Concat(new[]
    {
        "neutral",
    });

    /// <summary>
    /// Gets file with keys-values from specified scope by key.
    /// </summary>
    /// <returns>File path to existed file or null if such file can not be found.</returns>
    public string? TryGetFile(string scope, string key)
    {
        Guard.ArgumentIsNotNullOrWhiteSpace(scope, "scope must not be null or white space");
        Guard.ArgumentIsNotNullOrWhiteSpace(key, "key must not be null or white space");

        // Names are lowered because the files on disk are expected in lower case. On a
        // case-sensitive file system a mixed-case file would not be found.
        scope = scope.ToLowerInvariant();
        key = key.ToLowerInvariant();

        // Returns the first existing file in priority order. Checks stop at the first hit because
        // the query is lazy.
        return _lookupFolders
            .Select(dir => LongPath.Combine(dir, scope, key))
            .Where(_fileSystem.FileExists)
            .FirstOrDefault();
    }

    /// <summary>
    /// Gets path to file with keys-values by scope.
    /// </summary>
    public string GetScopeFilePath(string scope)
    {
        Guard.ArgumentIsNotNullOrWhiteSpace(scope, "scope must not be null or white space");

        // Only the cached path is reused. The thrown message lists every path tried, to help
        // diagnose a missing strings file.
        return _scopeFilePathCache.GetOrAdd(scope, _ =>
        {
            var triedPaths = GetScopeFilePathLookupSequence(scope).ToArray();
            var existedPath = triedPaths.Where(_fileSystem.FileExists).FirstOrDefault();

            return existedPath ?? throw new FileNotFoundException("Unable to find strings files." + "\nLookup paths:\n" + string.Join("\n", triedPaths));
        });
    }

    /// <summary>
    /// Returns scope file path lookup sequence.
    /// Priority list of paths:
    /// %localizationRoot\culture\rebranding\specificFolder\locs\scopeFileName
    /// %localizationRoot\culture\rebranding\locs\scopeFileName
    /// %localizationRoot\culture\specificFolder\locs\scopeFileName
    /// %localizationRoot\culture\locs\scopeFileName
    /// %localizationRoot\neutral\rebranding\specificFolder\locs\scopeFileName
    /// %localizationRoot\neutral\rebranding\locs\scopeFileName
    /// %localizationRoot\neutral\specificFolder\locs\scopeFileName
    /// %localizationRoot\neutral\locs\scopeFileName
    /// %localizationRoot\culture\rebranding\specificFolder\resources\locs\scopeFileName
    /// %localizationRoot\culture\rebranding\resources\locs\scopeFileName
    /// %localizationRoot\culture\specificFolder\resources\locs\scopeFileName
    /// %localizationRoot\culture\resources\locs\scopeFileName
    /// %localizationRoot\neutral\rebranding\specificFolder\resources\locs\scopeFileName
    /// %localizationRoot\neutral\rebranding\resources\locs\scopeFileName
    /// %localizationRoot\neutral\specificFolder\resources\locs\scopeFileName
    /// %localizationRoot\neutral\resources\locs\scopeFileName
    /// </summary>
    /// <param name="scope">The scope.</param>
    public IEnumerable<string> GetScopeFilePathLookupSequence(string scope)
    {
        Guard.ArgumentIsNotNullOrWhiteSpace(scope, "scope must not be null or white space");

        // Scope files always use the .lt extension with a lower-case name. For example, scope
        // "Main" becomes "main.lt".
        var scopeFileName = scope.ToLowerInvariant() + ".lt";

        var locsDirPathSequance = _lookupFolders.Select(dir => LongPath.Combine(dir, "locs", scopeFileName));
        var resourcesDirPathSequance = _lookupFolders.Select(dir => LongPath.Combine(dir, "resources", "locs", scopeFileName));

        // Every locs folder, in both culture and neutral trees, is tried before any resources\locs
        // folder. So a neutral locs file beats a culture-specific resources\locs file.
        return locsDirPathSequance.Concat(resourcesDirPathSequance);
    }

    /// <summary>
    /// Gets path to file with translation keys and values in current language specified by scope.
    /// </summary>
    public string GetScopeFilePathWithoutFallback(string scope)
    {
        Guard.ArgumentIsNotNullOrWhiteSpace(scope, "scope must not be null or white space");

        var scopeFileName = scope.ToLowerInvariant() + ".lt";
        // The result is empty when no specific folder resolved, and callers then get string.Empty
        // rather than a path.
        if (string.IsNullOrEmpty(_lookupFolderForSpecificCulture))
        {
            return string.Empty;
        }

        return LongPath.Combine(_lookupFolderForSpecificCulture, "locs", scopeFileName);
    }

    /// <summary>
    /// Returns scope keys collection
    /// </summary>
    public IEnumerable<string> GetScopeKeys(string scope) => GetScopeDictionary(scope).Keys;

    /// <summary>
    /// Gets translated dictionary by scope.
    /// </summary>
    /// <param name="scope">The scope.</param>
    /// <returns>Dictionary with translation keys and values.</returns>
    public IScopeDictionary GetScopeDictionary(string scope)
    {
        Guard.ArgumentIsNotNullOrWhiteSpace(scope, "scope must not be null or white space");

        // In design mode the dictionary is rebuilt on every call, so edited files show up without
        // a restart. At runtime it is built once per scope.
        return DesignModeProvider.IsInDesignMode ? CreateScopeDictionary(scope).Item1 : _scopeDictionaryCache.GetOrAdd(scope, CreateScopeDictionary).Item1;
    }

    /// <summary>
    /// Gets lookup directory for localization files (used in other dictionaries).
    /// </summary>
    /// <returns>Path to specific cultural directory.</returns>
    /// <exception cref="FileNotFoundException">The directory could not be found.</exception>
    public string? GetLookupLocsFolder()
    {
        // Despite the nullable return type, this either returns an existing directory or throws.
        return GetResourceDirectory("locs");
    }

    /// <summary>
    /// Gets localization directory that stores sound files (used in other dictionaries).
    /// </summary>
    /// <returns>Path to specific cultural directory.</returns>
    /// <exception cref="FileNotFoundException">The directory could not be found.</exception>
    public string? GetLookupSoundsFolder()
    {
        return GetResourceDirectory("sounds");
    }

    /// <summary>
    /// Returns lookup directory for localization files (used in other dictionaries).
    /// Lookup paths:
    /// %localizationRoot\culture\rebranding\specificFolder\resourceName
    /// %localizationRoot\culture\rebranding\resourceName
    /// %localizationRoot\culture\specificFolder\resourceName
    /// %localizationRoot\culture\resourceName
    /// %localizationRoot\neutral\rebranding\specificFolder\resourceName
    /// %localizationRoot\neutral\rebranding\resourceName
    /// %localizationRoot\neutral\specificFolder\resourceName
    /// %localizationRoot\neutral\resourceName
    /// %localizationRoot\culture\rebranding\specificFolder\resources\resourceName
    /// %localizationRoot\culture\rebranding\resources\resourceName
    /// %localizationRoot\culture\specificFolder\resources\resourceName
    /// %localizationRoot\culture\resources\resourceName
    /// %localizationRoot\neutral\rebranding\specificFolder\resources\resourceName
    /// %localizationRoot\neutral\rebranding\resources\resourceName
    /// %localizationRoot\neutral\specificFolder\resources\resourceName
    /// %localizationRoot\neutral\resources\resourceName.
    /// </summary>
    /// <param name="resourceName">Name of resource.</param>
    private string GetResourceDirectory(string resourceName)
    {
        var triedPaths = GetResourceDirectoryLookupList(resourceName).ToArray();
        // Directory existence is checked lazily in priority order, and the message lists all tried
        // paths.
        return triedPaths.FirstOrDefault(_fileSystem.DirectoryExists) ?? throw new FileNotFoundException($"Unable to find {resourceName} directory.\nLookup paths:\n{string.Join("\n", triedPaths)}");
    }

    private IEnumerable<string> GetResourceDirectoryLookupList(string resourceName)
    {
        resourceName = resourceName.ToLowerInvariant();

        var localizationPathSequance = _lookupFolders.Select(dir => LongPath.Combine(dir, resourceName));
        var resources = _lookupFolders.Select(dir => LongPath.Combine(dir, "resources", resourceName));

        return localizationPathSequance.Concat(resources);
    }

    private IScopeDictionary GetCommonScopeDictionary()
    {
        return GetScopeDictionary("common");
    }

    /// <summary>
    /// The "common" scope is used as is. Every other scope is wrapped in a FallbackDictionary
    /// backed by the common scope, so "common" itself must never fall back to itself, or building
    /// it would recurse forever. The file is read on every build, and a scope with no file throws
    /// ArgumentException rather than FileNotFoundException.
    /// </summary>
    private (IScopeDictionary, ScopeDictionaryKind) CreateScopeDictionary(string scope)
        => GetScopeFilePathLookupSequence(scope).FirstOrDefault(_fileSystem.FileExists) is { } scopeFilePath
        ? string.Compare(scope, "common", StringComparison.InvariantCultureIgnoreCase) == 0
            ? (ScopeDictionaryBuilder.BuildScope(_fileSystem.ReadAllFile(scopeFilePath), CultureInfo, scopeFilePath), ScopeDictionaryKind.Common)
            : (new FallbackDictionary(ScopeDictionaryBuilder.BuildScope(_fileSystem.ReadAllFile(scopeFilePath), CultureInfo, scopeFilePath), GetCommonScopeDictionary()), ScopeDictionaryKind.Ordinal)
        : throw new ArgumentException($"The '{scope}' scope not found.");
}
