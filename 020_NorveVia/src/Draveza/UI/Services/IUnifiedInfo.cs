/*
 * Supplies the status bar info objects for components, databases, protection, summary and
 * progress, an IsKes flag, and a ProductInfoChanged event for refreshing them.
 */
using System;
using NorveVia.UI.Platform.Views.NotificationCenter.ViewModel;

namespace NorveVia.Kis.UI.Services
{
    public interface IUnifiedInfo
    {
        StatusBarComponentInfo ComponentInfo { get; }

        StatusBarDatabaseInfo DatabaseInfo { get; }

        StatusBarProtectionInfo ProtectionInfo { get; }

        StatusBarSummaryInfo SummaryInfo { get; }

        StatusBarProgressInfo ProgressInfo { get; }

        bool IsKes { get; }

        event Action ProductInfoChanged;
    }
}
