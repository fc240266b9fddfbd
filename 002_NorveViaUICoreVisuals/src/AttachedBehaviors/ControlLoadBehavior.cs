/*
 * Runs attached ICommands when a FrameworkElement raises Loaded or Unloaded. Setting OnLoaded or
 * OnUnloaded stores a weak reference to the element in a per-element set, held by a private
 * attached property. The element's event is subscribed when that set stops being empty and
 * unsubscribed when it empties. On each event, references to collected objects are pruned, and the
 * command of every live target is checked and executed.
 */
namespace NorveVia.UI.Core.Visuals.AttachedBehaviors
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows;
	using System.Windows.Input;
	using Framework.Guards;

	public static class ControlLoadBehavior
	{
		public static readonly DependencyProperty OnLoadedProperty = DependencyProperty.RegisterAttached(
			"OnLoaded",
			typeof(ICommand),
			typeof(ControlLoadBehavior),
			new UIPropertyMetadata(OnLoadedChanged));

		public static readonly DependencyProperty OnLoadedParameterProperty = DependencyProperty.RegisterAttached(
			"OnLoadedParameter",
			typeof(object),
			typeof(ControlLoadBehavior));

		/// <summary>
		/// The set is created by the first OnLoaded change and reused after that. The event handler
		/// casts it without a null check, which holds because only the change callback subscribes
		/// the handler, and it creates the set first.
		/// </summary>
		private static readonly DependencyProperty OnLoadedEventHandlers = DependencyProperty.RegisterAttached(
			"OnLoadedEventHandlers",
			typeof(HashSet<WeakReference<DependencyObject>>),
			typeof(ControlLoadBehavior));

		private static void OnLoadedChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs args)
		{
			if (!(dependencyObject is FrameworkElement control))
			{
				return;
			}

			var handlers = (HashSet<WeakReference<DependencyObject>>)control.GetValue(OnLoadedEventHandlers);
			if (handlers == null)
			{
				handlers = new HashSet<WeakReference<DependencyObject>>();
				control.SetValue(OnLoadedEventHandlers, handlers);
			}

			// Captured before the edit, so the subscribe and unsubscribe steps react only to the
			// set changing between empty and non-empty. Replacing command A with command B leaves
			// the set non-empty and adds no second subscription.
			bool hasHandlers = handlers.Any();
			// WeakReference compares by reference, so the set cannot remove duplicates on its own.
			// Removing this object's entry first keeps one entry per object, and setting null
			// leaves none.
			handlers.RemoveWhere(w => w.TryGetTarget(out var target) && target == dependencyObject);
			if (args.NewValue != null)
			{
				handlers.Add(new WeakReference<DependencyObject>(dependencyObject));
			}

			if (handlers.Any())
			{
				if (!hasHandlers)
				{
					control.Loaded += OnControlLoaded;
				}

				// An element that is already loaded has had its Loaded event already, so the
				// command runs now instead of waiting for the next load.
				if (control.IsLoaded)
				{
					// A new RoutedEventArgs with no routed event is what Execute receives when no
					// OnLoadedParameter is set.
					OnControlLoaded(control, new RoutedEventArgs());
				}
			}
			else if (hasHandlers)
			{
				control.Loaded -= OnControlLoaded;
			}
		}

		private static void OnControlLoaded(object sender, RoutedEventArgs args)
		{
			if (!(sender is FrameworkElement control))
			{
				return;
			}

			var handlers = (HashSet<WeakReference<DependencyObject>>)control.GetValue(OnLoadedEventHandlers);
			// Prunes collected targets first. An empty set then detaches this handler from the
			// element.
			handlers.RemoveWhere(w => !w.TryGetTarget(out _));
			if (!handlers.Any())
			{
				control.Loaded -= OnControlLoaded;
				return;
			}

			foreach (var handler in handlers)
			{
				if (handler.TryGetTarget(out var target))
				{
					CustomOnLoadCommand(target, args);
				}
			}
		}

		private static void CustomOnLoadCommand(DependencyObject control, RoutedEventArgs args)
		{
			// CanExecute sees the raw OnLoadedParameter, which is null when unset. Execute gets
			// that parameter, or the event args when it is null. With no parameter set, the calls
			// are CanExecute(null) and then Execute(args).
			OptionExtensions.Optional(control)
				.Lift(GetOnLoaded)
				.If(c => c.CanExecute(GetOnLoadedParameter(control)))
				.Do(c => c.Execute(GetOnLoadedParameter(control) ?? args));
		}

		public static ICommand GetOnLoaded(DependencyObject d)
		{
			return (ICommand)d.GetValue(OnLoadedProperty);
		}

		public static void SetOnLoaded(DependencyObject d, ICommand value)
		{
			d.SetValue(OnLoadedProperty, value);
		}

		public static object GetOnLoadedParameter(DependencyObject d)
		{
			return d.GetValue(OnLoadedParameterProperty);
		}

		public static void SetOnLoadedParameter(DependencyObject d, object value)
		{
			d.SetValue(OnLoadedParameterProperty, value);
		}




		public static readonly DependencyProperty OnUnloadedProperty = DependencyProperty.RegisterAttached(
			"OnUnloaded",
			typeof(ICommand),
			typeof(ControlLoadBehavior),
			new UIPropertyMetadata(OnUnloadedChanged));

		/// <summary>
		/// A separate set for unloading, so the two commands subscribe and unsubscribe
		/// independently of each other.
		/// </summary>
		private static readonly DependencyProperty OnUnloadedEventHandlers = DependencyProperty.RegisterAttached(
			"OnUnloadedEventHandlers",
			typeof(HashSet<WeakReference<DependencyObject>>),
			typeof(ControlLoadBehavior));

		private static void OnUnloadedChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs args)
		{
				if (!(dependencyObject is FrameworkElement control))
			{
				return;
			}

			var handlers = (HashSet<WeakReference<DependencyObject>>)control.GetValue(OnUnloadedEventHandlers);
			if (handlers == null)
			{
				handlers = new HashSet<WeakReference<DependencyObject>>();
				control.SetValue(OnUnloadedEventHandlers, handlers);
			}

			bool hasHandlers = handlers.Any();
			handlers.RemoveWhere(w => w.TryGetTarget(out var target) && target == dependencyObject);
			if (args.NewValue != null)
			{
				handlers.Add(new WeakReference<DependencyObject>(dependencyObject));
			}

			// Unlike loading, nothing runs here at once; the command waits for the next Unloaded
			// event.
			if (handlers.Any())
			{
				if (!hasHandlers)
				{
					control.Unloaded += OnControlUnloaded;
				}
			}
			else if (hasHandlers)
			{
				control.Unloaded -= OnControlUnloaded;
			}
		}

		private static void OnControlUnloaded(object sender, RoutedEventArgs args)
		{
			if (!(sender is FrameworkElement control))
			{
				return;
			}

			var handlers = (HashSet<WeakReference<DependencyObject>>)control.GetValue(OnUnloadedEventHandlers);
			handlers.RemoveWhere(w => !w.TryGetTarget(out _));
			if (!handlers.Any())
			{
				control.Unloaded -= OnControlUnloaded;
				return;
			}

			foreach (var handler in handlers)
			{
				if (handler.TryGetTarget(out var target))
				{
					CustomOnUnloadCommand(target, args);
				}
			}
		}

		private static void CustomOnUnloadCommand(DependencyObject control, RoutedEventArgs args)
		{
			// Unloading has no parameter property: CanExecute always gets null and Execute gets
			// the RoutedEventArgs.
			OptionExtensions.Optional(control)
				.Lift(GetOnUnloaded)
				.If(c => c.CanExecute(null))
				.Do(c => c.Execute(args));
		}

		public static ICommand GetOnUnloaded(DependencyObject d)
		{
			return (ICommand)d.GetValue(OnUnloadedProperty);
		}

		public static void SetOnUnloaded(DependencyObject d, ICommand value)
		{
			d.SetValue(OnUnloadedProperty, value);
		}
	}
}
