/*
 * Represents one editable row of the domain-exclusion list: a domain text plus the inherited
 * Enabled switch. The text is validated on every set and converted to and from DomainExclusion
 * settings entries. The URL validator accepts a missing protocol and "*" masks, rejects parameters
 * and requires HTTPS support. Two flags come out of validation: a strict one used by IsValid, and
 * a relaxed one that also accepts an empty domain.
 */
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.TrafficMonitorSettings;
using NorveVia.Platform.UI.Extensions;
using NorveVia.UI.Core.Validation.Url;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Core.Validation;

namespace NorveVia.Kis.UI.Settings.ViewModel.Network
{
    public sealed class DomainExcludeItemViewModel : SwitchableAndCheckableListItemBase
    {
        private string _domain = string.Empty;
        private bool _isDomainValid;
        /// <summary>
        /// Starts true because the initial domain is empty, and the relaxed check accepts an empty
        /// domain.
        /// </summary>
        private bool _isDomainValidOrEmpty = true;
        private readonly IValidatorBuilder<UrlValidationError> _urlValidator;

        public DomainExcludeItemViewModel(ValidatorsFactory validatorsFactory)
        {
            _urlValidator = Guard.EnsureArgumentIsNotNull(validatorsFactory)
                .Url()
                .ProtocolMaybeUnspecified()
                .AllowMask("*")
                .DisallowParameters()
                .MustSupportProtocols(NetworkProtocol.Https);
            // New rows start switched on.
            Enabled = true;
        }

        public string Domain
        {
            get
            {
                return _domain;
            }

            set
            {
                // Passes ValidateDomain to SetProperty, so both validity flags are recomputed from
                // the new text.
                SetProperty(ref _domain, value, ValidateDomain);
            }
        }

        public bool IsDomainValidOrEmpty
        {
            get
            {
                return _isDomainValidOrEmpty;
            }

            set
            {
                SetProperty(ref _isDomainValidOrEmpty, value);
            }
        }

        public override bool IsValid()
        {
            // Uses the strict flag, so an empty or never-set domain makes the row invalid even
            // though IsDomainValidOrEmpty is true.
            return _isDomainValid;
        }

        public DomainExclusion ToDomainExcludeSettings()
        {
            // Trims before extracting the host. When GetHost finds a host, the stored domain is
            // cut down to it and the cut is traced; otherwise the trimmed text is kept.
            string domain = Domain.Trim();
            Option<string> host = domain.GetHost();
            if (host.HasValue)
            {
                Tracer.TraceInformation(
                    $"Domain {domain} was truncated to host {host.Value}");

                domain = host.Value;
            }

            return new DomainExclusion
            {
                Domain = domain,
                Enabled = Enabled,
            };
        }

        public void FromDomainExcludeSettings(DomainExclusion settings)
        {
            Guard.ArgumentIsNotNull(settings);

            Domain = settings.Domain;
            Enabled = settings.Enabled;
        }

        private void ValidateDomain()
        {
            var validationResult = _urlValidator.Validate(Domain.Trim());
            _isDomainValid = validationResult == UrlValidationError.Ok;
            // Example: "" yields EmptyUrl, which leaves the strict flag false and this flag true.
            // Any error other than Ok or EmptyUrl sets both to false.
            IsDomainValidOrEmpty = validationResult == UrlValidationError.Ok ||
                                   validationResult == UrlValidationError.EmptyUrl;
        }
    }
}
