/*
 * A markup converter that turns a license status view model into a localized string lookup,
 * building the resource key from its displayed type and status.
 */
namespace NorveVia.Kis.UI.Licensing.Converters
{
    using System.Windows;
    using NorveVia.Kis.UI.Licensing.ViewModel.Notifications;
    using NorveVia.UI.Framework.UiKit.Localization.Markup.Converting;
    using NorveVia.UI.Framework.UiKit.Localization.Markup.Extensions.Strings;

    public class LicenseTypeStatusConverter : ResourceConverterExtension
    {
        public string Prefix
        {
            get;
            set;
        }

        public string Scope
        {
            get;
            set;
        }

        protected override object Convert(object key)
        {
            LicenseCheckStatusViewModel notification = key as LicenseCheckStatusViewModel;
            if (notification == null)
            {
                // Input that is not a LicenseCheckStatusViewModel, including null, returns
                // UnsetValue, so the binding falls back.
                return DependencyProperty.UnsetValue;
            }
            // With Prefix "P_" and type Regular, the key is "P_Regular_" followed by the status
            // name; a null Prefix concatenates as empty.
            string finalKey = this.Prefix + notification.DisplayedLicenseType.ToString() + "_" + notification.DisplayedStatus.ToString();
            return new LocExtension(finalKey, this.Scope);
        }
    }
}
