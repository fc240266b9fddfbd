/*
 * Builds the chat message shown when the signed-in account has no trial opt-out license. It reads
 * the account email from the handler once, at construction. Its three commands pass check,
 * switch-user and use-free requests straight to the handler. It also adds a CanTryForFree flag to
 * the technical IDs of its commands and view model, so statistics can tell apart the variants with
 * and without a free option.
 */
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.ViewModel;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.Steps;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Mvvm;
using System.Windows;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages
{
	[UiEventStatistics]
	public sealed class NoTrialOptOutLicenseInAccountMessage
		: LicenseActivationMessageItem<IHybridActivationCheckTrialOptOutHandler>
		, ICommandTechnicalIdModifier
		, IViewModelTechnicalIdModifier
	{
		/// <summary>
		/// Readonly but still filled through a ref argument. The language allows this because the
		/// call happens inside the constructor.
		/// </summary>
		private readonly string _userEmail;

		public NoTrialOptOutLicenseInAccountMessage(
			IHybridActivationCheckTrialOptOutHandler handler,
			IWizardViewModel wizardViewModel
		) : base(handler, wizardViewModel)
		{
			handler.GetEmail(ref _userEmail);
			Tracer.TraceMethodInfo($"Account {_userEmail}");

			CheckCommand = new DelegateCommand(
				() =>
				{
					Tracer.TraceInformation("Handler.Check()");
					Handler.Check();
				});
			SwitchUserCommand = new DelegateCommand(
				() =>
				{
					Tracer.TraceInformation("Handler.SwitchUser()");
					Handler.SwitchUser();
				});
			// The command is named for trying for free, but it calls UseFree on the handler.
			TryForFreeCommand = new DelegateCommand(
				() =>
				{
					Tracer.TraceInformation("Handler.TryForFree()");
					Handler.UseFree();
				});
		}

		public string AccountEmail => _userEmail;

		/// <summary>
		/// Asked of the handler on each read, so the button and the statistics flag show the
		/// handler's current answer.
		/// </summary>
		public bool CanTryForFree => Handler.CanUseFree();

		public System.Windows.Input.ICommand CheckCommand { get; }

		public System.Windows.Input.ICommand SwitchUserCommand { get; }

		public System.Windows.Input.ICommand TryForFreeCommand { get; }

		/// <summary>
		/// Adds the same flag to every command's ID. The command argument is not used to tell
		/// commands apart.
		/// </summary>
		public void ModifyCommandTechnicalId(CommandInfo command, TechnicalIdBuilder builder) 
			=> builder.AppendFlag(nameof(CanTryForFree), CanTryForFree);

		public void ModifyViewModelTechnicalId(TechnicalIdBuilder builder) 
			=> builder.AppendFlag(nameof(CanTryForFree), CanTryForFree);
	}
}
