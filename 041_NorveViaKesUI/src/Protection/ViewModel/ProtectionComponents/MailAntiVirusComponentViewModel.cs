/*
 * View model for the mail anti-virus component, built with the MailAntiVirus component type.
 * Status handling stays in the base class; this class only supplies the navigator call for its
 * settings view.
 */
using NorveVia.Kes.UI.Protection.ViewModel.ProtectionComponents;
using NorveVia.Kes.UI.Services.ViewNavigation;
using NorveVia.Kes.UI.Settings.ViewModel;

namespace NorveVia.Kes.UI.Protection.ViewModel.ProtectionComponents
{
	public sealed class MailAntiVirusComponentViewModel : KesProtectionComponentViewModelBase
	{
		public MailAntiVirusComponentViewModel(KesViewNavigator kesViewNavigator, global::NorveVia.Kis.UI.Services.ProtectionComponents.IComponentTypeConverter componentTypeConverter, global::NorveVia.Kis.UI.Services.ProtectionComponents.ProtectionComponentInfoProvider protectionComponentInfoProvider)
			: base(kesViewNavigator, global::NorveVia.Kis.UI.Settings.ViewModel.ProtectionComponentType.MailAntiVirus, componentTypeConverter, protectionComponentInfoProvider)
		{
		}

		/// <summary>
		/// Called by the base class when settings are requested; it delegates to _viewNavigator.
		/// </summary>
		protected override void ShowSettings()
		{
			_viewNavigator.ShowMailAntiVirusSettings();
		}
	}
}
