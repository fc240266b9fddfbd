using System;
using NorveVia.Kis.UI.Settings.ViewModel;

using NorveVia.UI.Core.Validation;
using NorveVia.UI.Core.Validation.Url;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Controls;

namespace NorveVia.Kis.UI.Settings.ViewModel
{
    public class CheckedUrlItem : SwitchableAndCheckableListItemBase
    {
        private readonly IValidatorBuilder<UrlValidationError> _urlValidator;
        private readonly IValidatorBuilder<UrlValidationError> _urlWithMaskValidator;
        /// <summary>
        /// This is the starting value of a new item and is compared ordinally in the validity
        /// flags.
        /// </summary>
        private const string UrlMaskStub = "https://";
        private string _url = UrlMaskStub;

        public CheckedUrlItem(ValidatorsFactory validatorsFactory)
        {
            Guard.ArgumentIsNotNull(validatorsFactory, nameof(validatorsFactory));
            _urlValidator = validatorsFactory.Presets.NotSpecifiedOrHttpFamilyUrl;
            _urlWithMaskValidator = validatorsFactory.Url()
                .ProtocolMaybeUnspecified()
                .AllowMask("*")
                .MustSupportProtocols(NetworkProtocol.Http, NetworkProtocol.Https);
            Enabled = true;
        }

        public Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor.EnabledUrl ToLegacyEnabledUrl()
        {
            return new Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor.EnabledUrl()
            {
                Enabled = Enabled,
                Value = Url.Trim()
            };
        }

        public void FromEnabledUrlSettings(Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor.EnabledUrl settings)
        {
            Guard.ArgumentIsNotNull(settings, nameof(settings));
            Enabled = settings.Enabled;
            Url = settings.Value;
        }

        public string Url
        {
            get => _url;
            // Both validity flags are computed from Url and have no backing fields, so the
            // callback re-announces them for bindings.
            set => SetProperty(ref _url, value, () =>
            {
                RaisePropertyChanged(nameof(UrlMaskIsValidOrEmpty));
                RaisePropertyChanged(nameof(UrlDomainIsValidOrEmpty));
            });
        }

        public bool UrlMaskIsValidOrEmpty
        {
            get
            {
                var urlIsMask = Url.Equals(UrlMaskStub, StringComparison.Ordinal);
                // This parses as urlIsMask || (result is Ok or EmptyUrl), so empty text also
                // counts as acceptable here.
                return urlIsMask || _urlWithMaskValidator.Validate(Url) is UrlValidationError.Ok or UrlValidationError.EmptyUrl;
            }
        }

        public bool UrlDomainIsValidOrEmpty
        {
            get
            {
                var urlIsMask = Url.Equals(UrlMaskStub, StringComparison.Ordinal);
                return urlIsMask || _urlValidator.Validate(Url) is UrlValidationError.Ok or UrlValidationError.EmptyUrl;
            }
        }

        /// <summary>
        /// Equality is an ordinal, case-sensitive comparison of Url only, so items that differ only
        /// in Enabled are equal; GetHashCode matches this.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj != null && GetType() == obj.GetType() && Url.Equals(((CheckedUrlItem)obj).Url);
        }

        public override int GetHashCode() => Url.GetHashCode();

        public override bool IsValid() => _urlWithMaskValidator.Validate(Url) == UrlValidationError.Ok;
    }
}
