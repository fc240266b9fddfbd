/*
 * View model for the file-level encryption component, created with the FileLevelEncryption
 * component type. HasSettings is pinned to false and ShowSettings is not overridden, so this entry
 * offers no settings view of its own.
 */
using NorveVia.Kes.UI.Protection.ViewModel.ProtectionComponents;
using NorveVia.Kes.UI.Services.ViewNavigation;
using NorveVia.Kes.UI.Settings.ViewModel;

namespace NorveVia.Kes.UI.Protection.ViewModel.ProtectionComponents
{
	public sealed class FileLevelEncryptionComponentViewModel : KesProtectionComponentViewModelBase
	{
		/// <summary>
		/// Always false, regardless of the component type or any state.
		/// </summary>
		public override bool HasSettings => false;

		public FileLevelEncryptionComponentViewModel(KesViewNavigator kesViewNavigator, global::NorveVia.Kis.UI.Services.ProtectionComponents.IComponentTypeConverter componentTypeConverter, global::NorveVia.Kis.UI.Services.ProtectionComponents.ProtectionComponentInfoProvider protectionComponentInfoProvider)
			: base(kesViewNavigator, global::NorveVia.Kis.UI.Settings.ViewModel.ProtectionComponentType.FileLevelEncryption, componentTypeConverter, protectionComponentInfoProvider)
		{
		}
	}
}
