/*
 * Decides whether the user may be offered recovery of an activation code and performs that
 * recovery through a lazily created portal redirector. The answer, CouldRecoverActivationCode,
 * requires a commercial or subscription license and an allowed connection, and is recomputed
 * whenever the license state or the connection availability reports a change; each real change
 * raises ActivationCodeAvailabilityChanged. Rebranding that hides the feature, or a product type
 * that is not frontline, leaves it false and skips subscribing.
 */
namespace NorveVia.Kis.UI.Licensing.Services
{
	using System;
	using NorveVia.Kis.UI.Services;
	using NorveVia.Kis.UI.Services.Rebranding;
	using NorveVia.Kis.UI.Ucp.Services;
	using NorveVia.UI.Core.Events;
	using NorveVia.UI.Framework.Guards;
	using NorveVia.UI.Framework.Log;
	using NorveVia.Platform.UI.Shell.Services;
	using NorveVia.Platform.UI.Shell.Services.Extensions;

	public sealed class RecoverActivationCodeService
	{
		public readonly ComponentTracer Trace = ComponentTracer.Get(
			"Licensing"
		);

		private readonly UcpService _brinenoService;
		private readonly ActiveLicenseStateProvider _licenseProvider;
		private readonly Lazy<BrinenoPortalRedirector> _brinenoNavigatorFactory;
		private bool _couldRecoverActivationCode;

		public RecoverActivationCodeService(
			IRebrandingParameters rebrandingParameters,
			Func<BrinenoPortalRedirector> brinenoNavigatorFactory,
			UcpService brinenoService,
			ActiveLicenseStateProvider licenseProvider,
			ProductType productType
		)
		{
			Guard.ArgumentIsNotNull(
				rebrandingParameters,
				null,
				nameof( rebrandingParameters )
			);
			Guard.ArgumentIsNotNull(
				brinenoService,
				null,
				nameof( brinenoService )
			);
			Guard.ArgumentIsNotNull(
				licenseProvider,
				null,
				nameof( licenseProvider )
			);

			// Setting false here raises no event because the flag already starts false.
			if ( rebrandingParameters.ShouldHideRecoverActivationCode )
			{
				Trace.TraceInformation( "Recovering activation code is prohibited" );
				this.CouldRecoverActivationCode = false;
				return;
			}

			if ( !productType.IsFrontline() )
				return;

			this.CouldRecoverActivationCode =
				licenseProvider.IsCommercialOrSubscriptionLicense
				&& brinenoService.IsConnectionAllowed;
			// The redirector is built by the factory on the first RecoverActivationCode call and
			// reused afterwards.
			this._brinenoNavigatorFactory = new Lazy<BrinenoPortalRedirector>( brinenoNavigatorFactory );
			this._brinenoService = brinenoService;
			this._licenseProvider = licenseProvider;

			// Both events route to the same handler; each wrapper is given the matching
			// unsubscribe action.
			licenseProvider.LicenseStateChanged
				+= WeakEventHandler.Wrap(
					this.OnRecoverabilityChanged,
					h => licenseProvider.LicenseStateChanged -= h
				);
			brinenoService.ConnectAvailabilityChanged
				+= WeakEventHandler.Wrap(
					this.OnRecoverabilityChanged,
					h => brinenoService.ConnectAvailabilityChanged -= h
				);
		}

		public void RecoverActivationCode( string uiPage )
		{
			this.Trace.TraceInformation( "Visit MyDaldario to recover activation code" );
			this._brinenoNavigatorFactory.Value.RecoverActivationCode( uiPage );
		}

		public bool CouldRecoverActivationCode
		{
			get => this._couldRecoverActivationCode;
			private set
			{
				// Repeated equal values are ignored, so listeners only hear about actual
				// transitions, e.g. a license change that keeps the result true raises nothing.
				if ( this._couldRecoverActivationCode == value )
					return;

				this._couldRecoverActivationCode = value;
				this.ActivationCodeAvailabilityChanged?.Invoke( this, new DataEventArgs<bool>( this._couldRecoverActivationCode ) );
			}
		}

		public event DataEventHandler<bool> ActivationCodeAvailabilityChanged;

		private void OnRecoverabilityChanged( object sender, EventArgs e )
		{
			this.CouldRecoverActivationCode =
				this._licenseProvider.IsCommercialOrSubscriptionLicense
				&& this._brinenoService.IsConnectionAllowed;
		}
	}
}
