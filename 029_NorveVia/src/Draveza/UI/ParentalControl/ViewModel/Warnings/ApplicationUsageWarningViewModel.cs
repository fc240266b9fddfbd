/*
 * View model for the warning that an application's time is running out. It adds the application's
 * display name to the base countdown.
 */
using System;
using NorveVia.Kis.UI.ParentalControl.Service;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.ApplicationControl;

namespace NorveVia.Kis.UI.ParentalControl.ViewModel.Warnings
{
	public sealed class ApplicationUsageWarningViewModel : ParentalControlWarningViewModel
	{
		public ApplicationUsageWarningViewModel(ulong appId, DateTime terminateTime,
			ParentalControlTimeProvider timeProvider, IApplicationInfoProvider applicationInfoProvider,
			ProductType productType)
			: base(terminateTime, timeProvider, productType)
		{
			Guard.ArgumentIsNotNull(applicationInfoProvider, nameof(applicationInfoProvider));
			ProductType = productType;
			LoadApplicationInfo(appId, applicationInfoProvider);
		}

		public string ApplicationName { get; private set; }

		/// <summary>
		/// The name is resolved once, in the constructor, before any binding exists. The setter
		/// raises no PropertyChanged, so a later change in the provider's data is not shown.
		/// </summary>
		private void LoadApplicationInfo(ulong appId, IApplicationInfoProvider applicationInfoProvider)
		{
			// GetStringOrEmpty turns the lookup result into a string, so bindings get a string and
			// not a missing value.
			ApplicationName = applicationInfoProvider.TryGetApplicationName(appId).GetStringOrEmpty();
		}
	}
}
