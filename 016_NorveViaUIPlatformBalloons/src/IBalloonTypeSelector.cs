/*
 * Maps a notification to a view type; None means no view matches.
 */
using System;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.UI.Platform.Balloons
{
	public interface IBalloonTypeSelector
	{
		Option<Type> TrySelectView(BalloonNotification notification);
	}
}
