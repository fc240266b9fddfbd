namespace NorveVia.UI.Core.FileSystem;

using System.IO;

/// <summary>
/// The resource provider localization.
/// </summary>
public interface IResourceProvider
{
    /// <summary>
    /// Get localization resource by scope and locale.
    /// </summary>
    /// <param name="scope">
    /// The scope.
    /// </param>
    /// <param name="culture">
    /// The culture.
    /// </param>
    /// <param name="resource">
    /// The resource.
    /// </param>
    /// <returns>true if resource was found, otherwise false</returns>
    bool TryGetLocalization(string scope, CultureWithCustomization culture, out Resource resource);

    /// <summary>
    /// Gets binary resource by scope, locale and key
    /// </summary>
    /// <param name="scope">Resource scope.</param>
    /// <param name="culture">Culture.</param>
    /// <param name="key">The key.</param>
    /// <param name="stream">Result value.</param>
    /// <returns>true if resource was found, otherwise false</returns>
    bool TryGetBinaryResource(string scope, CultureWithCustomization culture, string key, out Stream stream);
}
