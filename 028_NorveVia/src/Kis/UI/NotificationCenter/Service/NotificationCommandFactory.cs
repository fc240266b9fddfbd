/*
 * Builds the command object for one notification action. It chooses between a plain
 * NotificationCommand and a CustomizedNotificationCommand from the action id and the
 * notification's customization data, and returns null when no command can be built, including when
 * the action delegate is null.
 */
namespace NorveVia.Kis.UI.NotificationCenter.Service
{
	using System;
	using NorveVia.Kis.UI.NotificationCenter.Service;
	using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
	using NorveVia.Platform.UI.NotificationCenter.Service;
	using NorveVia.UI.Framework.Eka.Extensions.Optional;
	using NorveVia.UI.Framework.Guards;
	using NorveVia.Kis.UI.NotificationCenter.ViewModel;

	public sealed class NotificationCommandFactory
	{
		public NotificationCommandFactory(Notification notification)
		{
			_notification = Guard.EnsureArgumentIsNotNull(notification);
		}

		public NotificationCommand CreateCommand(ActionId actionType, Action action, bool isWebBrowserAction,
			NotificationCommandSource? commandSource)
		{
			if (action == null)
			{
				return null;
			}

			// Customization-related actions need customized data with a non-empty content id.
			// Without that data, or for an action id the switch does not handle, the result is
			// null rather than a plain command.
			if (actionType.IsCustomNotificationRelatedAction())
			{
				return _notification
					.TryGetCustomizedData()
					.If(customizationData => customizationData.ContentId != Guid.Empty)
					.Lift(customizationData =>
					{
						// Promo page navigation applies only when the command does not come from
						// the promo page itself and a promo page is set. Otherwise the type falls
						// back to AliasExecution if an application page is set, then to OpenUrl if
						// a button URI is set, and then to the enum's default value.
						bool customizedCommand = commandSource != NotificationCommandSource.PromoPage && customizationData.PromoPage.HasValue;
						switch (actionType)
						{
							case ActionId.CustomNotificationAction:
							{
								return customizedCommand
									? new CustomizedNotificationCommand(
										action,
										actionType,
										GetNotificationSource(commandSource),
										customizationData.ContentId,
										CustomizedCommandType.PromoPageNavigation,
										isWebBrowserAction
									)
									: new CustomizedNotificationCommand(
										action,
										actionType,
										GetNotificationSource(commandSource),
										customizationData.ContentId,
										customizationData.ApplicationPage.LiftToNullable(_ => CustomizedCommandType.AliasExecution)
											?? customizationData.ButtonUri.LiftToNullable(_ => CustomizedCommandType.OpenUrl).GetValueOrDefault(),
										isWebBrowserAction
									);
							}
							case ActionId.PromoOpenPage:
							case ActionId.RestorePopupFactorySettings:
							{
								return new CustomizedNotificationCommand(
									action,
									actionType,
									GetNotificationSource(commandSource),
									customizationData.ContentId,
									CustomizedCommandType.Action,
									isWebBrowserAction
								);
							}
							default:
							{
								return null;
							}
						}
					}).UnwrapOrCreate(() => null);
			}

			return new NotificationCommand(action, actionType,
				GetNotificationSource(commandSource), isWebBrowserAction);
		}

		public static string GetNotificationSource(NotificationCommandSource? commandSource)
		{
			// A source of PromoPage, for example, gives the string "PromoPage", and null gives an
			// empty string.
			return commandSource == null ? string.Empty : $"{commandSource.Value}";
		}

		private readonly Notification _notification;
	}
}
