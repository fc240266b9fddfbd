/*
 * View model for the component of type Ndr, passed to the base class with the navigator and
 * component services. It disables settings through a constant HasSettings.
 */
using NorveVia.Kes.UI.Protection.ViewModel.ProtectionComponents;
using NorveVia.Kes.UI.Services.ViewNavigation;
using NorveVia.Kes.UI.Settings.ViewModel;

namespace NorveVia.Kes.UI.Protection.ViewModel.ProtectionComponents
{
	public sealed class NdrComponentViewModel : KesProtectionComponentViewModelBase
	{
		/// <summary>
		/// Constant false; ShowSettings is not overridden here.
		/// </summary>
		public override bool HasSettings => false;

		public NdrComponentViewModel(KesViewNavigator viewNavigator, global::NorveVia.Kis.UI.Services.ProtectionComponents.IComponentTypeConverter componentTypeConverter, global::NorveVia.Kis.UI.Services.ProtectionComponents.ProtectionComponentInfoProvider protectionComponentInfoProvider)
			: base(viewNavigator, global::NorveVia.Kis.UI.Settings.ViewModel.ProtectionComponentType.Ndr, componentTypeConverter, protectionComponentInfoProvider)
		{
		}
	}
}
