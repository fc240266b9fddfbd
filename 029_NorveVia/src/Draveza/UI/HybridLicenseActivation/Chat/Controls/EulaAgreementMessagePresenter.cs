/*
 * A lookless WPF control that passes an EULA agreement view model to its template through a
 * dependency property. The static constructor sets the default style key to the control's own
 * type, so the visuals come from a theme style keyed by that type.
 */
namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Controls
{
    using NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages.Common.Agreements.ViewModel;
    using System.Windows;
    using System.Windows.Controls;

    public sealed class EulaAgreementMessagePresenter : Control
    {
        /// <summary>
        /// The default value is null, so the template must handle the case where no agreement is
        /// set yet.
        /// </summary>
        public static readonly DependencyProperty AgreementProperty =
            DependencyProperty.Register(nameof(Agreement), typeof(EulaAgreementViewModel), typeof(EulaAgreementMessagePresenter), new PropertyMetadata(null));

        static EulaAgreementMessagePresenter()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(EulaAgreementMessagePresenter), new FrameworkPropertyMetadata(typeof(EulaAgreementMessagePresenter)));
        }

        public EulaAgreementViewModel Agreement
        {
            get { return (EulaAgreementViewModel)GetValue(AgreementProperty); }
            set { SetValue(AgreementProperty, value); }
        }
    }
}
