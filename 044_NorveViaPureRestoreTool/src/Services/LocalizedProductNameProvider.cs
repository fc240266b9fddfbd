/*
 * Supplies the product name as the localized "MainWindowTitle" string from the "RestoreTool"
 * resources.
 */
using NorveVia.Kis.UI.Visuals.Interfaces;
using NorveVia.UI.Core.Localization.Resources;

namespace NorveVia.Pure.RestoreTool.Services
{
    public sealed class LocalizedProductNameProvider : ILocalizedProductNameProvider
    {
        public string GetProductName() => LocalizedResourcesProvider.GetResourceString("MainWindowTitle", "RestoreTool", false);
    }
}
