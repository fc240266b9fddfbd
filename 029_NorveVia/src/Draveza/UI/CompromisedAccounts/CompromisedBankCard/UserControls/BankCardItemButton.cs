/*
 * Defines a lookless WPF control for one bank-card entry in a list, exposing the card number, its
 * description, a label visibility, a loading flag, a brush and a command as bindable dependency
 * properties. It neither draws nor acts by itself: the class never executes Command, so the styled
 * template must bind it to something clickable.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedBankCard.UserControls
{
    public sealed class BankCardItemButton : Control
    {
        static BankCardItemButton()
        {
            // Without this override the control keeps Control's default style key and gets no
            // template of its own; the style must be keyed by BankCardItemButton.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(BankCardItemButton), new FrameworkPropertyMetadata(typeof(BankCardItemButton)));
        }

        /// <summary>
        /// No property here passes metadata, so each starts at its type default: Command, the
        /// strings and the brush are null and IsLoading is false.
        /// </summary>
        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.Register(nameof(Command), typeof(ICommand), typeof(BankCardItemButton));

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public static readonly DependencyProperty IsLoadingProperty =
            DependencyProperty.Register(nameof(IsLoading), typeof(bool), typeof(BankCardItemButton));

        public bool IsLoading
        {
            get => (bool)GetValue(IsLoadingProperty);
            set => SetValue(IsLoadingProperty, value);
        }

        public static readonly DependencyProperty BankCardNumberProperty =
            DependencyProperty.Register(nameof(BankCardNumber), typeof(string), typeof(BankCardItemButton));

        public string BankCardNumber
        {
            get => (string)GetValue(BankCardNumberProperty);
            set => SetValue(BankCardNumberProperty, value);
        }

        public static readonly DependencyProperty BankCardNumberDescriptionProperty =
            DependencyProperty.Register(nameof(BankCardNumberDescription), typeof(string), typeof(BankCardItemButton));

        public string BankCardNumberDescription
        {
            get => (string)GetValue(BankCardNumberDescriptionProperty);
            set => SetValue(BankCardNumberDescriptionProperty, value);
        }

        /// <summary>
        /// Typed as Visibility rather than bool, so until bound it defaults to Visible, the enum's
        /// zero value.
        /// </summary>
        public static readonly DependencyProperty ShowDefaultBankCardNumberLabelProperty =
            DependencyProperty.Register(nameof(ShowDefaultBankCardNumberLabel), typeof(Visibility), typeof(BankCardItemButton));

        public Visibility ShowDefaultBankCardNumberLabel
        {
            get => (Visibility)GetValue(ShowDefaultBankCardNumberLabelProperty);
            set => SetValue(ShowDefaultBankCardNumberLabelProperty, value);
        }

        public static readonly DependencyProperty DescriptionStateProperty =
            DependencyProperty.Register(nameof(DescriptionState), typeof(SolidColorBrush), typeof(BankCardItemButton));

        public SolidColorBrush DescriptionState
        {
            get => (SolidColorBrush)GetValue(DescriptionStateProperty);
            set => SetValue(DescriptionStateProperty, value);
        }
    }
}
