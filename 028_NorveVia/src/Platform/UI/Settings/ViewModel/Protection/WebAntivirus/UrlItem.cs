/*
 * Wraps a URL or URL mask with an enabled flag as an editable list item, converting to and from
 * two native enabled-URL types. Native items are copied field by field, and the explicit casts
 * back trim whitespace from the URL. Setting Url notifies listeners of both validity flags, which
 * accept blank or prefix-only text, while IsValid applies the mask check with no such exemption.
 */
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Platform.UI.Extensions;

namespace NorveVia.Platform.UI.Settings.ViewModel.Protection.WebAntivirus
{
    public class UrlItem : SwitchableAndCheckableListItemBase
    {
        /// <summary>
        /// Prefilled into new items; both validity flags accept it unchanged, so an untouched new
        /// row is not marked invalid.
        /// </summary>
        private const string UrlMaskStub = "https://";
        private string _url;

        public UrlItem()
        {
            Enabled = true;
            Url = UrlMaskStub;
        }

        public UrlItem(NativeInterop.Eka.TrafficProcessing.TrafficMonitor.EnabledUrl nativeItem)
        {
            NorveVia.UI.Framework.Guards.Guard.ArgumentIsNotNull(nativeItem, null, nameof(nativeItem));

            Enabled = nativeItem.Enabled;
            Url = nativeItem.Value;
        }

        public UrlItem(NativeInterop.Eka.Cf.EnabledString16 nativeItem)
        {
            NorveVia.UI.Framework.Guards.Guard.ArgumentIsNotNull(nativeItem, null, nameof(nativeItem));

            Enabled = nativeItem.Value.Enabled;
            Url = nativeItem.Value.Value;
        }

        public static explicit operator NativeInterop.Eka.TrafficProcessing.TrafficMonitor.EnabledUrl(UrlItem urlItem)
        {
            NorveVia.UI.Framework.Guards.Guard.ArgumentIsNotNull(urlItem, null, nameof(urlItem));

            return new NativeInterop.Eka.TrafficProcessing.TrafficMonitor.EnabledUrl
                   {
                       Enabled = urlItem.Enabled,
                       Value = urlItem.Url.Trim(),
                   };
        }

        public static explicit operator NativeInterop.Eka.Cf.EnabledString16(UrlItem urlItem)
        {
            NorveVia.UI.Framework.Guards.Guard.ArgumentIsNotNull(urlItem, null, nameof(urlItem));

            var result = new NativeInterop.Eka.Cf.EnabledString16();
            result.Value.Enabled = urlItem.Enabled;
            result.Value.Value = urlItem.Url.Trim();
            return result;
        }

        public string Url
        {
            get => _url;
            set
            {
                // An equal value returns early, so a no-op assignment raises no notifications.
                if (value == _url)
                    return;

                _url = value;
                this.RaisePropertyChanged(nameof(Url));
                // Both flags are computed from Url, so they must be re-raised on every change or
                // bound views keep stale validity.
                this.RaisePropertyChanged(nameof(UrlMaskIsValidOrEmpty));
                this.RaisePropertyChanged(nameof(UrlDomainIsValidOrEmpty));
            }
        }

        /// <summary>
        /// Защита от пустого UrlMask.
        /// Если паттерн null или пустая строка, то считается, что условие передды успешно
        /// Если стоит зашлушку, то считается, что условие также выполнено 
        /// </summary>
        public bool UrlMaskIsValidOrEmpty =>
            string.IsNullOrWhiteSpace(Url) || Url == UrlMaskStub || Url.IsValidUrlMask(true);

        /// <summary>
        /// Защита от пустого UrlMask.
        /// Если паттерн null или пустая строка, то считается, что условие передды успешно
        /// Если стоит зашлушку, то считается, что условие также выполнено 
        /// </summary>
        public bool UrlDomainIsValidOrEmpty
        {
            get
            {
                return string.IsNullOrWhiteSpace(Url) || Url == UrlMaskStub || Url.IsValidUrl();
            }
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            // Exact type match, so a subclass instance never equals a UrlItem with the same
            // fields.
            if (GetType() != obj.GetType())
                return false;

            var urlItem = (UrlItem)obj;
            return Url.Equals(urlItem.Url) && urlItem.Enabled == Enabled;
        }

        public override int GetHashCode()
        {
            // Only Url is hashed; items differing just in Enabled share a hash, which stays
            // consistent with Equals.
            return Url.GetHashCode();
        }

        public override bool IsValid()
        {
            // Blank text and the bare prefix get no exemption here; their result rests wholly on
            // IsValidUrlMask.
            return Url.IsValidUrlMask(true);
        }
    }
}
