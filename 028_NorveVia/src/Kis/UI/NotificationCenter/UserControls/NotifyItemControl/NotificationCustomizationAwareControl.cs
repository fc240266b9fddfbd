namespace NorveVia.Kis.UI.NotificationCenter.UserControls.NotifyItemControl
{
	using System;
	using System.Windows;
	using System.Windows.Controls;
	using NorveVia.Kis.UI.NotificationCenter.Service;
	using NorveVia.Kis.UI.NotificationCenter.ViewModel;
	using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
	using NorveVia.UI.Core;
	using NorveVia.UI.Framework.Eka.Extensions.Optional;
	using NorveVia.UI.Framework.Exceptions;
	using NorveVia.UI.Framework.Extensions.Objects;
	using NorveVia.UI.Framework.IoC;
	using NorveVia.UI.Framework.UiKit.Extensions;
	using NorveVia.Platform.UI.Shell.Services;
	using NorveVia.Platform.UI.Shell.Services.Extensions;

	/// <summary>
	/// Base for notification item controls. It copies severity, actions and category from a
	/// ProblemNotificationViewModel data context and lets subclasses replace values with customized
	/// ones.
	/// </summary>
	public abstract class NotificationCustomizationAwareControl : Control
	{
		protected NotificationCustomizationAwareControl()
		{
			DataContextChanged += OnDataContextChangedHandler;
		}

		public NotificationSeverity Severity
		{
			get { return (NotificationSeverity)GetValue(SeverityProperty); }
			set { SetValue(SeverityProperty, value); }
		}

		public bool IsHighImportance
		{
			get { return (bool)GetValue(IsHighImportanceProperty); }
			private set { SetValue(IsHighImportanceProperty, value); }
		}

		public NotificationActions Actions
		{
			get { return (NotificationActions)GetValue(ActionsProperty); }
			set { SetValue(ActionsProperty, value); }
		}

		public object ActionParameter
		{
			get { return GetValue(ActionParameterProperty); }
			set { SetValue(ActionParameterProperty, value); }
		}

		public string AlternativeCommandDescription
		{
			get { return (string)GetValue(AlternativeCommandDescriptionProperty); }
			set { SetValue(AlternativeCommandDescriptionProperty, value); }
		}

		public bool HasAlternativeCommandDescription
		{
			get { return (bool)GetValue(HasAlternativeCommandDescriptionProperty); }
			private set { SetValue(HasAlternativeCommandDescriptionProperty, value); }
		}

		public NotificationCategoryId NotificationCategory
		{
			get { return (NotificationCategoryId)GetValue(_notificationCategoryProperty); }
			private set { SetValue(_notificationCategoryProperty, value); }
		}

		public bool IsPromo
		{
			get { return (bool)GetValue(IsPromoProperty); }
			set { SetValue(IsPromoProperty, value); }
		}

		public abstract object Header { get; set; }

		public static readonly DependencyProperty SeverityProperty = DependencyProperty.Register("Severity", typeof(NotificationSeverity), typeof(NotificationCustomizationAwareControl), new PropertyMetadata(NotificationSeverity.Info,
			(d, args) =>
			{
				((object)d).As<NotificationCustomizationAwareControl>()
				.If(_ => args.NewValue is NotificationSeverity)
				.Do(control =>
				{
					NotificationSeverity severity = (NotificationSeverity)args.NewValue;
					// Only warning and error count as high importance. Information, or any other
					// severity, sets it to false.
					control.IsHighImportance = severity.In(NotificationSeverity.Warning, NotificationSeverity.Critical);
				});
			})
		);

		public static readonly DependencyProperty IsHighImportanceProperty = DependencyProperty.Register("IsHighImportance", typeof(bool), typeof(NotificationCustomizationAwareControl), new PropertyMetadata(false));

		public static readonly DependencyProperty ActionsProperty = DependencyProperty.Register("Actions", typeof(NotificationActions), typeof(NotificationCustomizationAwareControl), new PropertyMetadata(null));

		public static readonly DependencyProperty ActionParameterProperty = DependencyProperty.Register("ActionParameter", typeof(object), typeof(NotificationCustomizationAwareControl));

		public static readonly DependencyProperty AlternativeCommandDescriptionProperty = DependencyProperty.Register("AlternativeCommandDescription", typeof(string), typeof(NotificationCustomizationAwareControl),
			new PropertyMetadata(null, (d, _) =>
			{
				var control = d as NotificationCustomizationAwareControl;
				if (control != null)
				{
					// Whitespace-only text counts as absent, so "   " leaves
					// HasAlternativeCommandDescription false.
					control.SetValue(HasAlternativeCommandDescriptionProperty, !string.IsNullOrWhiteSpace(control.AlternativeCommandDescription));
				}
			}));

		public static readonly DependencyProperty HasAlternativeCommandDescriptionProperty = DependencyProperty.Register("HasAlternativeCommandDescription", typeof(bool), typeof(NotificationCustomizationAwareControl),
			new PropertyMetadata(false));

		public static readonly DependencyProperty IsPromoProperty = DependencyProperty.Register("IsPromo", typeof(bool), typeof(NotificationCustomizationAwareControl));

		/// <summary>
		/// The key is private and the setter is private, so only the data context handler writes
		/// the category.
		/// </summary>
		private static readonly DependencyProperty _notificationCategoryProperty = DependencyProperty.Register("NotificationCategory", typeof(NotificationCategoryId), typeof(NotificationCustomizationAwareControl), new PropertyMetadata(NotificationCategoryId.Undefined));

		protected virtual NotificationCategoryId GetNotificationCategory(NotificationId notificationId)
		{
			NotificationCategoryId notificationCategory = NotificationsHelpers.GetNotificationCategory(notificationId);
			// ProductDependent is resolved per notification id. An id that
			// GetProductDependentCategory does not handle throws instead of returning a category.
			return notificationCategory == NotificationCategoryId.ProductDependent ? GetProductDependentCategory(notificationId) : notificationCategory;
		}

		/// <summary>
		/// Returns the provider's value only when the data context is a
		/// CustomizableNotificationViewModel whose customization data yields a value. Otherwise it
		/// returns baseValue unchanged.
		/// </summary>
		protected static object TryApplyCustomization(DependencyObject d, object baseValue, Func<CustomizedNotificationData, NotificationId, object> dataProvider)
		{
			CustomizableNotificationViewModel customizableRecommendation;
			if (d is NotificationCustomizationAwareControl control && control.DataContext is CustomizableNotificationViewModel vm)
			{
				customizableRecommendation = vm;
			}
			else
			{
				customizableRecommendation = null;
			}

			if (customizableRecommendation != null)
			{
				var customizableValue = customizableRecommendation.CustomizedNotificationData.Lift(customizationData => dataProvider(customizationData, customizableRecommendation.Notification));
				if (customizableValue.HasValue)
				{
					return customizableValue.Value;
				}
			}

			return baseValue;
		}

		private void OnDataContextChangedHandler(object sender, DependencyPropertyChangedEventArgs e)
		{
			((object)e.NewValue).As<ProblemNotificationViewModel>().Do(notificationVm =>
			{
				Severity = notificationVm.Severity;
				Actions = notificationVm.Actions;
				NotificationCategory = GetNotificationCategory(notificationVm.Notification);
			});
		}

		private NotificationCategoryId GetProductDependentCategory(NotificationId notificationId)
		{
			switch (notificationId)
			{
				case NotificationId.IDS_SETTINGS_KES_AFP_DETECTION_TEXT:
				case NotificationId.IDS_SETTINGS_KIS_AFP_DETECTION_TEXT:
				{
					return GetAfpNotificationCategory();
				}
				default:
				{
					// Every ProductDependent notification needs a case here, or setting its data
					// context throws.
					throw new UnexpectedValueException(notificationId, "Product dependent category is not supported for notification.", "notificationId");
				}
			}
		}

		private NotificationCategoryId GetAfpNotificationCategory()
		{
			ProductType productType = ServiceLocator.GetService<ProductType>();
			// The product type is looked up on every call. IsZennonix products map to anti-ransomware,
			// and all others map to anti-phishing.
			return productType.IsZennonix() ? NotificationCategoryId.AntiRansomwareProtection : NotificationCategoryId.AntiPhishingProtection;
		}
	}
}
