/*
 * Exposes a what's-new entry for the changed data provision, with a command that opens its help
 * page in the default browser.
 */
using NorveVia.Kis.UI.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Kart.UI.MainWindow.WhatsNew
{
	public sealed class DataProvisionChangedFeatureViewModel : NewFeatureViewModel
	{
		public DataProvisionChangedFeatureViewModel(ProductUrlProvider productUrlProvider, OpenUrlInDefaultBrowser openUrlInDefaultBrowser)
			: base(WhatsNewFeatures.DataProvisionChanged)
		{
			Guard.ArgumentIsNotNull(productUrlProvider, null, nameof(productUrlProvider));
			Guard.ArgumentIsNotNull(openUrlInDefaultBrowser, null, nameof(openUrlInDefaultBrowser));

			// The URL is read from the provider each time the command runs, not at construction,
			// and is passed along with this view model's runtime type name.
			ShowDataChangedProvision = new DelegateCommand(() => openUrlInDefaultBrowser.OpenExternalUrl(productUrlProvider.DataProvisionHelpUrl(), GetType().Name));
		}

		public System.Windows.Input.ICommand ShowDataChangedProvision { get; }
	}
}
