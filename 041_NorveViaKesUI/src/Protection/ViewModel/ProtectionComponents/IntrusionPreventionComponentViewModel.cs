/*
 * View model for the intrusion prevention component, built with the IntrusionPrevention component
 * type. It reuses the base class's status handling and overrides only the settings action, which
 * calls the navigator's ShowApplicationControlSettings.
 */
using NorveVia.Kes.UI.Protection.ViewModel.ProtectionComponents;
using NorveVia.Kes.UI.Services.ViewNavigation;
using NorveVia.Kes.UI.Settings.ViewModel;

namespace NorveVia.Kes.UI.Protection.ViewModel.ProtectionComponents
{
	public sealed class IntrusionPreventionComponentViewModel : KesProtectionComponentViewModelBase
	{
		public IntrusionPreventionComponentViewModel(KesViewNavigator kesViewNavigator, global::NorveVia.Kis.UI.Services.ProtectionComponents.IComponentTypeConverter componentTypeConverter, global::NorveVia.Kis.UI.Services.ProtectionComponents.ProtectionComponentInfoProvider protectionComponentInfoProvider)
			: base(kesViewNavigator, global::NorveVia.Kis.UI.Settings.ViewModel.ProtectionComponentType.IntrusionPrevention, componentTypeConverter, protectionComponentInfoProvider)
		{
		}

		/// <summary>
		/// Settings hook called by the base class; it calls ShowApplicationControlSettings on the
		/// inherited navigator.
		/// </summary>
		protected override void ShowSettings()
		{
			_viewNavigator.ShowApplicationControlSettings();
		}
	}
}
