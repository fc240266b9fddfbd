/*
 * Builds multi-line diagnostic text: a header line per group followed by one line per
 * notification.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace NorveVia.Kis.UI.Services.NotificationCenter;

public static class NotificationGroupExtensions
{
	/// <summary>
	/// Produces a count line and a blank line, then the groups separated by blank lines and
	/// numbered from 1. An empty collection gives a fixed message instead.
	/// </summary>
	public static string Dump(this ICollection<NotificationGroup> groups) =>
		groups.Any()
			? $"{nameof(groups.Count)}={groups.Count}" + Environment.NewLine + Environment.NewLine +
				string.Join(Environment.NewLine + Environment.NewLine, groups.Select((NotificationGroup group, int index) => $"#{index + 1} {group.Dump()}"))
			: "Empty collection of NotificationGroup groups";

	public static string Dump(this NotificationGroup group) =>
		$"{nameof(group.GroupId)}={group.GroupId}, {nameof(group.Severity)}={group.Severity}" +
		Environment.NewLine +
		string.Join(Environment.NewLine, group.Notifications.Select((notification) => notification.Dump()));
}
