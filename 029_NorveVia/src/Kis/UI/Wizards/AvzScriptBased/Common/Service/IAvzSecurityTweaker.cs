/*
 * Contract for a service that searches for and resolves security issues, reporting progress
 * through int events and a Completed event, with rollback and reboot flags, cancellation through
 * StopOperationInProgress, and a statistics refresh.
 */
using System;
using System.Collections.Generic;
using NorveVia.UI.Core.Events;
using NorveVia.Kis.UI.Wizards.AvzScriptBased.Common.Service;

namespace NorveVia.Kis.UI.Wizards.AvzScriptBased.Common.Service
{
    public interface IAvzSecurityTweaker
    {
        event DataEventHandler<int> ProgessChanged;
        event Action Completed;

        bool IsCompleted { get; }
        bool IsRollbackPossible { get; }
        bool IsRollback { get; set; }
        bool IsRebootNeeded { get; }
        IEnumerable<SecurityIssue> Issues { get; }
        bool AreIssuesResolved { get; }

        void SearchIssues();
        void ResolveIssues();
        void StopOperationInProgress();
        void RefreshStatistic();
    }
}
