/*
 * Specializes the shared quarantine view model for server backup. It passes every dependency
 * straight to the base class and sets the quarantine type. It hides threats of one status before
 * falling back to the base class's filter.
 */
using JetBrains.Annotations;
using NorveVia.Platform.NativeInterop.Eka.Antimalware;
using NorveVia.UI.Core;
using NorveVia.UI.Platform.Services.Threats;
using NorveVia.UI.Platform.Views.Quarantine;
using NorveVia.UI.Platform.Views.Quarantine.Model;
using NorveVia.UI.Platform.Views.Quarantine.Service;
using NorveVia.UI.Platform.Views.Quarantine.ViewModel;
using System;

namespace NorveVia.Kes.UI.Backup.ViewModel
{
    public sealed class QuarantineViewModel : NorveVia.UI.Platform.Views.Quarantine.ViewModel.QuarantineViewModel
    {
        public QuarantineViewModel(
            ThreatCollection threatCollection,
            Func<IQuarantineViewLauncher> launcher,
            Func<IExplorerLauncher> explorerLauncher,
            QuarantineService quarantineService,
            ThreatsOperations threatsOperations)
            : base(threatCollection, launcher, explorerLauncher, quarantineService, threatsOperations)
        {
            QuarantineType = QuarantineType.ServerBackup;
        }

        protected override bool ShouldShow(Threat threat)
        {
            // Logs the status of every threat checked, including those the base class later
            // rejects.
            Tracer.TraceInformation(
                $"Deciding should show for threat with status {threat.Status}");
            // Status 7 is rejected here without asking the base class; every other status is
            // decided by base.ShouldShow.
            if (threat.Status == 7)
            {
                return false;
            }

            return base.ShouldShow(threat);
        }
    }
}
