/*
 * Builds the chat message shown when activation fails because the machine clock disagrees with the
 * server. The server time is read from the handler once, at construction, and traced. The user's
 * time is read again on every access. Retry hands control back to the handler. Learn more opens a
 * help page chosen by the handler's result code in the default browser.
 */
using System;
using System.Windows.Input;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.ViewModel;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Enums.Activation;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Extensions;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages
{
	[UiEventStatistics]
	public sealed class MachineTimeNotSynchronizedMessageItem: LicenseActivationMessageItem<IHybridActivationMachineTimeNotSynchronizedHandler>
	{
		public MachineTimeNotSynchronizedMessageItem(
			IHybridActivationMachineTimeNotSynchronizedHandler handler,
			IWizardViewModel wizardViewModel,
			ProductUrlProvider urlProvider)
			: base(handler, wizardViewModel)
		{
			Guard.ArgumentIsNotNull(urlProvider, nameof(urlProvider));
			// Read once, so ServerTime and IsCorrectServerTime stay fixed for the life of this
			// item, even if the handler's value changes later.
			ServerTime = Handler.GetServerTime();
			Tracer.TraceInformation($"Server time: {ServerTime}");
			RetryCommand = new DelegateCommand(() =>
			{
				Tracer.TraceInformation("Retry");
				Handler.Retry();
			});
			// The handler's result is cast to ActivationError and passed with this class's name to
			// build the link, so the page matches the actual failure code.
			LearnMoreCommand = new DelegateCommand(() =>
				WebBrowserLauncher.OpenInDefaultBrowserAsync(urlProvider.ActivationErrorLink((ActivationError)Handler.GetResult(), nameof(MachineTimeNotSynchronizedMessageItem))));
		}

		public bool IsCorrectServerTime => ServerTime.IsValid();

		public DateTime ServerTime { get; }

		/// <summary>
		/// DateTime.Now gives local time and is evaluated on every get, so each binding refresh
		/// shows the current clock rather than a snapshot.
		/// </summary>
		public DateTime UserTime => DateTime.Now;

		public ICommand RetryCommand { get; }

		public ICommand LearnMoreCommand { get; }
	}
}
