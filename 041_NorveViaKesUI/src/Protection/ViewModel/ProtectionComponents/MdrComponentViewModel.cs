/*
 * View model for the component of type Mdr. It reports neither settings nor reports, since both
 * flags are overridden to constant false, and it otherwise relies entirely on the base class.
 */
using NorveVia.Kes.UI.Protection.ViewModel.ProtectionComponents;
using NorveVia.Kes.UI.Services.ViewNavigation;
using NorveVia.Kes.UI.Settings.ViewModel;

namespace NorveVia.Kes.UI.Protection.ViewModel.ProtectionComponents
{
	public sealed class MdrComponentViewModel : KesProtectionComponentViewModelBase
	{
		/// <summary>
		/// Always false, so no settings action is offered.
		/// </summary>
		public override bool HasSettings => false;

		/// <summary>
		/// Always false as well, so no reports action is offered either.
		/// </summary>
		public override bool HasReports => false;

		public MdrComponentViewModel(KesViewNavigator kesViewNavigator, global::NorveVia.Kis.UI.Services.ProtectionComponents.IComponentTypeConverter componentTypeConverter, global::NorveVia.Kis.UI.Services.ProtectionComponents.ProtectionComponentInfoProvider protectionComponentInfoProvider)
			: base(kesViewNavigator, global::NorveVia.Kis.UI.Settings.ViewModel.ProtectionComponentType.Mdr, componentTypeConverter, protectionComponentInfoProvider)
		{
		}
	}
}
