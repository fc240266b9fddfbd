/*
 * Publishes UI-side services into ServiceRegistry as the Run step of a HostUiServicesStepBase
 * subclass. Each service is resolved from Container and registered under the interface that other
 * code looks it up by.
 */
using NorveVia.Kis.UI.Activation.MasterLicenseDowngradedToFree.Services;
using NorveVia.Kis.UI.SafeBanking.Service;
using NorveVia.Kis.UI.Services.UiActionExecuters;
using NorveVia.Kis.UI.Vpn.AdvancedSettings.Service;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing;
using NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade;
using NorveVia.Platform.NativeInterop.Eka.SafeBanking.UserExperience;
using NorveVia.Platform.NativeInterop.Eka.UiExecutor;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Eka;
using NorveVia.UI.Framework.Logging;
using NorveVia.UI.Framework.ServiceRegistry;
using NorveVia.UI.Platform.Services.Processes;
using NorveVia.Kis.UI.Bootstrapping;

namespace NorveVia.Kis.UI.Bootstrapping;

public sealed class HostUiServicesStep : HostUiServicesStepBase
{
	protected override void Run()
	{
		// ProductType is resolved and the value is thrown away. Nothing later in this method reads
		// it.
		var _ = Container.Resolve<ProductType>();

		// The first five registrations resolve a concrete class and expose it under an interface.
		// Callers of the registry see only that interface.
		ServiceRegistry.RegisterService<IKisUiControl>(Container.Resolve<KisUiControl>());
		ServiceRegistry.RegisterService<IUrlFeedback>(Container.Resolve<SafeMoneyFeedback>());
		ServiceRegistry.RegisterService<IExecuteFromUi>(Container.Resolve<ExecuteFromUiService>());
		ServiceRegistry.RegisterService<IUIActionExecutor>(Container.Resolve<KisUiActionExecuter>());
		ServiceRegistry.RegisterService<IMasterLicenseDowngradedToFree>(Container.Resolve<MasterLicenseDowngradedToFreeLauncher>());
		// These two resolve the interface itself, so the registry gets whatever implementation the
		// container maps to that interface.
		ServiceRegistry.RegisterService<IHybridActivationScenarioStarter>(Container.Resolve<IHybridActivationScenarioStarter>());
		ServiceRegistry.RegisterService<IInteractiveIncompatibleSoftwareScannerLauncher>(Container.Resolve<IInteractiveIncompatibleSoftwareScannerLauncher>());
	}
}
