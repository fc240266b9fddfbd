/*
 * Adds navigation commands and a traces link to the shared error-report view model. The
 * list-of-data and privacy-policy commands hand straight off to ViewNavigator. The base class gets
 * the traces link by calling CreateTracesLink.
 */
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.ErrorReporting;
using NorveVia.UI.Platform.Views.Support.ViewModel;
using System;
using System.Windows.Input;

namespace NorveVia.Kis.UI.Support.ViewModel
{
    public class SendReportViewModel : SendErrorReportViewModelBase
    {
        /// <summary>
        /// Built on first use from the runtime type name, then reused.
        /// </summary>
        private readonly Lazy<string> _tracesLink;

        public ICommand OpenDataListCommand { get; protected set; }

        public ICommand OpenPrivacyPolicyCommand { get; private set; }

        public SendReportViewModel(ErrorReportingService service, ProductUrlProvider urlProvider, ViewNavigator viewNavigator)
			: base(service)
		{
			Guard.ArgumentIsNotNull(urlProvider, "urlProvider");
			Guard.ArgumentIsNotNull(viewNavigator, "viewNavigator");
			// GetType() gives the runtime type, so a subclass passes its own name to TracesLink.
			_tracesLink = new Lazy<string>(() => urlProvider.TracesLink(GetType().Name));
			OpenDataListCommand = new DelegateCommand(viewNavigator.ShowSupportFilesList);
			OpenPrivacyPolicyCommand = new DelegateCommand(viewNavigator.ShowSupportPrivacyPolicy);
		}

		/// <summary>
		/// The URL provider is called only on the first request; later calls return the cached
		/// string.
		/// </summary>
		protected override string CreateTracesLink()
		{
			return _tracesLink.Value;
		}
	}
}
