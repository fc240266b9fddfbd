/*
 * Holds a notification id with a detected application's name and vendor, all settable and
 * unvalidated.
 */
namespace NorveVia.Platform.UI.Shell.Services.RemoteControlDetection
{
	public class NewApplicationDetectedDto
	{
		public uint NotificationId
		{
			get;
			set;
		}

		public string ApplicationName
		{
			get;
			set;
		}

		public string ApplicationVendor
		{
			get;
			set;
		}
	}
}
