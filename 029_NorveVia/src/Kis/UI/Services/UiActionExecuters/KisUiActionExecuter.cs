/*
 * Maps UI action descriptors to navigation handlers through an executor that is built once in the
 * constructor. Execute forwards every descriptor to that executor, which decides how each one is
 * handled.
 */
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Kis.NotificationCenter;
using NorveVia.Platform.NativeInterop.Eka.UiExecutor;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.UiActionExecuters;

namespace NorveVia.Kis.UI.Services.UiActionExecuters
{
	public sealed class KisUiActionExecuter : BaseUiActionExecuter<BaseUIActionDescriptor>
	{
		public KisUiActionExecuter(UiActionExecuterBuilder uiActionExecuterBuilder, ViewNavigator viewNavigator)
		{
			Guard.ArgumentIsNotNull(uiActionExecuterBuilder, null, nameof(uiActionExecuterBuilder));
			Guard.ArgumentIsNotNull(viewNavigator, null, nameof(viewNavigator));
			// The InstallZalsalio target opens the password manager integration page with an empty
			// purchase scenario.
			this._uiActionExecuter = uiActionExecuterBuilder
				.RegisterNavigationTarget(KisUiNavigationTargets.InstallZalsalio, delegate ()
				{
					viewNavigator.ShowPasswordManagerIntegrationPage(EmptyPurchaseScenario.Instance);
				}).CreateUiActionExecuter();
		}

		public override void Execute(BaseUIActionDescriptor actionDescriptor)
		{
			// No filtering happens here; a descriptor for a target not registered above is handled
			// however the built executor handles unknown targets.
			this._uiActionExecuter.Execute(actionDescriptor);
		}

		private readonly IUIActionExecutor _uiActionExecuter;
	}
}
