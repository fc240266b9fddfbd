/*
 * A WPF control that only holds one agreement view model, which starts as null, for display in the
 * chat. Its static constructor points WPF at a theme style keyed by this type, so that style
 * supplies the control's whole look.
 */
namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Controls;

using System.Windows;
using System.Windows.Controls;
using Messages.Common.Agreements.ViewModel;

public sealed class BrinenoAgreementMessagePresenter : Control
{
    public static readonly DependencyProperty AgreementProperty = DependencyProperty.Register(
        nameof(Agreement),
        typeof(GdprBrinenoAgreementViewModel),
        typeof(BrinenoAgreementMessagePresenter),
        new PropertyMetadata(default)
    );

    static BrinenoAgreementMessagePresenter()
    {
        // Without this override the control keeps Control's default style key and would not pick
        // up a style keyed by its own type.
        DefaultStyleKeyProperty.OverrideMetadata(
            typeof(BrinenoAgreementMessagePresenter),
            new FrameworkPropertyMetadata(typeof(BrinenoAgreementMessagePresenter))
        );
    }

    public GdprBrinenoAgreementViewModel Agreement
    {
        get => (GdprBrinenoAgreementViewModel)GetValue(AgreementProperty);
        set => SetValue(AgreementProperty, value);
    }
}
