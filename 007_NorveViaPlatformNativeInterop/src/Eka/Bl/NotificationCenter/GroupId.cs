/*
 * Groups take implicit values from 0, so Protection is 0 and GID_MVP is 13; inserting a member
 * renumbers every member after it.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter
{
	public enum GroupId : uint
	{
		Protection,
		Recommendations,
		Ignored,
		News,
		Backup,
		Licensing,
		Postponed,
		Notifications,
		PartnerNotifications,
		PartnerRecommendations,
		ActionRequired,
		OptionalAction,
		UpdateAppRecommendations,
		GID_MVP
	}
}
