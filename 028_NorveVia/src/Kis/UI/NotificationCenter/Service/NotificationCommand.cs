/*
 * Wraps a delegate as a bindable command tagged with an action id and an optional source string,
 * and supplies click statistics data when the command is clicked. All public constructors funnel
 * into the private one, which validates the command, the action id and the source. Overloads
 * without a source store an empty string.
 */
namespace NorveVia.Kis.UI.NotificationCenter.Service
{
	using System;
	using System.Windows.Input;
	using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
	using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
	using NorveVia.UI.Common.Statistic.UiEventStatistics;
	using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
	using NorveVia.UI.Core;
	using NorveVia.UI.Core.Statistic;
	using NorveVia.UI.Framework.Guards;
	using NorveVia.UI.Framework.Mvvm;


	[UiEventStatistics]
	public class NotificationCommand : BaseViewModel, IUiEventModifierForClick, IStatisticsViewModelProvider
	{
		public NotificationCommand(Action action, ActionId type, bool isWebBrowserAction = false)
			: this(action, type, string.Empty, isWebBrowserAction)
		{ }

		/// <summary>
		/// The web-browser flag is captured in a closure and handed to the NavigateCommand as a
		/// function rather than a value.
		/// </summary>
		public NotificationCommand(Action action, ActionId type, string source, bool isWebBrowserAction = false)
			:
			this(new NavigateCommand(Guard.EnsureArgumentIsNotNull(action), () => isWebBrowserAction), type,
				source)
		{ }

		public NotificationCommand(Action<object> command, ActionId type, bool isWebBrowserAction = false)
			:
			this(new NavigateCommand<object>(Guard.EnsureArgumentIsNotNull(command), () => isWebBrowserAction),
				type, string.Empty)
		{ }

		private NotificationCommand(ICommand command, ActionId type, string source)
		{
			Guard.ArgumentIsNotNull(command);
			Guard.ArgumentIsValidEnum(type);
			Guard.ArgumentIsNotNull(source);
			_notificationSource = source;
			Command             = command;
			Action              = type;
		}

		public ActionId Action { get; }

		/// <summary>
		/// The attribute points statistics at the Action property, so clicks are reported with the
		/// action id.
		/// </summary>
		[UiEventEnumProperty(nameof(Action))]
		public ICommand Command { get; }

		public object ViewModel { get; set; }

		/// <summary>
		/// Forwarding to a virtual method lets subclasses replace the click data while this class
		/// keeps the interface implementation.
		/// </summary>
		void IUiEventModifierForClick.ModifyClickEvent(UiEventBuilder builder)
		{
			OnModifyClickEvent(builder);
		}

		protected virtual void OnModifyClickEvent(UiEventBuilder builder)
		{
			builder.SetData(new WindowElementActionData
			{
				WindowBusinessIdentifier = _notificationSource
			});
		}

		private readonly string _notificationSource = string.Empty;
	}
}
