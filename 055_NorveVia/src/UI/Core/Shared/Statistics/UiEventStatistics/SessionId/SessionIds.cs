/*
 * Immutable pair of a view session id and the previous session id, whose ToString shows both in
 * one bracketed line.
 */
using System;

namespace NorveVia.UI.Core.Shared.Statistics.UiEventStatistics.SessionId;

public sealed class SessionIds
{
	public SessionIds(Guid viewSessionId, Guid previousSessionId)
	{
		ViewSessionId = viewSessionId;
		PreviousSessionId = previousSessionId;
	}

	public Guid ViewSessionId { get; }

	public Guid PreviousSessionId { get; }

	public override string ToString()
	{
		return $"[viewSessionId: {ViewSessionId}, prevSessionId: {PreviousSessionId}]";
	}
}
