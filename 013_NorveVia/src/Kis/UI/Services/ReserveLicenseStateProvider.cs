/*
 * Presents InternalReserveCodeStateProvider through the IReserveLicenseStateProvider interface.
 * Each property reads the provider's current ReserveCodeState on every access, so the values
 * follow whichever snapshot is current. The provider's change event is re-raised as
 * LicenseStateChanged, with this object as the sender.
 */
using System;
using NorveVia.Kis.UI.Services.License;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Services.Activation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Framework.Weak;

namespace NorveVia.Kis.UI.Services
{
    public class ReserveLicenseStateProvider : IReserveLicenseStateProvider
    {
        private readonly InternalReserveCodeStateProvider _internalReserveCodeStateProvider;        
        public ReserveLicenseStateProvider(InternalReserveCodeStateProvider internalReserveCodeStateProvider)
        {            
            Guard.ArgumentIsNotNull(internalReserveCodeStateProvider, nameof(internalReserveCodeStateProvider));            
            _internalReserveCodeStateProvider = internalReserveCodeStateProvider;
            SubsribeToInternalReserveCodeStateProviderEvents(internalReserveCodeStateProvider);
        }                

        public bool HasActiveLicense
        {
            get
            {
                // True for every state except NoState, so DoubledProtection and Stopped both count
                // as an active license here.
                return LicenseState != LicenseState.NoState;    
            }
        }

        public LicenseState LicenseState => State.LicenseState;

        public ProductState[] ProductStates => State.LicenseProductStates;

        public DateTime LicenseExpirationDate => State.ExpirationDate;

        public string ActivationCode => State.ActivationCode;

        /// <summary>
        /// The GetMaskedActivationCode extension produces the masked code on each read.
        /// </summary>
        public string MaskedActivationCode => ActivationCode.GetMaskedActivationCode();

        public event EventHandler LicenseStateChanged;

        private ReserveCodeState State => _internalReserveCodeStateProvider.ReserveCodeState;

        private void OnReserveCodeStateChanged(object sender, EventArgs messageArgs) => LicenseStateChanged?.Invoke(this, EventArgs.Empty);

        private void SubsribeToInternalReserveCodeStateProviderEvents(InternalReserveCodeStateProvider internalReserveCodeStateProvider)
        {
            // The handler goes through WeakEventHandler.Wrap, which is given a callback that
            // removes the wrapper from this same event.
            internalReserveCodeStateProvider.ReserveCodeStateChanged += WeakEventHandler.Wrap<EventHandler>(
                OnReserveCodeStateChanged,
                (eh) => internalReserveCodeStateProvider.ReserveCodeStateChanged -= eh);
        }
    }
}
