/*
 * Holds the period selected for the traffic view, starting at Today. Every assignment raises
 * PropertyChanged, even when the value is unchanged, so bound controls and listeners refresh on
 * each set.
 */
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.NetworkMonitor.ViewModel
{
    /// <summary>
    /// Network activity list settings view model
    /// </summary>
    public class NetworkTrafficViewSettings : BaseViewModel
    {
        private PeriodType _periodType;

        public NetworkTrafficViewSettings()
        {
            _periodType = PeriodType.Today;
        }

        public PeriodType PeriodType
        {
            get
            {
                return _periodType;
            }
            set
            {
                _periodType = value;
                RaisePropertyChanged(nameof(PeriodType));
            }
        }
    }
}
