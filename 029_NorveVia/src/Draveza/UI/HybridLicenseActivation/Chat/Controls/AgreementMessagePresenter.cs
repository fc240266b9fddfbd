/*
 * A lookless WPF control that passes a skippable GDPR agreement view model to its template through
 * a dependency property. The static constructor sets the default style key to the control's own
 * type, so the visuals come from a theme style keyed by that type.
 */
namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Controls
{
    using NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages.Common.Agreements.ViewModel;
    using System.Windows;
    using System.Windows.Controls;

    public sealed class AgreementMessagePresenter : Control
    {
        /// <summary>
        /// The default value is null, so the template shows nothing bound until an agreement is
        /// assigned.
        /// </summary>
        public static readonly DependencyProperty AgreementProperty =
            DependencyProperty.Register(nameof(Agreement), typeof(GdprSkippableAgreementViewModel), typeof(AgreementMessagePresenter), new PropertyMetadata(null));

        static AgreementMessagePresenter()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(AgreementMessagePresenter), new FrameworkPropertyMetadata(typeof(AgreementMessagePresenter)));
        }

        public GdprSkippableAgreementViewModel Agreement
        {
            get { return (GdprSkippableAgreementViewModel)GetValue(AgreementProperty); }
            set { SetValue(AgreementProperty, value); }
        }
    }
}
