/*
 * Stands in for the license notification service: it never offers a notification and ignores
 * statistics requests.
 */
using NorveVia.Platform.NativeInterop.Eka.Ipm.LicenseNotification;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.Statistics.Ipm;
using NorveVia.Platform.UI.Shell.Services.License;
using NorveVia.UI.Core;
using System;

namespace NorveVia.Kart.UI.Services.NotificationCenter
{
	using NorveVia.UI.Framework.Eka.Optional;

	internal sealed class DummyLicenseNotificationService : ILicenseNotificationService
	{
		#region ILicenseNotificationService

		/// <summary>
		/// Starts with an empty handler so the event field is never null when raised.
		/// </summary>
		public event EventHandler Changed = ( sender, args ) => { };

		/// <summary>
		/// Returns an empty option rather than null.
		/// </summary>
		public Option<LicenseNotification> TryGetLicenseNotificationOption() => Option.None<LicenseNotification>();

		public void SendNotificationStatisticsAsync( LicenseNotificationType type )
		{ }

		#endregion
	}
}
