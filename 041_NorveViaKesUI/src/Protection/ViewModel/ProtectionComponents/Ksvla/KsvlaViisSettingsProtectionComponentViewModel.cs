/*
 * Internal, non-sealed view model for the component of type KsvlaViisSettings. Apart from passing
 * that type and its services to the base class, it only maps the settings action to the
 * navigator's Ksvla settings view.
 */
using NorveVia.Kes.UI.Services.ViewNavigation;
using NorveVia.Kes.UI.Settings.ViewModel;

namespace NorveVia.Kes.UI.Protection.ViewModel.ProtectionComponents.Ksvla
{
	internal class KsvlaViisSettingsProtectionComponentViewModel : KesProtectionComponentViewModelBase
	{
		public KsvlaViisSettingsProtectionComponentViewModel(KesViewNavigator viewNavigator, global::NorveVia.Kis.UI.Services.ProtectionComponents.IComponentTypeConverter componentTypeConverter, global::NorveVia.Kis.UI.Services.ProtectionComponents.ProtectionComponentInfoProvider protectionComponentInfoProvider)
			: base(viewNavigator, global::NorveVia.Kis.UI.Settings.ViewModel.ProtectionComponentType.KsvlaViisSettings, componentTypeConverter, protectionComponentInfoProvider)
		{
		}

		/// <summary>
		/// Invoked by the base class when settings are requested; it calls ShowKsvlaSettings on
		/// _viewNavigator.
		/// </summary>
		protected override void ShowSettings()
		{
			_viewNavigator.ShowKsvlaSettings();
		}
	}
}
