/*
 * Reads and sets whether a given category is enabled, generic over the category type.
 */
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl;

namespace NorveVia.Kes.UI.Settings.View.Protection.WebControl.Controls
{
    public interface ICategoriesManager<TCategory>
    {
        bool IsEnabled(TCategory category);
        void SetEnable(TCategory category, bool enabled);
    }
}
