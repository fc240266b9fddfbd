/*
 * Records who started an action: the user, an adaptive scenario, or Undefined (0).
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka
{
	namespace Ksde.InterproductFacade
	{
		public enum ActionInitiator: uint
		{
			Undefined = 0,
			User = 1,
			AdaptiveScenario = 2
		}
	}
}
