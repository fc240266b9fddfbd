/*
 * Exposes to the registration activation page's script a command that opens links in the default
 * browser. openUrl first checks the address with a URL validator built once from the validators
 * factory. Only a valid address is passed to the open-URL service, together with the "Activation"
 * label and the empty purchase scenario. The class is COM-visible and derives from the browser
 * scripting command base, and the script receives the bool result.
 */
using NorveVia.UI.Common.HtmlConverter;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core.Browser.ScriptingCommands;
using NorveVia.UI.Core.Validation;
using NorveVia.UI.Core.Validation.Url;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using System.Runtime.InteropServices;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Services
{
    /// <summary>
    ///     Defines commands available from the registration activation script
    /// </summary>
    [ComVisible(true)]
    public sealed class LicenseActivationRegistrationCommandProvider : BaseCommandHandler
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get("Activation");

        private readonly IOpenUrlService _urlService;
        private readonly IValidatorBuilder<UrlValidationError> _urlValidator;

        public LicenseActivationRegistrationCommandProvider(
            IOpenUrlService urlService,
            ValidatorsFactory validatorsFactory
        )
        {
            _urlService = Guard.EnsureArgumentIsNotNull(urlService, nameof(urlService));
            // The URL validator is built once here and reused for every openUrl call.
            _urlValidator =
                Guard.EnsureArgumentIsNotNull(validatorsFactory, nameof(validatorsFactory))
                    .Url();
        }

        /// <summary>
        ///     Opens the specified url with default browser
        /// </summary>
        public bool openUrl(string url)
        {
            // Only UrlValidationError.Ok opens the link; any other result is logged as a warning
            // and reported to the script as false.
            if (_urlValidator.Validate(url) == UrlValidationError.Ok)
            {
                _urlService.OpenUrl(
                    url,
                    "Activation",
                    EmptyPurchaseScenario.Instance
                );
                return true;
            }

            Trace.TraceWarning($"Cant open url: {url}");
            return false;
        }
    }
}
