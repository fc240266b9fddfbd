/*
 * Carries the settings for one balloon or toast notification. The display type defaults to
 * BalloonAndToast; every other property starts at its type default. So ToastTimeToLive is 0 unless
 * it is set, because DefaultToastTimeToLive is not applied here.
 */
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

namespace NorveVia.UI.Framework.Eka.Notifications
{
	public sealed class BalloonOptions
	{
		public const uint DefaultToastTimeToLive = 604800000;
	
		public BalloonDisplayType BalloonDisplayType { get; set; } = BalloonDisplayType.BalloonAndToast;

		public bool PlaySound { get; set; }

		public bool ShowToast { get; set; }

		public bool SendStatistics { get; set; }

		public NotificationSeverity Severity { get; set; }

		public ToastDisplayMode ToastDisplayMode { get; set; }

		public string? ToastTag { get; set; }

		public uint ToastTimeToLive { get; set; }

		public uint NotificationId { get; set; }
	}
}
