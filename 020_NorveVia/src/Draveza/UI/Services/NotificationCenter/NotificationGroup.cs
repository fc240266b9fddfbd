/*
 * Holds a group id, its severity and its notifications; Notifications starts null until the
 * creator sets it.
 */
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;

namespace NorveVia.Kis.UI.Services.NotificationCenter;

public class NotificationGroup
{
	public GroupId GroupId { get; set; }
	public NotificationSeverity Severity { get; set; }
	public IList<Notification> Notifications { get; set; } = null!;
}
