/*
 * View model for the network attack blocker component, created with the NetworkAttackBlocker type.
 * Besides the constructor, it only overrides the settings action to open the network attack
 * blocker settings view.
 */
using NorveVia.Kes.UI.Protection.ViewModel.ProtectionComponents;
using NorveVia.Kes.UI.Services.ViewNavigation;
using NorveVia.Kes.UI.Settings.ViewModel;

namespace NorveVia.Kes.UI.Protection.ViewModel.ProtectionComponents
{
	public sealed class NetworkAttackBlockerComponentViewModel : KesProtectionComponentViewModelBase
	{
		public NetworkAttackBlockerComponentViewModel(KesViewNavigator kesViewNavigator, global::NorveVia.Kis.UI.Services.ProtectionComponents.IComponentTypeConverter componentTypeConverter, global::NorveVia.Kis.UI.Services.ProtectionComponents.ProtectionComponentInfoProvider protectionComponentInfoProvider)
			: base(kesViewNavigator, global::NorveVia.Kis.UI.Settings.ViewModel.ProtectionComponentType.NetworkAttackBlocker, componentTypeConverter, protectionComponentInfoProvider)
		{
		}

		/// <summary>
		/// Base-class settings hook; it forwards to the navigator stored in the inherited
		/// _viewNavigator field.
		/// </summary>
		protected override void ShowSettings()
		{
			_viewNavigator.ShowNetworkAttackBlockerSettings();
		}
	}
}
