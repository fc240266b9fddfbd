/*
 * Starts an activation scenario of a chosen type with ORed ActivationScenarioFlags; for example,
 * SilentActivation|Blocking is 0x0C.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing
{
	[Interface(Id = 2706372452u)]
	public interface IHybridActivationScenarioStarter : IUnknownInterface
	{
		ResultCode StartScenario(ActivationScenarioType type, ActivationScenarioFlags flags);
	}
}
