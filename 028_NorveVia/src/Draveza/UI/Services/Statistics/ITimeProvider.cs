/*
 * Supplies the current time in both local and UTC form behind an interface.
 */
using System;

namespace NorveVia.Kis.UI.Services.Statistics
{
	public interface ITimeProvider
	{
		DateTime CurrentLocalTime { get; }
		DateTime CurrentTimeUtc { get; } 
	}
}
