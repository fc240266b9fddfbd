/*
 * Builds the chat message shown when the signed-in account holds only a free license. It uses the
 * same trial opt-out handler as NoTrialOptOutLicenseInAccountMessage. The email is read once at
 * construction. Check asks the handler to check again, and Skip continues with the free license
 * through UseFree.
 */
using System.Windows;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.ViewModel;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages
{
	[UiEventStatistics]
	public sealed class OnlyFreeLicenseInAccountMessage 
		: LicenseActivationMessageItem<IHybridActivationCheckTrialOptOutHandler>
	{
		private readonly string _userEmail;

		public OnlyFreeLicenseInAccountMessage(
			IHybridActivationCheckTrialOptOutHandler handler,
			IWizardViewModel wizardViewModel
		) : base(handler, wizardViewModel)
		{
			// The readonly field can be set through ref only because this is inside the
			// constructor.
			handler.GetEmail(ref _userEmail);
			Tracer.TraceMethodInfo($"Account {_userEmail}");

			CheckCommand = new DelegateCommand(
				() =>
				{
					Tracer.TraceInformation("Handler.Check()");
					Handler.Check();
				});
			// Skipping means taking the free option: the command calls UseFree, not a separate
			// skip action.
			SkipCommand = new DelegateCommand(
				() =>
				{
					Tracer.TraceInformation("Handler.UseFree()");
					Handler.UseFree();
				});
		}

		public string AccountEmail => _userEmail;

		public System.Windows.Input.ICommand CheckCommand { get; }

		public System.Windows.Input.ICommand SkipCommand { get; }
	}
}
