/*
 * Holds the read-only values of one statistics tile: its category, the 7-day and 30-day counts, a
 * command running the given details action, and flags for secondary display and a hidden details
 * link; nothing changes after construction.
 */
using System;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kart.UI.Statistics.ViewModel
{
    public sealed class StatisticsItemViewModel : BaseViewModel
    {
        public StatisticsItemViewModel(
            StatisticsItemType type,
            uint last7Days,
            uint last30Days,
            Action detailsAction,
            bool isSecondaryStatistic = false,
            bool hideDetails = false)
        {
            Type = type;
            Last7Days = last7Days;
            Last30Days = last30Days;
            // The action is wrapped once here; each details click runs it.
            DetailsCommand = new DelegateCommand(detailsAction);
            IsSecondary = isSecondaryStatistic;
            HideDetails = hideDetails;
        }

        public StatisticsItemType Type { get; }

        public uint Last7Days { get; }

        public uint Last30Days { get; }

        public DelegateCommand DetailsCommand { get; }

        public bool IsSecondary { get; }
        public bool HideDetails { get; }
    }
}
