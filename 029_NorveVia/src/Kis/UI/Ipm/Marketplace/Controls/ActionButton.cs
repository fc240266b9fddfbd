/*
 * A WPF control that holds a command, a button type and a custom purchase title as dependency
 * properties, so a style or template can bind to them. It has no visuals of its own, and the
 * setters only store values through SetValue.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using NorveVia.Kis.UI.Ipm.Marketplace.ViewModel;

namespace NorveVia.Kis.UI.Ipm.Marketplace.Controls
{
    public sealed class ActionButton : Control
    {
        /// <summary>
        /// Each property is registered with empty metadata. Each one therefore starts at its type's
        /// default value, which is null for the command and the title, and runs no change callback.
        /// </summary>
        public static readonly DependencyProperty ActionButtonCommandProperty = DependencyProperty.Register(
            nameof(ActionButtonCommand), typeof(ICommand), typeof(ActionButton), new PropertyMetadata());
        public static readonly DependencyProperty ActionButtonTypeProperty = DependencyProperty.Register(
            nameof(ActionButtonType), typeof(ActionButtonType), typeof(ActionButton), new PropertyMetadata());
        public static readonly DependencyProperty PurchaseCustomTitleProperty = DependencyProperty.Register(
            nameof(PurchaseCustomTitle), typeof(string), typeof(ActionButton), new PropertyMetadata());

        public ICommand ActionButtonCommand
        {
            get => (ICommand)GetValue(ActionButtonCommandProperty);
            set => SetValue(ActionButtonCommandProperty, value);
        }

        public ActionButtonType ActionButtonType
        {
            get => (ActionButtonType)GetValue(ActionButtonTypeProperty);
            set => SetValue(ActionButtonTypeProperty, value);
        }

        public string PurchaseCustomTitle
        {
            get => (string)GetValue(PurchaseCustomTitleProperty);
            set => SetValue(PurchaseCustomTitleProperty, value);
        }
    }
}
