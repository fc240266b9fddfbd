/*
 * Combines the deferred-change and commit view model contracts with a command that shows the scan
 * schedule and an interaction request carrying the schedule dialog object.
 */
using System.Windows.Input;
using NorveVia.Kis.UI.Settings;
using NorveVia.Kis.UI.Settings.ViewModel.Scanning.Schedule;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Platform.UI.Settings.ViewModel.Scanning.Schedule
{
    public interface IScanScheduleSettings : IDefferedChangesViewModel, ICommitableViewModel
    {
        ICommand ShowScanScheduleCommand { get; }
        InteractionRequest<ScheduleInteractionObject> ScheduleInteractionRequest { get; }
    }
}
