/*
 * Decides whether UI navigation is currently restricted, based on an optional side-by-side
 * protection switch. It tells an optional navigation controller when navigation goes ahead.
 * Restricted callers are pointed to the home target, which is exempt from the check, so that
 * redirect is never restricted itself.
 */
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Platform.UI.Shell.Services.ViewNavigation
{
	public sealed class NavigationRestrictor
	{
		public NavigationRestrictor(
			FeatureControlledService<ISideBySideProtectionSwitch> sbsProtectionSwitch,
			OptionalService<IUiNavigationController> uiNavigationController)
		{
			Guard.ArgumentIsNotNull(sbsProtectionSwitch);
			Guard.ArgumentIsNotNull(uiNavigationController);

			_sbsProtectionSwitch = sbsProtectionSwitch;

			// When the controller service is unavailable, the field stays null and later
			// StartNavigation calls are skipped.
			if (uiNavigationController.IsAvailable)
			{
				_uiNavigationController = uiNavigationController.ServiceInstance;
			}
		}


		public bool IsNavigationRestricted(NavigationTarget target)
		{
			if (
				target is NavigationTarget.IdHome
				or NavigationTarget.IdSettingsFullscreenVisualIndication)
				return false;

			return IsNavigationRestricted();
		}


		public bool IsNavigationRestricted()
		{
			if (_sbsProtectionSwitch.IsAvailable && _sbsProtectionSwitch.ServiceInstance.IsRestricted())
				return true;

			// Every unrestricted check calls StartNavigation, not only actual navigations. Exempt
			// targets return earlier and never reach this call.
			_uiNavigationController?.StartNavigation();
			return false;
		}


		public NavigationTarget GetRestrictedNavigationTarget()
			=> NavigationTarget.IdHome;


		private readonly FeatureControlledService<ISideBySideProtectionSwitch> _sbsProtectionSwitch;
		private readonly IUiNavigationController _uiNavigationController;
	}
}
