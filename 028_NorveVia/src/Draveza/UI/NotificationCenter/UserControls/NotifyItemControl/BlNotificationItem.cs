/*
 * A WPF templated notification item whose text properties pass through customization coercion
 * before they reach the template. Header, Description and IsHiddenDescription each register a
 * coerce callback that hands the incoming value and a lambda to the base class's
 * TryApplyCustomization. The lambdas read the customized data and can also write other properties
 * on the same item, so coercing one property may change another. The category lookup is narrowed
 * so that only recommendation or ignored notifications get a category from the base class.
 */
using System.Windows;
using NorveVia.Platform.UI.Measures;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;

namespace NorveVia.Kis.UI.NotificationCenter.UserControls.NotifyItemControl
{
	public sealed class BlNotificationItem : NotificationCustomizationAwareControl
	{
		/// <summary>
		/// A plain flag with default false and no callbacks, available for the template to bind to;
		/// nothing in this class reads it.
		/// </summary>
		public static readonly DependencyProperty IsExecutingProperty = DependencyProperty.Register(
			nameof(IsExecuting), typeof(bool), typeof(BlNotificationItem), new PropertyMetadata(false));

		/// <summary>
		/// Backs the overridden Header, so the base property's getter and setter go through this
		/// registration and its coercion. The default is an empty string even though the declared
		/// type is object.
		/// </summary>
		public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register(
			nameof(Header),
			typeof(object),
			typeof(BlNotificationItem),
			new PropertyMetadata(string.Empty, null, TryApplyHeaderCustomization));

		public static readonly DependencyProperty DescriptionProperty = DependencyProperty.Register(
			nameof(Description),
			typeof(object),
			typeof(BlNotificationItem),
			new PropertyMetadata(string.Empty, null, TryApplyDescriptionCustomization));

		public static readonly DependencyProperty IsHiddenDescriptionProperty = DependencyProperty.Register(
			nameof(IsHiddenDescription),
			typeof(bool),
			typeof(BlNotificationItem),
			new PropertyMetadata(false, null, TryApplyIsHiddenDescriptionCustomization));

		public static readonly DependencyProperty NoActionDescriptionProperty = DependencyProperty.Register(
			nameof(NoActionDescription), typeof(object), typeof(BlNotificationItem));

		public static readonly DependencyProperty CustomIconProperty = DependencyProperty.Register(
			nameof(CustomIcon), typeof(object), typeof(BlNotificationItem), new PropertyMetadata(null));

		public static readonly DependencyProperty AdditionalContentProperty = DependencyProperty.Register(
			nameof(AdditionalContent), typeof(object), typeof(BlNotificationItem));

		static BlNotificationItem()
		{
			// Makes WPF look up the default style keyed by this type rather than by the base
			// control's type.
			DefaultStyleKeyProperty.OverrideMetadata(typeof(BlNotificationItem), new FrameworkPropertyMetadata(typeof(BlNotificationItem)));
		}

		public bool IsExecuting
		{
			get { return (bool)GetValue(IsExecutingProperty); }
			set { SetValue(IsExecutingProperty, value); }
		}

		public override object Header
		{
			get { return GetValue(HeaderProperty); }
			set { SetValue(HeaderProperty, value); }
		}

		/// <summary>
		/// Besides choosing the header, this coercion sets AlternativeCommandDescription to the
		/// customized ButtonName. It does so only when no PromoPage is set, the name is not blank
		/// and the notification id is not an ignored one. The lambda yields the customized Title
		/// when it is not blank and null otherwise.
		/// </summary>
		private static object TryApplyHeaderCustomization(DependencyObject d, object baseValue)
		{
			return NotificationCustomizationAwareControl.TryApplyCustomization(d, baseValue, (customizedData, id) =>
			{
				if (!customizedData.PromoPage.HasValue && !string.IsNullOrWhiteSpace(customizedData.ButtonName))
				{
					if (!NotificationsHelpers.IsIgnoredNotification(id))
					{
						d.SetValue(AlternativeCommandDescriptionProperty, customizedData.ButtonName);
					}
				}

				return !string.IsNullOrWhiteSpace(customizedData.Title) ? customizedData.Title : null;
			});
		}

		public object Description
		{
			get { return GetValue(DescriptionProperty); }
			set { SetValue(DescriptionProperty, value); }
		}

		private static object TryApplyDescriptionCustomization(DependencyObject d, object baseValue)
		{
			return NotificationCustomizationAwareControl.TryApplyCustomization(d, baseValue, (customizedData, _) =>
				!string.IsNullOrWhiteSpace(customizedData.Subtitle) ? customizedData.Subtitle : null);
		}

		public bool IsHiddenDescription
		{
			get { return (bool)GetValue(IsHiddenDescriptionProperty); }
			set { SetValue(IsHiddenDescriptionProperty, value); }
		}

		/// <summary>
		/// When the customized Subtitle is not blank, it is written into Description and
		/// IsHiddenDescription is coerced to false, so the description is not flagged as hidden.
		/// Otherwise the value requested by the caller stands.
		/// </summary>
		private static object TryApplyIsHiddenDescriptionCustomization(DependencyObject d, object baseValue)
		{
			return NotificationCustomizationAwareControl.TryApplyCustomization(d, baseValue, (customizedData, _) =>
			{
				if (!string.IsNullOrWhiteSpace(customizedData.Subtitle))
				{
					d.SetValue(DescriptionProperty, customizedData.Subtitle);
					return false;
				}

				return baseValue;
			});
		}

		public object NoActionDescription
		{
			get { return GetValue(NoActionDescriptionProperty); }
			set { SetValue(NoActionDescriptionProperty, value); }
		}

		public object CustomIcon
		{
			get { return GetValue(CustomIconProperty); }
			set { SetValue(CustomIconProperty, value); }
		}

		public object AdditionalContent
		{
			get { return GetValue(AdditionalContentProperty); }
			set { SetValue(AdditionalContentProperty, value); }
		}

		/// <summary>
		/// Only recommendation or ignored notifications get a real category; all others report
		/// NotDefined.
		/// </summary>
		protected override NotificationCategoryId GetNotificationCategory(NotificationId notificationId) => IsAllowToGetCategory(notificationId)
			? base.GetNotificationCategory(notificationId)
			: NotificationCategoryId.NotDefined;

	  private static bool IsAllowToGetCategory(NotificationId notificationId)
	  {
	    return NotificationsHelpers.IsRecommendationNotification(notificationId)
	           || NotificationsHelpers.IsIgnoredNotification(notificationId);
	  }
	}
}
