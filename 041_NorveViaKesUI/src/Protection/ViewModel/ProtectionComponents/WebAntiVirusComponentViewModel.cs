/*
 * View model for the web anti-virus component, passed to the base class with the WebAntiVirus
 * type. It adds one behaviour, routing the settings action to the web anti-virus settings view.
 */
using NorveVia.Kes.UI.Protection.ViewModel.ProtectionComponents;
using NorveVia.Kes.UI.Services.ViewNavigation;
using NorveVia.Kes.UI.Settings.ViewModel;

namespace NorveVia.Kes.UI.Protection.ViewModel.ProtectionComponents
{
	public sealed class WebAntiVirusComponentViewModel : KesProtectionComponentViewModelBase
	{
		public WebAntiVirusComponentViewModel(KesViewNavigator kesViewNavigator, global::NorveVia.Kis.UI.Services.ProtectionComponents.IComponentTypeConverter componentTypeConverter, global::NorveVia.Kis.UI.Services.ProtectionComponents.ProtectionComponentInfoProvider protectionComponentInfoProvider)
			: base(kesViewNavigator, global::NorveVia.Kis.UI.Settings.ViewModel.ProtectionComponentType.WebAntiVirus, componentTypeConverter, protectionComponentInfoProvider)
		{
		}

		/// <summary>
		/// Invoked by the base class when settings are requested; it delegates to _viewNavigator.
		/// </summary>
		protected override void ShowSettings()
		{
			_viewNavigator.ShowWebAntiVirusSettings();
		}
	}
}
