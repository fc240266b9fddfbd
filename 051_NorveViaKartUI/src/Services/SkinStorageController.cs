using NorveVia.UI.Core.CustomSkins;

namespace NorveVia.Kart.UI.Services
{
    /// <inheritdoc />
    public sealed class SkinStorageController : ISkinStorageController
    {
        /// <inheritdoc />
        public string GetCustomSkinPath() => string.Empty;

        /// <inheritdoc />
        public bool IsCustomSkinEnabled() => false;
    }
}
