/*
 * Generic base that tracks an element's command and shows an icon while that command is a
 * NavigateCommand reporting IsExternal. A notifier on the subclass's CommandProperty reruns
 * SubscribeToCommand when the command is replaced. That method moves the IsExternalChanged
 * subscription to the new command and calls UpdateIcon, which invokes AddIcon or RemoveIcon only
 * when the _iconAdded state must flip. ApplyIcon and RestoreIcon let subclasses save a property's
 * local value before overwriting it and restore it later.
 */
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity.Core;
using NorveVia.UI.Framework.UiKit.Services;
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;

namespace NorveVia.UI.Framework.UiKit.Controls.Internals
{
    internal abstract class NavigateCommandBehavior<TElement, TBehavior>: Behavior<TElement, TBehavior> where TElement: DependencyObject where TBehavior: Behavior<TElement>, new()
    {

	    protected abstract DependencyProperty CommandProperty { get; }

	    protected abstract void AddIcon();

	    protected abstract void RemoveIcon();

	    protected override void OnAttached()
	    {
		    base.OnAttached();

		    _commandNotifier = new PropertyChangeNotifier(AssociatedObject.EnsureIsNotNull(), CommandProperty);
		    _commandNotifier.ValueChanged += OnCommandChanged;

		    // Picks up a command already present at attach time, so its icon appears without
		    // waiting for a change.
		    SubscribeToCommand();
	    }

	    protected override void OnDetaching()
	    {
		    base.OnDetaching();

		    if (_commandNotifier != null)
		    {
			    _commandNotifier.ValueChanged -= OnCommandChanged;
			    _commandNotifier.Dispose();
			    _commandNotifier = null;
		    }

		    UnsubscribeFromCommand();
		    // The icon is removed last, returning the element to its state before the behavior was
		    // attached.
		    if (_iconAdded)
		    {
			    RemoveIcon();
			    _iconAdded = false;
		    }
	    }

	    /// <summary>
	    /// Null when the element is not an ICommandSource or its command is not a NavigateCommand;
	    /// UpdateIcon treats both cases as "no icon".
	    /// </summary>
	    protected virtual NavigateCommand GetCommand()
	    {
		    return (AssociatedObject as ICommandSource)?.Command as NavigateCommand;
	    }
	    protected virtual bool CanAddIcon()
	    {
		    return true;
	    }

	    /// <summary>
	    /// The _iconAdded flag keeps AddIcon and RemoveIcon strictly alternating, so a second
	    /// ApplyIcon can never overwrite the saved original with the icon value itself.
	    /// </summary>
	    protected void UpdateIcon()
	    {
		    if (_command != null && _command.IsExternal() && CanAddIcon())
		    {
			    if (!_iconAdded)
			    {
				    AddIcon();
				    _iconAdded = true;
			    }
		    }
		    else
		    {
			    if (_iconAdded)
			    {
				    RemoveIcon();
				    _iconAdded = false;
			    }
		    }
	    }

	    protected void ApplyIcon(DependencyProperty property, Enum value)
	    {
		    var element = AssociatedObject.EnsureIsNotNull();

		    // Saved as a binding expression, UnsetValue or a plain value, and RestoreIcon handles
		    // each of these differently.
		    _originalIcon = element.ReadLocalValue(property);
		    _iconProperty = property;
		    element.SetValue(property, value);
	    }

	    protected void RestoreIcon()
	    {
		    // Null means no ApplyIcon is pending, so calling this twice or without ApplyIcon does
		    // nothing.
		    if (_iconProperty == null)
			    return;

		    var element = AssociatedObject.EnsureIsNotNull();

		    if (_originalIcon is BindingExpressionBase bindingExpression)
		    {
			    BindingOperations.SetBinding(element, _iconProperty, bindingExpression.ParentBindingBase);
		    }
		    else if (_originalIcon is null || ReferenceEquals(_originalIcon, DependencyProperty.UnsetValue))
		    {
			    element.ClearValue(_iconProperty);
		    }
		    else
		    {
			    element.SetValue(_iconProperty, _originalIcon);
		    }

		    _iconProperty = null;
		    _originalIcon = null;
	    }

		private void OnCommandChanged(DependencyObject source, object oldValue, object newValue)
        {
            SubscribeToCommand();
        }

        private void SubscribeToCommand()
        {
	        var command = GetCommand();
			// Same command: resubscribing would attach the handler twice, but IsExternal may still
			// need rechecking, so only the icon is refreshed.
			if (command == _command)
	        {
		        UpdateIcon();
				return;
			}

			// The previous command's handler is removed first so that command can no longer toggle
			// this element's icon.
			UnsubscribeFromCommand();

			_command = command;
			if (_command != null)
				_command.IsExternalChanged += OnIsExternalChanged;

			UpdateIcon();
        }

        private void UnsubscribeFromCommand()
        {
            if (_command != null)
            {
                _command.IsExternalChanged -= OnIsExternalChanged;
                _command = null;
            }
        }

        private void OnIsExternalChanged(object sender, EventArgs e)
        {
            UpdateIcon();
        }

		private PropertyChangeNotifier _commandNotifier;
        private NavigateCommand _command;
        private DependencyProperty _iconProperty;
        private object _originalIcon;
        private bool _iconAdded;
    }
}
