namespace NorveVia.UI.Core.CustomSkins;

/// <summary>
/// Interface describes the approaches to interact with skin storage.
/// </summary>
public interface ISkinStorageController
{
    /// <summary>
    /// Returns a value that indicates whether a custom skin enabled.
    /// </summary>
    /// <returns>A boolean value indicating whether a custom skin enabled.</returns>
    bool IsCustomSkinEnabled();

    /// <summary>
    /// Gets path to custom theme dir
    /// </summary>
    /// <returns>Path to custom theme dir if custom theme enabled, otherwise - null</returns>
    string GetCustomSkinPath();
}
