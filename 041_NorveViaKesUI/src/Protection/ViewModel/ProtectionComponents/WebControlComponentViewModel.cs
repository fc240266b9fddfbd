/*
 * View model for the web control component, created with the WebControl component type. The base
 * class handles status, and this class only maps the settings action to the web control settings
 * view.
 */
using NorveVia.Kes.UI.Protection.ViewModel.ProtectionComponents;
using NorveVia.Kes.UI.Services.ViewNavigation;
using NorveVia.Kes.UI.Settings.ViewModel;

namespace NorveVia.Kes.UI.Protection.ViewModel.ProtectionComponents
{
	public sealed class WebControlComponentViewModel : KesProtectionComponentViewModelBase
	{
		public WebControlComponentViewModel(KesViewNavigator kesViewNavigator, global::NorveVia.Kis.UI.Services.ProtectionComponents.IComponentTypeConverter componentTypeConverter, global::NorveVia.Kis.UI.Services.ProtectionComponents.ProtectionComponentInfoProvider protectionComponentInfoProvider)
			: base(kesViewNavigator, global::NorveVia.Kis.UI.Settings.ViewModel.ProtectionComponentType.WebControl, componentTypeConverter, protectionComponentInfoProvider)
		{
		}

		/// <summary>
		/// Settings hook called by the base class; it opens the view through the inherited
		/// navigator.
		/// </summary>
		protected override void ShowSettings()
		{
			_viewNavigator.ShowWebControlSettings();
		}
	}
}
