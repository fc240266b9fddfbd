/*
 * Every task notification is shown with GenericBalloonView, and product-state notifications are
 * given no view, since that method always returns None.
 */
using NorveVia.UI.Platform.Balloons;
using NorveVia.UI.Platform.Balloons.View;
using NorveVia.UI.Framework.Eka.Optional;
using System;

namespace NorveVia.Kes.UI.Balloons.Services
{
	public sealed class KesBalloonViewMapping : IBalloonViewMapping
	{
		public Option<Type> TrySelectTaskBalloonView(BalloonNotification notification)
			=> Option.Some(typeof(GenericBalloonView));

		public Option<Type> TrySelectProductStateView(BalloonNotification notification)
			=> Option<Type>.None;
	}
}
