/*
 * Resolves a button caption for a license action: any key that is not a LicenseAction passes
 * through unchanged, custom text wins, and otherwise the action's Type is looked up as the
 * resource key.
 */
using NorveVia.Kis.UI.LicenseManager.ViewModel;
using NorveVia.UI.Framework.UiKit.Localization.Markup.Converting;
using System.Diagnostics.CodeAnalysis;

namespace NorveVia.Kis.UI.MainWindow.Converters
{
    public class ButtonNameFromLicenseActionExtension : ResFromCollectionExtension
    {
        public override object GetResource([DisallowNull] object key)
        {
            if (key is not LicenseAction action)
                return key;

            if (action.HasCustomText)
                return action.CustomButtonText;

            return base.GetResource(action.Type);
        }
    }
}
