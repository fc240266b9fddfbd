/*
 * Represents a notification button tied to customized content. It keeps the notification source
 * and a non-empty content id, and feeds both into click statistics and into the command's
 * technical id. The factory builds it through the internal constructor, and the base class routes
 * click events to the override here.
 */
namespace NorveVia.Kis.UI.NotificationCenter.Service
{
	using System;
	using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
	using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
	using NorveVia.UI.Common.Statistic.UiEventStatistics;
	using NorveVia.UI.Core.Statistic;
	using NorveVia.UI.Framework.Guards;


	[UiEventStatistics]
	public sealed class CustomizedNotificationCommand : NotificationCommand, ICommandTechnicalIdModifier
	{
		internal CustomizedNotificationCommand(
			Action action, ActionId type, string source, Guid contentId, CustomizedCommandType commandType, bool isWebBrowserAction)
			: base(action, type, source, isWebBrowserAction)
		{
			Guard.ArgumentIsNotNull(source);
			Guard.ArgumentIsNotEmptyGuid(contentId);
			_notificationSource = source;
			_contentId         = contentId;
			CommandType        = commandType;
		}

		public CustomizedCommandType CommandType { get; }

		protected override void OnModifyClickEvent(UiEventBuilder builder)
		{
			// Promo page openings report an empty window identifier, and every other action
			// reports the source. All of them report the content id.
			builder.SetData(
				new PromoCustomizableRecommendationsData
				{
					WindowBusinessIdentifier = Action != ActionId.PromoOpenPage ? _notificationSource : string.Empty,
					ContentID            = _contentId
				});
		}

		void ICommandTechnicalIdModifier.ModifyCommandTechnicalId(CommandInfo command, TechnicalIdBuilder builder)
		{
			// The command type is added to the technical id only for a custom notification action
			// that navigates to a promo page.
			if (Action == ActionId.CustomNotificationAction && CommandType == CustomizedCommandType.PromoPageNavigation)
			{
				builder.AppendCommandTypeEnum(CommandType);
			}
		}

		private readonly string _notificationSource;
		private readonly Guid   _contentId;
	}
}
