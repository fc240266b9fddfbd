/*
 * Licence notification model. It copies the protection and updater levels from the functionality
 * level, records whether the user is a sub-account, and derives IsProcessing from the notification
 * id. DueDate, RemainsDays and IsHiddenDescription have public setters and are not set here, so
 * whoever creates the instance must fill them in if the view needs them.
 */
using System;
using System.Collections.Generic;
using NorveVia.Kis.UI.NotificationCenter.Service;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel
{
	public class LicenseNotificationViewModel : CustomNotificationViewModel
	{
		public LicenseNotificationViewModel(FunctionalityLevel functionality, ProductType productType, NotificationId notificationId, NotificationSeverity severity,
			IList<NotificationCommand> commands, bool isSubAccount)
			: base(productType, notificationId, severity, commands)
		{
			Guard.ArgumentIsNotNull(functionality, "functionality");

			// Read once here, so both levels keep their construction-time values even if the
			// functionality object changes later.
			ProtectionLevel = functionality.ProtectionLevel;
			UpdaterLevel = functionality.UpdaterLevel;
			IsSubAccount = isSubAccount;
		}

		public ProtectionLevel ProtectionLevel { get; }

		public UpdaterLevel UpdaterLevel { get; }

		public DateTime DueDate { get; set; }
		public uint RemainsDays { get; set; }

		public bool IsSubAccount { get; }
		/// <summary>
		/// Derived from the notification id. True only for ReactivationInProgress (the licence activation being processed).
		/// </summary>
		public bool IsProcessing => Notification == NotificationId.ReactivationInProgress;
		public bool IsHiddenDescription { get; set; }
	}
}
