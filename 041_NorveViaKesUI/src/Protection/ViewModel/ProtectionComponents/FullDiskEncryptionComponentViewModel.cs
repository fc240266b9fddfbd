/*
 * View model for the full-disk encryption component, tagged with the FullDiskEncryption type. It
 * reports no settings through a constant HasSettings and leaves ShowSettings to the base class.
 */
using NorveVia.Kes.UI.Protection.ViewModel.ProtectionComponents;
using NorveVia.Kes.UI.Services.ViewNavigation;
using NorveVia.Kes.UI.Settings.ViewModel;

namespace NorveVia.Kes.UI.Protection.ViewModel.ProtectionComponents
{
	public sealed class FullDiskEncryptionComponentViewModel : KesProtectionComponentViewModelBase
	{
		/// <summary>
		/// Constant false, so the settings action for this entry is reported as unavailable.
		/// </summary>
		public override bool HasSettings => false;

		public FullDiskEncryptionComponentViewModel(KesViewNavigator kesViewNavigator, global::NorveVia.Kis.UI.Services.ProtectionComponents.IComponentTypeConverter componentTypeConverter, global::NorveVia.Kis.UI.Services.ProtectionComponents.ProtectionComponentInfoProvider protectionComponentInfoProvider)
			: base(kesViewNavigator, global::NorveVia.Kis.UI.Settings.ViewModel.ProtectionComponentType.FullDiskEncryption, componentTypeConverter, protectionComponentInfoProvider)
		{
		}
	}
}
