/*
 * Keeps an observable list of application view models in step with the incompatible software a
 * subclass reports through GetIncompatibleSoftware. The list is filled once on construction and
 * again on each RefreshCommand, which calls Refresh first and rebuilds the list even when Refresh
 * reports failure. Rebuilding compares old and new records by value, so unchanged entries keep
 * their view models. Closing asks for confirmation only while software remains; cancelling always
 * does.
 */
namespace NorveVia.Kis.UI.IncompatibleSoftware.ViewModel;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using NorveVia.Kis.UI.IncompatibleSoftware.ViewModel.Applications;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Mvvm;

public abstract class IncompatibleApplicationsPageViewModel<THandler> : IncompatibleSoftwarePageViewModel<THandler>
    where THandler : class, IIncompatibleSoftwareControllerHandler
{
    public ObservableCollection<ApplicationViewModel> Applications { get; } = new ();

    protected IncompatibleApplicationsPageViewModel(THandler handler, IWizardViewModel wizardViewModel)
        : base(handler, wizardViewModel)
    {
        this.UpdateApplications(this.GetIncompatibleSoftware());

        this.RefreshCommand = new DelegateCommand(() =>
            {
                var updated = this.Refresh();

                if (!updated)
                {
                    this.Tracer.TraceWarning("Refreshing Removable Softwares are failed");
                }

                this.UpdateApplications(this.GetIncompatibleSoftware());
            });
    }

    public ICommand RefreshCommand { get; }

    /// <summary>
    /// Queries the subclass afresh on each call instead of reading Applications.
    /// </summary>
    public override bool ShouldConfirmClose() => this.GetIncompatibleSoftware().Count > 0;
    public override bool ShouldConfirmCancel() => true;

    public override void OnCancel()
    {
        this.Tracer.TraceInformation("Cancel remove incompatible removable software");
        this.Cancel();
    }

    protected abstract IList<IncompatibleSoftwareInfo> GetIncompatibleSoftware();
    protected abstract bool Refresh();

    private void UpdateApplications(IList<IncompatibleSoftwareInfo> actualApplications)
    {
        // Snapshots the records before Applications is changed below.
        var oldApps = this.Applications.Select(app => app.Info).ToList();

        // Example: old {A,B} and actual {B,C} give addApps {C} and removeApps {A}, and B keeps its
        // view model.
        var addApps    = actualApplications.Except( oldApps ).ToArray();
        var removeApps = oldApps.Except( actualApplications ).ToArray();

        this.Tracer.TraceInformation($"Added: {addApps   .Select(app => $"{app.Name} [{app.Type}]").Dump()}, "+
                                     $"removed: {removeApps.Select(app => $"{app.Name} [{app.Type}]").Dump()}");

        // New entries are appended after the kept ones, in the order actualApplications lists
        // them.
        this.Applications.AddRange( addApps   .Select( info => new ApplicationViewModel( info ) ) );

        // Removal matches the whole record, so an entry added just above with the same Name but
        // a different Type stays.
        this.Applications.RemoveAll( a => removeApps.Contains( a.Info ) );
    }
}
