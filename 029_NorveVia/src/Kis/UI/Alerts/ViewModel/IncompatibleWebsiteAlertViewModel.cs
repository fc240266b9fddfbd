/*
 * Builds the view model for an alert that asks what to do about a website flagged as incompatible.
 * It works directly on the PrIncompatibleWebSiteAskAction passed in as the request parameter. The
 * two alert commands write different ResultAction codes into that object, and RememberChoice reads
 * and writes the same object, so the answer and the remember flag travel back together. A third
 * command only opens an external help link in the default browser.
 */
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.UI.Platform.Services.Alerts.ViewModel;
using System.Windows.Input;

namespace NorveVia.Kis.UI.Alerts.ViewModel
{
	public sealed class IncompatibleWebsiteAlertViewModel : BaseAlertViewModel
    {
        private readonly PrIncompatibleWebSiteAskAction _askObjectAction;

        public IncompatibleWebsiteAlertViewModel(
            IParameterizedAlertContext<PrIncompatibleWebSiteAskAction> context,
            ProductUrlProvider productUrlProvider,
            ProductType productType)
        {
            Guard.ArgumentIsNotNull(context);
            Guard.ArgumentIsNotNull(productUrlProvider);

            // Held in a field so that the commands and properties below all act on this one
            // request parameter.
            _askObjectAction = context.RequestParameter;

            AddToExcludeListCommand = new AlertCommand(context, () =>
            {
                AlertTracer.TraceInformation("Incompatible Website Alert: Add to exclude list {0}. Remember: {1}",
                    Url, RememberChoice);
                // Code 1 marks the exclude-list choice, and the ignore command below writes 2. The
                // trace runs first, logging the URL and the remember flag as they are when the
                // command runs.
                _askObjectAction.ResultAction = 1;
            });

            IgnoreCommand = new AlertCommand(context, () =>
            {
                AlertTracer.TraceInformation("Incompatible Website Alert: Ignore {0}. Remember: {1}",
                    Url, RememberChoice);
                _askObjectAction.ResultAction = 2;
            });

            ShowMoreInfoCommand = new NavigateExternalCommand(() => 
                WebBrowserLauncher.OpenInDefaultBrowserAsync(productUrlProvider.MitmIncompatibleWebsiteLink()));

            ProductType = productType;
        }

        public ICommand AddToExcludeListCommand { get; }

        public ICommand IgnoreCommand { get; }

        public ICommand ShowMoreInfoCommand { get; }

        public string Url => _askObjectAction.Url;

        /// <summary>
        /// The setter writes through to the request and raises change notification, so a bound
        /// checkbox and the value sent back stay in sync.
        /// </summary>
        public bool RememberChoice
        {
            get => _askObjectAction.RememberChoice;
            set
            {
                _askObjectAction.RememberChoice = value;
                RaisePropertyChanged(nameof(RememberChoice));
            }
        }

        public ProductType ProductType { get; }
    }
}
