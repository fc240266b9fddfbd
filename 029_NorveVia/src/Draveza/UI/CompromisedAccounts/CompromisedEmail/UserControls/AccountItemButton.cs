/*
 * Defines a button for one account entry. Its state (loading, error, an extra status mark), icon,
 * name, description and add/remove commands are all dependency properties that a style or template
 * can bind to. The class has no behaviour of its own. The static constructor points WPF at a style
 * keyed by this type, and that style's template does all rendering and command wiring.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using NorveVia.UI.Framework.UiKit.Icons;
using NorveVia.UI.Framework.UiKit.MediaAssets;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.UserControls
{
    public sealed class AccountItemButton : Button
    {
        /// <summary>
        /// These properties are registered without metadata, so each defaults to its type's default
        /// value and has no change callback. The flags start false, the strings and commands start
        /// null, and the icon starts at default(UIKitIcon_24).
        /// </summary>
        public static readonly DependencyProperty IsLoadingProperty =
            DependencyProperty.Register(nameof(IsLoading), typeof(bool), typeof(AccountItemButton));

        public static readonly DependencyProperty IsErrorProperty =
            DependencyProperty.Register(nameof(IsError), typeof(bool), typeof(AccountItemButton));

        public static readonly DependencyProperty IsAdditionalStatusMarkProperty =
            DependencyProperty.Register(nameof(IsAdditionalStatusMark), typeof(bool), typeof(AccountItemButton));

        public static readonly DependencyProperty IconTypeProperty =
            DependencyProperty.Register(nameof(IconType), typeof(UIKitIcon_24), typeof(AccountItemButton));

        public static readonly DependencyProperty AccountNameProperty =
            DependencyProperty.Register(nameof(AccountName), typeof(string), typeof(AccountItemButton));

        public static readonly DependencyProperty AccountDescriptionProperty =
            DependencyProperty.Register(nameof(AccountDescription), typeof(string), typeof(AccountItemButton));

        public static readonly DependencyProperty AddCommandProperty =
            DependencyProperty.Register(nameof(AddCommand), typeof(ICommand), typeof(AccountItemButton));

        public static readonly DependencyProperty RemoveCommandProperty =
            DependencyProperty.Register(nameof(RemoveCommand), typeof(ICommand), typeof(AccountItemButton));

        static AccountItemButton()
        {
            // Without this override the control would use the plain Button style. With it, WPF
            // looks up a style keyed by AccountItemButton instead.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(AccountItemButton),
                                                     new FrameworkPropertyMetadata(typeof(AccountItemButton)));
        }

        /// <summary>
        /// These wrappers only forward to GetValue and SetValue. Bindings and styles set values
        /// directly and skip the setters, so any logic added to a setter would not run for them.
        /// </summary>
        public bool IsLoading
        {
            get => (bool)GetValue(IsLoadingProperty);
            set => SetValue(IsLoadingProperty, value);
        }

        public bool IsError
        {
            get => (bool)GetValue(IsErrorProperty);
            set => SetValue(IsErrorProperty, value);
        }

        public bool IsAdditionalStatusMark
        {
            get => (bool)GetValue(IsAdditionalStatusMarkProperty);
            set => SetValue(IsAdditionalStatusMarkProperty, value);
        }

        public UIKitIcon_24 IconType
        {
            get => (UIKitIcon_24)GetValue(IconTypeProperty);
            set => SetValue(IconTypeProperty, value);
        }

        public string AccountName
        {
            get => (string)GetValue(AccountNameProperty);
            set => SetValue(AccountNameProperty, value);
        }

        public string AccountDescription
        {
            get => (string)GetValue(AccountDescriptionProperty);
            set => SetValue(AccountDescriptionProperty, value);
        }

        /// <summary>
        /// Nothing in this class executes AddCommand or RemoveCommand. They are separate from the
        /// inherited Command property and are only stored so bindings can reach them.
        /// </summary>
        public ICommand AddCommand
        {
            get => (ICommand)GetValue(AddCommandProperty);
            set => SetValue(AddCommandProperty, value);
        }

        public ICommand RemoveCommand
        {
            get => (ICommand)GetValue(RemoveCommandProperty);
            set => SetValue(RemoveCommandProperty, value);
        }
    }
}
