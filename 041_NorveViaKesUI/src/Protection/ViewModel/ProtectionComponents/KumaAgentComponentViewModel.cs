/*
 * View model for the Kuma agent component, with no settings of its own. KumaComponentViewModel
 * takes an instance through its constructor, activates it and merges its State into its own.
 */
using NorveVia.Kes.UI.Protection.ViewModel.ProtectionComponents;
using NorveVia.Kes.UI.Services.ViewNavigation;
using NorveVia.Kes.UI.Settings.ViewModel;

namespace NorveVia.Kes.UI.Protection.ViewModel.ProtectionComponents
{
	public sealed class KumaAgentComponentViewModel : KesProtectionComponentViewModelBase
	{
		/// <summary>
		/// Fixed false; the agent is shown only through its state.
		/// </summary>
		public override bool HasSettings => false;

		public KumaAgentComponentViewModel(KesViewNavigator kesViewNavigator, global::NorveVia.Kis.UI.Services.ProtectionComponents.IComponentTypeConverter componentTypeConverter, global::NorveVia.Kis.UI.Services.ProtectionComponents.ProtectionComponentInfoProvider protectionComponentInfoProvider)
			: base(kesViewNavigator, global::NorveVia.Kis.UI.Settings.ViewModel.ProtectionComponentType.KumaAgent, componentTypeConverter, protectionComponentInfoProvider)
		{
		}
	}
}
