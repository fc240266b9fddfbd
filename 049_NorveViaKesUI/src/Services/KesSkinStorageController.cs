using NorveVia.UI.Core.CustomSkins;

namespace NorveVia.Kes.UI.Services
{
    /// <summary>
    /// KES ships no custom skins: the skin is never custom and has no path of its own.
    /// </summary>
    public sealed class KesSkinStorageController : ISkinStorageController
    {
        /// <inheritdoc />
        public bool IsCustomSkinEnabled() => false;

        /// <inheritdoc />
        public string GetCustomSkinPath() => string.Empty;
    }
}
