/*
 * Offers two separate lookups from a notification to an optional view type: one for task balloons,
 * one for product state.
 */
using System;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Platform.Balloons.Settings.View;

namespace NorveVia.UI.Platform.Balloons
{
	public interface IBalloonViewMapping
	{
		Option<Type> TrySelectTaskBalloonView(BalloonNotification notification);

		Option<Type> TrySelectProductStateView(BalloonNotification notification);
	}
}
