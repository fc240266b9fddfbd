/*
 * View model for the sandbox component, created with the Sandbox component type. Apart from a
 * HasSettings fixed to false, all behaviour comes from the base class.
 */
using NorveVia.Kes.UI.Protection.ViewModel.ProtectionComponents;
using NorveVia.Kes.UI.Services.ViewNavigation;
using NorveVia.Kes.UI.Settings.ViewModel;

namespace NorveVia.Kes.UI.Protection.ViewModel.ProtectionComponents
{
	public sealed class SandboxComponentViewModel : KesProtectionComponentViewModelBase
	{
		/// <summary>
		/// Fixed false; this entry has no settings view.
		/// </summary>
		public override bool HasSettings => false;

		public SandboxComponentViewModel(KesViewNavigator kesViewNavigator, global::NorveVia.Kis.UI.Services.ProtectionComponents.IComponentTypeConverter componentTypeConverter, global::NorveVia.Kis.UI.Services.ProtectionComponents.ProtectionComponentInfoProvider protectionComponentInfoProvider)
			: base(kesViewNavigator, global::NorveVia.Kis.UI.Settings.ViewModel.ProtectionComponentType.Sandbox, componentTypeConverter, protectionComponentInfoProvider)
		{
		}
	}
}
