/*
 * Shows an external-link icon on a button while its command is an external NavigateCommand, and
 * takes it away again. Besides the base class's command notifier, it watches Content, because
 * CanAddIcon refuses a button with null content and the icon must be rechecked when content
 * appears or disappears. AddIcon picks the icon property and size by button kind and forces the
 * icon location to Right. RemoveIcon then puts back both the icon and its location from the saved
 * local values.
 */
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Controls.Internals;
using NorveVia.UI.Framework.UiKit.Controls.Properties;
using NorveVia.UI.Framework.UiKit.Icons;
using NorveVia.UI.Framework.UiKit.Interactivity.Core;
using NorveVia.UI.Framework.UiKit.Services;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace NorveVia.UI.Framework.UiKit.Controls.Internals
{
	internal sealed class ButtonBaseNavigateCommandBehavior: NavigateCommandBehavior<ButtonBase, ButtonBaseNavigateCommandBehavior>
	{
		protected override DependencyProperty CommandProperty => ButtonBase.CommandProperty;

		protected override void OnAttached()
		{
			base.OnAttached();

			_contentNotifier = new PropertyChangeNotifier(AssociatedObject.EnsureIsNotNull(), 
				ContentControl.ContentProperty);
			_contentNotifier.ValueChanged += OnContentChanged;
		}

		/// <summary>
		/// The content notifier is released first so a content change cannot re-run UpdateIcon
		/// while the base class removes the icon and drops the command.
		/// </summary>
		protected override void OnDetaching()
		{
			if (_contentNotifier != null)
			{
				_contentNotifier.ValueChanged -= OnContentChanged;
				_contentNotifier.Dispose();
				_contentNotifier = null;
			}

			base.OnDetaching();
		}

		protected override bool CanAddIcon()
		{
			return AssociatedObject?.Content != null;
		}

		protected override void AddIcon()
		{
			var element = AssociatedObject.EnsureIsNotNull();
			// The first matching branch wins: BigButton gets the 24-pixel icon, SmallButton and
			// any other Button get the 16-pixel one, and a ButtonBase that is none of these gets
			// no icon.
			if (element is BigButton bigButton)
			{
				ApplyIcon(BigButton.IconProperty, UIKitIcon_24.LinkExternal);
				ApplyIconLocation(BigButton.IconLocationProperty);
			}
			else if (element is SmallButton smallButton)
			{
				ApplyIcon(SmallButton.IconProperty, UIKitIcon_16.LinkExternal);
				ApplyIconLocation(SmallButton.IconLocationProperty);
			}
			else if (element is System.Windows.Controls.Button button)
			{
				ApplyIcon(ButtonProps.IconProperty, UIKitIcon_16.LinkExternal);
				ApplyIconLocation(ButtonProps.IconLocationProperty);
			}
		}

		protected override void RemoveIcon()
		{
			RestoreIcon();
			RestoreIconLocation();
		}

		private void OnContentChanged(DependencyObject source, object oldValue, object newValue)
		{
			UpdateIcon();
		}

		private void ApplyIconLocation(DependencyProperty property)
		{
			var element = AssociatedObject.EnsureIsNotNull();

			// ReadLocalValue yields a binding expression for a bound property, UnsetValue when no
			// local value exists, or the plain value, so RestoreIconLocation can tell which one to
			// put back.
			_originalIconLocation = element.ReadLocalValue(property);
			_iconLocationProperty = property;
			element.SetValue(property, ButtonIconLocation.Right);
		}

		private void RestoreIconLocation()
		{
			// Null means ApplyIconLocation has not run since the last restore, so there is nothing
			// to undo.
			if (_originalIconLocation == null)
				return;

			var element = AssociatedObject.EnsureIsNotNull();

			if (_originalIconLocation is BindingExpressionBase bindingExpression)
			{
				// The binding is re-created from its ParentBindingBase rather than reusing the old
				// expression object.
				BindingOperations.SetBinding(element, _iconLocationProperty, bindingExpression.ParentBindingBase);
			}
			else if (_originalIconLocation is null || ReferenceEquals(_originalIconLocation, DependencyProperty.UnsetValue))
			{
				element.ClearValue(_iconLocationProperty);
			}
			else
			{
				element.SetValue(_iconLocationProperty, _originalIconLocation);
			}

			_iconLocationProperty = null;
			_originalIconLocation = null;
		}
		
		private PropertyChangeNotifier _contentNotifier;
		/// <summary>
		/// Which location property was overwritten, because it differs between BigButton,
		/// SmallButton and ButtonProps.
		/// </summary>
		private DependencyProperty _iconLocationProperty;
		private object _originalIconLocation;
	}
}
