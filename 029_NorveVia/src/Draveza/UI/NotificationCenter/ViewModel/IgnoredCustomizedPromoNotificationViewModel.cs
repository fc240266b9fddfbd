/*
 * Shows the title and subtitle of a customized promo notification. The data object is kept whole,
 * and both text properties read from it on each access, so they reflect whatever it holds at that
 * moment.
 */
using System.Collections.Generic;
using NorveVia.Kis.UI.NotificationCenter.Service;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel
{
	public sealed class IgnoredCustomizedPromoNotificationViewModel : ProblemNotificationViewModel
	{
		readonly CustomizedNotificationData _customizedNotificationData;

		public IgnoredCustomizedPromoNotificationViewModel(CustomizedNotificationData customizedNotificationData,
			NotificationId id, NotificationSeverity severity,
			IList<NotificationCommand> commands)
			: base(id, severity, commands)
		{
			_customizedNotificationData = customizedNotificationData.EnsureArgumentIsNotNull("customizedNotificationData");
		}

		public string Title => _customizedNotificationData.Title;
		/// <summary>
		/// Desciption maps to the data's Subtitle.
		/// </summary>
		public string Desciption => _customizedNotificationData.Subtitle;
	}
}
