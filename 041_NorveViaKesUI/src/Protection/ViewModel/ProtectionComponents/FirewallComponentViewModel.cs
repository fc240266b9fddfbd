/*
 * View model for the firewall component, built with the Firewall component type and two shared
 * component services. Its only added behaviour is opening the firewall settings view when the base
 * class requests settings.
 */
using NorveVia.Kes.UI.Protection.ViewModel.ProtectionComponents;
using NorveVia.Kes.UI.Services.ViewNavigation;
using NorveVia.Kes.UI.Settings.ViewModel;

namespace NorveVia.Kes.UI.Protection.ViewModel.ProtectionComponents
{
	public sealed class FirewallComponentViewModel : KesProtectionComponentViewModelBase
	{
		public FirewallComponentViewModel(KesViewNavigator kesViewNavigator, global::NorveVia.Kis.UI.Services.ProtectionComponents.IComponentTypeConverter componentTypeConverter, global::NorveVia.Kis.UI.Services.ProtectionComponents.ProtectionComponentInfoProvider protectionComponentInfoProvider)
			: base(kesViewNavigator, global::NorveVia.Kis.UI.Settings.ViewModel.ProtectionComponentType.Firewall, componentTypeConverter, protectionComponentInfoProvider)
		{
		}

		/// <summary>
		/// Runs when the base class asks for settings; it delegates to the navigator held in
		/// _viewNavigator.
		/// </summary>
		protected override void ShowSettings()
		{
			_viewNavigator.ShowFirewallSettings();
		}
	}
}
