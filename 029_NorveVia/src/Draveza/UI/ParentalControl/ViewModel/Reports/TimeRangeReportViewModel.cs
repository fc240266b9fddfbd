/*
 * Maps report time ranges to statistics quanta and gives a base class for reports that react to a
 * change of time range. The constructor takes the first range from the navigation parameters
 * dictionary under the TimeRangeParameter key. Setting TimeRange or calling Refresh both invoke
 * the subclass's OnTimeRangeChanged, and IsDataLoaded is a plain notifying flag.
 */
using System.Collections.Generic;
using NorveVia.Kis.UI.ParentalControl.UserControls;
using NorveVia.Kis.UI.ParentalControl.UserControls.RangeSelectorControl;
using NorveVia.Kis.UI.ParentalControl.ViewModel.Common;
using NorveVia.Platform.NativeInterop.Enums.ParentalControl;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.References;

namespace NorveVia.Kis.UI.ParentalControl.ViewModel.Reports
{
    public static class TimeRangeExtension
    {
        /// <summary>
        /// Day and Week both map to the plain period quantum, Month to the week quantum, and any
        /// other value throws UnexpectedValueException.
        /// </summary>
        public static StatisticsQuant ToStatisticsQuant(this TimeRangeType timeRange)
        {
            switch (timeRange)
            {
                case TimeRangeType.Day:
                    return StatisticsQuant.EPCStatisticsQuantPeriod;
                case TimeRangeType.Week:
                    return StatisticsQuant.EPCStatisticsQuantPeriod;
                case TimeRangeType.Month:
                    return StatisticsQuant.EPCStatisticsQuantWeekPeriod;
                default:
                    throw new UnexpectedValueException(timeRange);
            }
        }
    }

    public abstract class TimeRangeReportViewModel : BaseViewModel
    {
        public static string TimeRangeParameter = "timeRange";
        private TimeRange _timeRange;
        private bool _isDataLoaded;

        protected TimeRangeReportViewModel(RegionContextParametersRetriever parametersRetriever = null)
        {
            // The cast and the indexer throw if the retriever returns another type or the key is
            // missing. A present key holding null, or no retriever, falls back to a week with
            // offset 0.
            var timeRange = parametersRetriever != null
                ? (TimeRange)((Dictionary<string, object>)parametersRetriever.Invoke())[TimeRangeParameter]
                : null;
            _timeRange = timeRange ?? new TimeRange(TimeRangeType.Week, 0);
        }

        public TimeRange TimeRange
        {
            get { return _timeRange; }

            set
            {
                _timeRange = value;

                // There is no equality check, so assigning the same range still calls
                // OnTimeRangeChanged, and it runs before PropertyChanged is raised.
                OnTimeRangeChanged();

                RaisePropertyChanged(nameof(TimeRange));
            }
        }

        public bool IsDataLoaded
        {
            get { return _isDataLoaded; }

            set
            {
                _isDataLoaded = value;

                RaisePropertyChanged(nameof(IsDataLoaded));
            }
        }

        /// <summary>
        /// Re-runs the subclass hook for the current range without assigning it, so no TimeRange
        /// notification is raised.
        /// </summary>
        public void Refresh()
        {
            OnTimeRangeChanged();
        }

        protected abstract void OnTimeRangeChanged();
    }
}
