using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Core.LongNameIO;
namespace NorveVia.UI.Core.Localization.Engine;

/// <summary>
/// Logical directory structure of localization resources files.
/// </summary>
/// <remarks>
/// Contains ordered collections of root directories paths
/// for different file types:
/// 1) text resources
/// 2) bitmap images resources
/// </remarks>
public sealed class DirectoryStructure
{
    public const string TextResourceName = "locs";
    public const string TextResourceMmcName = "resources";

    /// <summary>
    /// Product name and theme are lower-cased once so the path segments they produce do not depend
    /// on input casing.
    /// </summary>
    private readonly string _rootUri;
    private readonly string? _customProductName;
    private readonly string? _uiTheme;
    private readonly IList<string> _cultureLookupList;
    private readonly IList<string> _rootDirectoryPathLookupList = new List<string>();

    /// <summary>
    /// An empty root makes every lookup path relative.
    /// </summary>
    public DirectoryStructure(string cultureName)
        : this(string.Empty, cultureName)
    {
    }

    public DirectoryStructure(string rootUri, string cultureName)
        : this (rootUri, cultureName, string.Empty)
    {
    }

    /// <param name="rootUri">Root folder of localization resources files.</param>
    /// <param name="cultureName">Current culture to lookup loc files. Supports fallback en-us-brand -> en-us</param>
    /// <param name="rebrandingName">Rebranding name</param>
    /// <param name="customProductName">Custom product name. Just current product name</param>
    /// <param name="uiTheme">Current applied theme</param>
    public DirectoryStructure(string rootUri, string cultureName, string rebrandingName, 
        string? customProductName = null, string? uiTheme = null)
    {
        Guard.ArgumentIsNotNull(rootUri);
        Guard.ArgumentIsNotNull(cultureName);
        Guard.ArgumentIsNotNull(rebrandingName);

        _rootUri = rootUri;
        _customProductName = customProductName?.ToLowerInvariant();
        _uiTheme = uiTheme?.ToLowerInvariant();
        // Culture and rebranding chunks are joined into one list, so the brand suffix is dropped
        // before any part of the culture.
        _cultureLookupList = GetCultureLookupList(cultureName, rebrandingName).ToArray();

        InitializeRootDirectoryPathLookupList();
    }

    /// <summary>
    /// An ordered lookup collection of root directory paths
    /// for localization text and bitmap resources
    /// </summary>
    /// <remarks>
    /// Use the collection to lookup all concrete localization resource (text or bitmap) file paths
    /// </remarks>
    public ICollection<string> RootDirectoryPathLookupList => _rootDirectoryPathLookupList;

    /// <summary>
    /// The property provides root directory path without culture fallback
    /// </summary>
    public string RootDirectoryPathWithoutFallback => _rootDirectoryPathLookupList.FirstOrDefault();

    public IEnumerable<string> GetTextResourceDirectoryPathLookupList()
    {
        return GetResourceDirectoryPathLookupList(TextResourceName);
    }

    public IEnumerable<string> GetResourceDirectoryPathLookupList(string resourceName)
    {
        return RootDirectoryPathLookupList.Select(path => LongPath.Combine(path, resourceName));
    }

    public IEnumerable<string> GetTextFilePathLookupList(string scopeFileName)
    {
        return GetFilePathLookupList(TextResourceName, scopeFileName);
    }

    public IEnumerable<string> GetFilePathLookupList(string resourceName, string scope)
    {
        return GetResourceDirectoryPathLookupList(resourceName).Select(dir => LongPath.Combine(dir, scope));
    }

    public static IEnumerable<string> GetCultureLookupList(string cultureName, string rebrandingName)
    {
        // Blank chunks are removed, so doubled, leading or trailing hyphens add no empty levels.
        // An empty culture and rebranding give an empty lookup list.
        var cultureChunks = cultureName.Split('-')
            .Where((s) => s.IsNotNullOrWhiteSpace())
            .Concat(rebrandingName.Split('-')
                .Where((s) => s.IsNotNullOrWhiteSpace()))
            .Select(culturePart => culturePart.ToLowerInvariant())
            .ToArray();

        // Drops one trailing chunk per step: "en-us" with brand "acme" gives "en-us-acme",
        // "en-us", "en".
        return cultureChunks.Select((_, i) => string.Join("-", cultureChunks.Take(cultureChunks.Length - i)));
    }

    /// <summary>
    /// For each culture, from most to least specific: product/theme, product, theme, then the
    /// culture folder itself. Every culture level finishes before the next, shorter culture is
    /// tried.
    /// </summary>
    private void InitializeRootDirectoryPathLookupList()
    {
        foreach (var culture in _cultureLookupList)
        {
            if (_customProductName.IsNotNullOrWhiteSpace())
            {
                if (_uiTheme.IsNotNullOrWhiteSpace())
                {
                    _rootDirectoryPathLookupList.Add(LongPath.Combine(_rootUri, culture, _customProductName!, _uiTheme!));
                }
                _rootDirectoryPathLookupList.Add(LongPath.Combine(_rootUri, culture, _customProductName!));
            }
            if (_uiTheme.IsNotNullOrWhiteSpace())
            {
                _rootDirectoryPathLookupList.Add(LongPath.Combine(_rootUri, culture, _uiTheme!));
            }
            _rootDirectoryPathLookupList.Add(LongPath.Combine(_rootUri, culture));
        }
    }
}
