/*
 * Collapses the product's set of state strings into one ProtectionState value and raises Changed
 * when that value moves. The string set is re-read from IProductStateReader on product state
 * changes, profile setting changes and profile state changes, and once during construction.
 * Strings are checked in a fixed priority order and the first one present decides the result. The
 * refresh and the recomputation share a lock, so Changed handlers run while it is held.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ProductStates;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Kis.UI.Services;

namespace NorveVia.Kis.UI.Services
{
    public class ProtectionStateProvider
    {
        private readonly IProductStateReader _productStatesProvider;
        private readonly ProductEvents _productEvents;

        public event EventHandler Changed = (o, e) => { };

        /// <summary>
        /// Starting value; the constructor recomputes it at once from the real state set.
        /// </summary>
        private ProtectionState _currentState = ProtectionState.AllComponentsEnabled;
        private HashSet<string> _protectionStates = new HashSet<string>();
        private readonly object _protectionStatesLock = new object();

        public ProtectionStateProvider(IProductStateReader productStatesProvider, ProductEvents productEvents)
        {
            Guard.ArgumentIsNotNull(productStatesProvider);
            Guard.ArgumentIsNotNull(productEvents);

            _productStatesProvider = productStatesProvider;
            _productEvents = productEvents;

            _productEvents.ProductStateChanged += OnProductStateChanged;
            _productEvents.ProfileSettingsModified += OnProductStateChanged;
            _productEvents.ProfileStateChanged += OnProductStateChanged;

            // The handler ignores its arguments, so nulls suffice for this first read.
            OnProductStateChanged(null, null);
        }

        public ProtectionState ProtectionState
        {
            get { return _currentState; }
            private set
            {
                // Assigning the same value again raises nothing, so Changed marks only real
                // transitions.
                if (value == _currentState)
                    return;

                _currentState = value;
                // The setter is only called from SwitchState under the lock, so subscribers run
                // inside it.
                Changed(this, EventArgs.Empty);
            }
        }

        private void OnProductStateChanged(object sender, PragueMessageArgs pragueMessageArgs)
        {
            lock (_protectionStatesLock)
            {
                IList<string> states = null;
                // The reader fills the list through the ref parameter; it is copied into a HashSet
                // for lookups.
                _productStatesProvider.GetStatesSet(ref states);
                _protectionStates = states.ToHashSet();
                SwitchState();
            }
        }

        private bool IsStateSet(string state)
        {
            return _protectionStates.Contains(state);
        }

        /// <summary>
        /// The lock is re-entered here when called from the handler, which C# monitors allow.
        /// </summary>
        private void SwitchState()
        {
            lock (_protectionStatesLock)
            {
                // Order is priority: if both "ProtectionDisabled" and "FirewallBlockAll" are set,
                // the result is ProtectionDisabled. Several strings share one result: both
                // high-risk strings give FileAvDisabled, and both tasks strings give
                // MainComponentsDisabled; "NotImportantTasksDisabled" gives MainComponentsEnabled,
                // and an empty set gives AllComponentsEnabled.
                if (IsStateSet("TasksMalfunction"))
                    ProtectionState = ProtectionState.MainComponentsMalfunction;
                else if (IsStateSet("HighRiskTasksDisabled"))
                    ProtectionState = ProtectionState.FileAvDisabled;
                else if (IsStateSet("HighRiskTasksNotRunning"))
                    ProtectionState = ProtectionState.FileAvDisabled;
                else if (IsStateSet("ProtectionNotRunning"))
                    ProtectionState = ProtectionState.ProtectionPaused;
                else if (IsStateSet("ProtectionDisabled"))
                    ProtectionState = ProtectionState.ProtectionDisabled;
                else if(IsStateSet("FirewallBlockAll"))
                    ProtectionState = ProtectionState.NetworkTrafficBlocked;
                else if (IsStateSet("ProductNotProtected"))
                    ProtectionState = ProtectionState.SelfProtectionDisabled;
                else if (IsStateSet("TasksDisabled"))
                    ProtectionState = ProtectionState.MainComponentsDisabled;
                else if (IsStateSet("TasksNotRunning"))
                    ProtectionState = ProtectionState.MainComponentsDisabled;
                else if (IsStateSet("ProductNotAutoRun"))
                    ProtectionState = ProtectionState.AutorunDisabled;
                else if (IsStateSet("NotImportantTasksDisabled"))
                    ProtectionState = ProtectionState.MainComponentsEnabled;
                else if (IsStateSet("ProtectionSafeMode"))
                    ProtectionState = ProtectionState.ProtectionSafeMode;
                else if (IsStateSet("NotDefaultSecurityApplication"))
                    ProtectionState = ProtectionState.NotDefaultSecurityApplication;
                else
                    ProtectionState = ProtectionState.AllComponentsEnabled;
            }
        }
    }
}
