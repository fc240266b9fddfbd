/*
 * Only values 2 and 3 are named; the default value 0 has no member.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter
{
	public enum CustomizeDisplaySettings : uint
	{
		NotificationCenter = 2,
		NotificationCenterAndMainPage = 3
	}
}
