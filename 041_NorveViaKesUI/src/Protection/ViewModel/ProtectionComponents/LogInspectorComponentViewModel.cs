/*
 * View model for the log inspector component, created with the LogInspector type and the shared
 * component services. It changes only the settings action, which opens the log inspector settings
 * view through the navigator.
 */
using NorveVia.Kes.UI.Protection.ViewModel.ProtectionComponents;
using NorveVia.Kes.UI.Services.ViewNavigation;
using NorveVia.Kes.UI.Settings.ViewModel;

namespace NorveVia.Kes.UI.Protection.ViewModel.ProtectionComponents
{
	public sealed class LogInspectorComponentViewModel : KesProtectionComponentViewModelBase
	{
		public LogInspectorComponentViewModel(KesViewNavigator kesViewNavigator, global::NorveVia.Kis.UI.Services.ProtectionComponents.IComponentTypeConverter componentTypeConverter, global::NorveVia.Kis.UI.Services.ProtectionComponents.ProtectionComponentInfoProvider protectionComponentInfoProvider)
			: base(kesViewNavigator, global::NorveVia.Kis.UI.Settings.ViewModel.ProtectionComponentType.LogInspector, componentTypeConverter, protectionComponentInfoProvider)
		{
		}

		/// <summary>
		/// Settings hook used by the base class; it opens the view through the inherited
		/// _viewNavigator.
		/// </summary>
		protected override void ShowSettings()
		{
			_viewNavigator.ShowLogInspectorSettings();
		}
	}
}
