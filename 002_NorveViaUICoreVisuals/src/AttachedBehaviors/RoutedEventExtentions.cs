/*
 * Lets markup run an ICommand when a chosen routed event is raised on an element. Setting Event
 * adds a handler for that event. When the event fires, the handler reads Action and the parameter
 * from the element at that moment, and executes the command only if CanExecute allows it.
 * ParamMode picks the parameter: the Param value by default, or the event's OriginalSource.
 */
namespace NorveVia.UI.Core.Visuals.AttachedBehaviors
{
	using System;
	using System.Windows;
	using System.Windows.Input;

	public static class EventHandlerBehavior
	{
		#region Public properties

		public static readonly DependencyProperty EventProperty = DependencyProperty.RegisterAttached(
			name: "Event",
			propertyType: typeof(RoutedEvent),
			ownerType: typeof(EventHandlerBehavior),
			defaultMetadata: new PropertyMetadata(defaultValue: null, propertyChangedCallback: OnEventChanged));

		public static readonly DependencyProperty ActionProperty = DependencyProperty.RegisterAttached(
			"Action", typeof(ICommand), typeof(EventHandlerBehavior), new PropertyMetadata());

		public static readonly DependencyProperty ParamModeProperty = DependencyProperty.RegisterAttached(
			"ParamMode",
			typeof(EventHandlerBehaviorParamMode),
			typeof(EventHandlerBehavior),
			new PropertyMetadata(EventHandlerBehaviorParamMode.Default));

		public static readonly DependencyProperty ParamProperty = DependencyProperty.RegisterAttached(
			"Param", typeof(object), typeof(EventHandlerBehavior), new PropertyMetadata());

		#endregion

		#region Public accessors

		public static RoutedEvent GetEvent(DependencyObject o)
		{
			return (RoutedEvent)o.GetValue(EventProperty);
		}

		public static void SetEvent(DependencyObject o, RoutedEvent value)
		{
			o.SetValue(EventProperty, value);
		}

		private static void OnEventChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var routedEvent = (RoutedEvent)e.NewValue;
			if (routedEvent != null)
			{
				((UIElement)d).AddHandler(routedEvent, new RoutedEventHandler(Handler));
			}
		}

		private static void Handler(object sender, RoutedEventArgs e)
		{
			// Action and Param are read when the event is raised, so later binding updates apply
			// to the next event.
			var dependencyObject = (DependencyObject)sender;

			var command = GetAction(dependencyObject);
			var param = GetParam(dependencyObject, e);

			if (command != null && command.CanExecute(param))
			{
				command.Execute(param);
			}
		}

		public static ICommand GetAction(DependencyObject o)
		{
			return (ICommand)o.GetValue(ActionProperty);
		}

		public static void SetAction(DependencyObject o, ICommand value)
		{
			o.SetValue(ActionProperty, value);
		}

		public static object GetParamMode(DependencyObject o)
		{
			return o.GetValue(ParamModeProperty);
		}

		public static void SetParamMode(DependencyObject o, object value)
		{
			o.SetValue(ParamModeProperty, value);
		}

		public static object GetParam(DependencyObject o, RoutedEventArgs args)
		{
			// With RoutedEventArgsSource, a MouseDown raised on an inner TextBlock passes that
			// TextBlock rather than the element that holds the behavior, and Param is ignored.
			return (EventHandlerBehaviorParamMode)o.GetValue(ParamModeProperty) == EventHandlerBehaviorParamMode.RoutedEventArgsSource 
				? args.OriginalSource 
				: o.GetValue(ParamProperty);
		}

		public static void SetParam(DependencyObject o, object value)
		{
			o.SetValue(ParamProperty, value);
		}

		#endregion
	}

	public enum EventHandlerBehaviorParamMode
	{
		Default,
		RoutedEventArgsSource
	}
}
