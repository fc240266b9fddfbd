/*
 * View model for the file anti-virus entry among the protection components. It hands the base
 * class the navigator, the FileAntiVirus component type and two component services. When the base
 * class asks to show settings, it opens the matching settings view.
 */
using NorveVia.Kes.UI.Protection.ViewModel.ProtectionComponents;
using NorveVia.Kes.UI.Services.ViewNavigation;
using NorveVia.Kes.UI.Settings.ViewModel;

namespace NorveVia.Kes.UI.Protection.ViewModel.ProtectionComponents
{
	public sealed class FileAntiVirusComponentViewModel : KesProtectionComponentViewModelBase
	{
		public FileAntiVirusComponentViewModel(KesViewNavigator kesViewNavigator, global::NorveVia.Kis.UI.Services.ProtectionComponents.IComponentTypeConverter componentTypeConverter, global::NorveVia.Kis.UI.Services.ProtectionComponents.ProtectionComponentInfoProvider protectionComponentInfoProvider)
			: base(kesViewNavigator, global::NorveVia.Kis.UI.Settings.ViewModel.ProtectionComponentType.FileAntiVirus, componentTypeConverter, protectionComponentInfoProvider)
		{
		}

		/// <summary>
		/// Base-class hook for the settings action; it routes through the _viewNavigator field
		/// inherited from the base class.
		/// </summary>
		protected override void ShowSettings()
		{
			_viewNavigator.ShowFileAntiVirusSettings();
		}
	}
}
