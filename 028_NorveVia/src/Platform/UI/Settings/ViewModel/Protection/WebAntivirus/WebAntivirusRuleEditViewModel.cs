/*
 * Edits a single web antivirus URL rule, with Enabled and Url bound to the rule's Enabled and
 * Address. Url is trimmed when set, and any real change clears the validation error flag. On
 * confirm the typed mask is first passed to the normalizer. If a successful result differs from
 * the input by more than letter case, NormalizeUrlConfirmationRequest asks the user whether to use
 * it. Either answer leads to validation, and only a valid mask reaches base Confirm; OnConfirm
 * hands the edited rule to the callback supplied by the caller.
 */
using System;

using NorveVia.Kis.UI.Settings.ViewModel.ItemsList;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebAv;
using NorveVia.Platform.NativeInterop.Eka.NetworkServices;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Core.Validation;
using NorveVia.UI.Core.Validation.Url;
using NorveVia.UI.Framework.Eka.Extensions.Format;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Platform.UI.Settings.ViewModel.Protection.WebAntivirus
{
    public sealed class WebAntivirusRuleEditViewModel : ItemEditViewModel<Rule>
    {
        private readonly Action<Rule> _commitCallback;
        private readonly IUrlNormalizer _urlNormalizer;
        private readonly IValidatorBuilder<UrlValidationError> _urlValidator;
        /// <summary>
        /// Starts true and is set back to true whenever Url really changes, so a validation error
        /// stays visible only until the next edit.
        /// </summary>
        private bool _urlMaskIsValid;

        public ConfirmationRequest NormalizeUrlConfirmationRequest { get; } = new ConfirmationRequest();

        public WebAntivirusRuleEditViewModel(
            Rule rule,
            Action<Rule> commitCallback,
            IUrlNormalizer urlNormalizer,
            BackNavigationService backNavigationService,
            ValidatorsFactory validatorsFactory) : base(rule, backNavigationService)
        {
            _commitCallback = commitCallback.EnsureArgumentIsNotNull(nameof(commitCallback));
            _urlNormalizer = urlNormalizer.EnsureArgumentIsNotNull(nameof(urlNormalizer));

            // The validator accepts URLs without a protocol, treats "*" as the mask wildcard and
            // supports only HTTP and HTTPS.
            _urlValidator = validatorsFactory.EnsureArgumentIsNotNull(nameof(validatorsFactory))
                                             .Url()
                                             .ProtocolMaybeUnspecified()
                                             .AllowMask("*")
                                             .MustSupportProtocols(new[] { NetworkProtocol.Http, NetworkProtocol.Https });
            UrlMaskIsValid = true;

            Bind(() => Enabled, rule => rule.Enabled);

            Bind(() => Url, settings => settings.Address);
        }

        public bool Enabled
        {
            get => GetValue(() => Enabled);
            set => SetValue(() => Enabled, value);
        }

        public string? Url
        {
            get => GetValue(() => Url);
            set
            {
                // The value is trimmed before it is stored, so "  a.com " becomes "a.com"; null
                // stays null, and only a real change resets the error flag.
                if (SetValue(() => Url, value?.Trim()))
                    UrlMaskIsValid = true;
            }
        }
        public bool UrlMaskIsValid
        {
            get => _urlMaskIsValid;
            set => SetProperty(ref _urlMaskIsValid, value);
        }

        public override void Confirm()
        {
            var normalizedUrl = string.Empty;
            var rawUrl = Url!;
            // The prompt is raised only when normalization succeeds and the result differs
            // case-insensitively from the input; a change in letter case only, or a normalizer
            // failure, goes to the plain validation branch.
            if (_urlNormalizer.NormalizeUrlMask(rawUrl, "*", NormalizeMode.Normalize, out normalizedUrl) == ResultCode.sOk
                && !string.Equals(rawUrl, normalizedUrl, StringComparison.InvariantCultureIgnoreCase))
            {
                // The first callback takes the normalized form, and setting Url also resets the
                // flag before validation; the second keeps the typed value and validates it
                // unchanged.
                NormalizeUrlConfirmationRequest.Raise(
                    () =>
                    {
                        Url = normalizedUrl;
                        UrlMaskIsValid = _urlValidator.Validate(Url) == UrlValidationError.Ok;
                        if (UrlMaskIsValid)
                            base.Confirm();
                    },
                    () =>
                    {
                        UrlMaskIsValid = _urlValidator.Validate(Url!) == UrlValidationError.Ok;
                        if (UrlMaskIsValid)
                            base.Confirm();
                    }
                );
            }
            else
            {
                UrlMaskIsValid = _urlValidator.Validate(Url!) == UrlValidationError.Ok;
                if (UrlMaskIsValid)
                    base.Confirm();
            }
        }

        /// <summary>
        /// The model is valid only when the edited item has a non-empty Address.
        /// </summary>
        protected override bool IsValidModel => Item.Address.IsNotNullOrEmpty();

        protected override Rule CloneItem(Rule source)
        {
            Guard.ArgumentIsNotNull(source, nameof(source));
            return new Rule
            {
                Enabled = source.Enabled,
                Address = source.Address,
            };
        }

        protected override Rule CreateNewItem()
        {
            // New rules start enabled, with no address.
            return new Rule()
            {
                Enabled = true,
            };
        }
        protected override bool ItemsIsEquals(Rule x, Rule y)
        {
            Guard.ArgumentIsNotNull(x, nameof(x));
            Guard.ArgumentIsNotNull(y, nameof(y));
            // Both Address and Enabled are compared here, unlike the list key comparison, which
            // uses the URL alone.
            return x.Address == y.Address
                && x.Enabled == y.Enabled;
        }
        /// <summary>
        /// Passes the edited Item to the callback that was received in the constructor.
        /// </summary>
        protected override void OnConfirm() => _commitCallback(Item);
    }
}
