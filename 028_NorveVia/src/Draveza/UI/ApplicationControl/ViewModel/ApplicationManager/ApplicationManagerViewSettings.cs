/*
 * Holds four on/off settings for an application manager view and reports changes to bound views.
 * Each property setter ignores writes of its current value. On a real change it logs the new value
 * through a shared tracer, stores it, and raises change notifications for itself and for
 * ActiveFilterCount. ActiveFilterCount is computed on every read and has no field of its own.
 */
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationManager
{
    public sealed class ApplicationManagerViewSettings : BaseViewModel
    {
        /// <summary>
        /// Static, so every instance logs under the same "ApplicationManager" tracer; setters write
        /// to it only when a value actually changes.
        /// </summary>
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("ApplicationManager");

        private bool _displayGroups;

        public bool DisplayGroups
        {
            get
            {
                return _displayGroups;
            }
            set
            {
                // Assigning the current value returns here, so it causes no log entry and no
                // PropertyChanged events.
                if (_displayGroups == value)
                {
                    return;
                }

                Tracer.TraceInformation($"{nameof(DisplayGroups)} changed to {value}");
                _displayGroups = value;
                RaisePropertyChanged(nameof(DisplayGroups));
                // ActiveFilterCount has no setter and nothing raises its notification by itself,
                // so each flag setter raises it so bindings read it again.
                RaisePropertyChanged(nameof(ActiveFilterCount));
            }
        }

        private bool _hideSystemApplications;

        public bool HideSystemApplications
        {
            get
            {
                return _hideSystemApplications;
            }
            set
            {
                if (_hideSystemApplications == value)
                {
                    return;
                }

                Tracer.TraceInformation($"{nameof(HideSystemApplications)} changed to {value}");
                _hideSystemApplications = value;
                RaisePropertyChanged(nameof(HideSystemApplications));
                RaisePropertyChanged(nameof(ActiveFilterCount));
            }
        }

        private bool _hideNorveViaApplications;

        public bool HideNorveViaApplications
        {
            get
            {
                return _hideNorveViaApplications;
            }
            set
            {
                if (_hideNorveViaApplications == value)
                {
                    return;
                }

                Tracer.TraceInformation($"{nameof(HideNorveViaApplications)} changed to {value}");
                _hideNorveViaApplications = value;
                RaisePropertyChanged(nameof(HideNorveViaApplications));
                RaisePropertyChanged(nameof(ActiveFilterCount));
            }
        }

        private bool _showNetworkApplicationsOnly;

        public bool ShowNetworkApplicationsOnly
        {
            get
            {
                return _showNetworkApplicationsOnly;
            }
            set
            {
                if (_showNetworkApplicationsOnly == value)
                {
                    return;
                }

                Tracer.TraceInformation($"{nameof(ShowNetworkApplicationsOnly)} changed to {value}");
                _showNetworkApplicationsOnly = value;
                RaisePropertyChanged(nameof(ShowNetworkApplicationsOnly));
                // ActiveFilterCount sums the three hide/show flags: HideSystemApplications true,
                // HideNorveViaApplications false and ShowNetworkApplicationsOnly true give 1 + 0 +
                // 1 = 2. DisplayGroups is not part of the sum.
                RaisePropertyChanged(nameof(ActiveFilterCount));
            }
        }

        /// <summary>
        /// Gets the number of active filters.
        /// </summary>
        public int ActiveFilterCount => (HideSystemApplications ? 1 : 0) + (HideNorveViaApplications ? 1 : 0) + (ShowNetworkApplicationsOnly ? 1 : 0);
    }
}
