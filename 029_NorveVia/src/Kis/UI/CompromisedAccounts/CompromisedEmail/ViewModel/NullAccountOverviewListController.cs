/*
 * Stands in as the list controller for all three controller interfaces: every interface member
 * only traces an error as an unexpected call and does nothing else. CanSetRegularCheck also
 * answers false. A RecentAuthAccountOverview built with this controller therefore logs that error
 * once in its constructor and starts with IsLimitExceeded set.
 */
namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.ViewModel
{
	using NorveVia.Platform.Connections.NativeInteropData;
	using NorveVia.UI.Framework.Log;

	public sealed class NullAccountOverviewListController : IAccountOverviewListController, IRegularCheckAccountOverviewListController, IRecentAuthAccountOverviewListController
	{
		private static readonly ComponentTracer Tracer = ComponentTracer.Get("CompromisedAccounts");

		private readonly Service.CompromisedAccountsFunctionalityMode _functionalityMode;

		/// <summary>
		/// Only automatic mode counts as full functionality. Promo and on-demand modes give false,
		/// which makes RecentAuthAccountOverview skip creating its add command.
		/// </summary>
		public bool IsFullFunctionality => _functionalityMode == Service.CompromisedAccountsFunctionalityMode.AutomaticMode;

		public NullAccountOverviewListController(Service.CompromisedAccountsFunctionalityMode functionalityMode)
		{
			_functionalityMode = functionalityMode;
		}

		void IRegularCheckAccountOverviewListController.OnCheckComplete(RegularCheckAccountOverview vm, Platform.NativeInterop.Eka.Bl.UserAccountsCheck.DetectedCompromisedAccountData oldData, Platform.NativeInterop.Eka.Bl.UserAccountsCheck.DetectedCompromisedAccountData newData)
		{
			Tracer.TraceError("Unexpected call: OnCheckComplete");
		}

		void IRegularCheckAccountOverviewListController.Navigate(RegularCheckAccountOverview vm)
		{
			Tracer.TraceError("Unexpected call: Navigate");
		}

		void IRegularCheckAccountOverviewListController.Remove(RegularCheckAccountOverview vm)
		{
			Tracer.TraceError("Unexpected call: Remove");
		}

		void IRecentAuthAccountOverviewListController.Navigate(RecentAuthAccountOverview vm)
		{
			Tracer.TraceError("Unexpected call: Navigate");
		}

		void IRecentAuthAccountOverviewListController.SetRegularCheck(RecentAuthAccountOverview vm)
		{
			Tracer.TraceError("Unexpected call: SetRegularCheck");
		}

		bool IRecentAuthAccountOverviewListController.CanSetRegularCheck()
		{
			Tracer.TraceError("Unexpected call: CanSetRegularCheck");

			// In automatic mode the overview does create an add command, and this false marks the
			// limit as exceeded, so that command cannot execute.
			return false;
		}

		void IRecentAuthAccountOverviewListController.MarkIgnored(RecentAuthAccountOverview vm)
		{
			Tracer.TraceError("Unexpected call: MarkIgnored");
		}
	}
}
