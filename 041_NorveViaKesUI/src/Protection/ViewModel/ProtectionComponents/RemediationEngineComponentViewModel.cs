/*
 * View model for the remediation engine component, built with the RemediationEngine type. It turns
 * off reports with a constant HasReports but keeps settings, which open the remediation engine
 * settings view through the navigator.
 */
using NorveVia.Kes.UI.Protection.ViewModel.ProtectionComponents;
using NorveVia.Kes.UI.Services.ViewNavigation;
using NorveVia.Kes.UI.Settings.ViewModel;

namespace NorveVia.Kes.UI.Protection.ViewModel.ProtectionComponents
{
	public sealed class RemediationEngineComponentViewModel : KesProtectionComponentViewModelBase
	{
		/// <summary>
		/// Always false; reports are disabled for this entry, while settings stay available.
		/// </summary>
		public override bool HasReports => false;

		public RemediationEngineComponentViewModel(KesViewNavigator kesViewNavigator, global::NorveVia.Kis.UI.Services.ProtectionComponents.IComponentTypeConverter componentTypeConverter, global::NorveVia.Kis.UI.Services.ProtectionComponents.ProtectionComponentInfoProvider protectionComponentInfoProvider)
			: base(kesViewNavigator, global::NorveVia.Kis.UI.Settings.ViewModel.ProtectionComponentType.RemediationEngine, componentTypeConverter, protectionComponentInfoProvider)
		{
		}

		/// <summary>
		/// Called by the base class for the settings action; it uses the inherited _viewNavigator.
		/// </summary>
		protected override void ShowSettings()
		{
			_viewNavigator.ShowRemediationEngineSettings();
		}
	}
}
