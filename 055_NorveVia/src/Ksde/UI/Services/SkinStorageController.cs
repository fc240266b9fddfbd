/*
 * Always reports custom skins as disabled and returns an empty skin path.
 */
using NorveVia.UI.Core.CustomSkins;

namespace NorveVia.Ksde.UI.Services
{
    public sealed class SkinStorageController : ISkinStorageController
    {
        public string GetCustomSkinPath() => string.Empty;

        public bool IsCustomSkinEnabled() => false;
    }
}
