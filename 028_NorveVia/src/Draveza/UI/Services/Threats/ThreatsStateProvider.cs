/*
 * Tracks one threats status derived from named product states and raises Changed whenever that
 * status takes a different value. The status is computed once in the constructor and again on each
 * ProductStateChanged event. Each time, the first set state in a fixed priority order wins.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ProductStates;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Services.Threats
{
    public class ThreatsStateProvider
    {
        #region Fields

        private readonly IProductStateReader _productStatesProvider;
        private readonly ProductEvents _productEvents;

        #endregion

        #region Events

        public event EventHandler Changed = delegate { };

        #endregion

        public ThreatsStateProvider(IProductStateReader productStatesProvider, ProductEvents productEvents)
        {
            Guard.ArgumentIsNotNull(productStatesProvider, nameof(productStatesProvider));
            Guard.ArgumentIsNotNull(productEvents, nameof(productEvents));

            _productStatesProvider = productStatesProvider;
            _productEvents = productEvents;
            // The initial state is computed before subscribing, so it is correct before any
            // product event arrives. It is compared against the NoThreats starting value.
            OnProductStateChanged(default, default);

            // The subscription is never removed, so this instance stays referenced by
            // ProductEvents.
            _productEvents.ProductStateChanged += OnProductStateChanged;
        }

        private ThreatsState _currentState = ThreatsState.NoThreats;

        public ThreatsState ThreatsState
        {
            get => _currentState;
            private set
            {
                // Setting the same value again raises nothing, so product events that don't alter
                // the outcome stay silent.
                if (_currentState == value)
                {
                    return;
                }

                _currentState = value;
                Changed(this, EventArgs.Empty);
            }
        }

        private void OnProductStateChanged(object sender, NorveVia.UI.Platform.Services.Settings.PragueMessageArgs pragueMessageArgs)
        {
            // Checks run in priority order and only the first set state counts: a needed reboot
            // outranks every untreated kind, and malware outranks packed, suspicious, riskware and
            // adware. For example, with both ThreatsMalwareUntreated and ThreatsAdwareUntreated
            // set, the state becomes MalwareUntreated.
            if (_productStatesProvider.IsStateSet("ThreatsNeedReboot"))
            {
                ThreatsState = ThreatsState.RebootNeeded;
            }
            else if (_productStatesProvider.IsStateSet("ThreatsMalwareUntreated"))
            {
                ThreatsState = ThreatsState.MalwareUntreated;
            }
            else if (_productStatesProvider.IsStateSet("ThreatsPackedUntreated"))
            {
                ThreatsState = ThreatsState.PackedUntreated;
            }
            else if (_productStatesProvider.IsStateSet("ThreatsSuspiciousUntreated"))
            {
                ThreatsState = ThreatsState.SuspiciousUntreated;
            }
            else if (_productStatesProvider.IsStateSet("ThreatsRiskwareUntreated"))
            {
                ThreatsState = ThreatsState.RiskwareUntreated;
            }
            else if (_productStatesProvider.IsStateSet("ThreatsAdwareUntreated"))
            {
                ThreatsState = ThreatsState.AdwareUntreated;
            }
            else
            {
                // When none of the states is set, the status falls back to NoThreats, which also
                // clears any earlier threat state.
                ThreatsState = ThreatsState.NoThreats;
            }
        }
    }
}
