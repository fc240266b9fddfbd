/*
 * Wraps a required SplitTunnelingAddApplicationsViewModel in an InteractionObject. The constructor
 * guard rejects null, though the public setter can later replace the view model.
 */
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Ksde.UI.Settings.ViewModel.SplitTunneling
{
	public class SplitTunnelingAddApplicationsInteractionObject : InteractionObject
	{
		public SplitTunnelingAddApplicationsInteractionObject(SplitTunnelingAddApplicationsViewModel model)
		{
			Guard.ArgumentIsNotNull(model);

			ViewModel = model;
		}

		public SplitTunnelingAddApplicationsViewModel ViewModel { get; set; }
	}
}
