/*
 * WPF control that holds a GdprDpdpAgreementViewModel in a bindable dependency property and takes
 * its look from a default style keyed to its own type.
 */
using System.Windows;
using System.Windows.Controls;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages.Common.Agreements.ViewModel;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Controls
{
	public sealed class DpdpAgreementMessagePresenter : Control
	{
		/// <summary>
		/// The default is null, so Agreement stays null until it is set or bound.
		/// </summary>
		public static readonly DependencyProperty AgreementProperty
			= DependencyProperty.Register(nameof( Agreement ), typeof( GdprDpdpAgreementViewModel), typeof( DpdpAgreementMessagePresenter ), new PropertyMetadata( null ) );

		public GdprDpdpAgreementViewModel Agreement
		{
			get => ( GdprDpdpAgreementViewModel )GetValue( AgreementProperty );
			set => SetValue( AgreementProperty, value );
		}

		static DpdpAgreementMessagePresenter()
		{
			// WPF then looks up the style keyed to this type instead of the base Control style;
			// the control has no template of its own otherwise.
			DefaultStyleKeyProperty.OverrideMetadata( typeof( DpdpAgreementMessagePresenter ), new FrameworkPropertyMetadata( typeof( DpdpAgreementMessagePresenter ) ) );
		}
	}
}
