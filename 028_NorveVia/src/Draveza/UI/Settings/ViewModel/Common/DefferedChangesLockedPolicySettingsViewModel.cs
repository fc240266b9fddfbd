/*
 * Settings view model that reads its model from an ICompatibilityLayerSettings monitor and writes
 * through it, so edits stay pending there until Commit or Discard. Activate subscribes to the
 * monitor's events and Deactivate removes them. Calls should be paired, because each Activate adds
 * the handlers again. Commit and Discard share one in-progress flag, which lets only one of them
 * run at a time and keeps HasUncommitedChanges true while it runs.
 */
using System;
using System.Threading;
using JetBrains.Annotations;
using NorveVia.Kis.UI.Settings.Common;
using NorveVia.Kis.UI.Settings.ViewModel.Protection;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Common;

namespace NorveVia.Kis.UI.Settings.ViewModel.Common
{
    public abstract class DefferedChangesLockedPolicySettingsViewModel<TSettings>: LockedPolicyBindableViewModel<TSettings>,
                                                                            IDefferedChangesViewModel, ICommitableViewModel, IActivationAware
        where TSettings : EkaStruct
    {
        protected DefferedChangesLockedPolicySettingsViewModel([NotNull] ICompatibilityLayerSettings<TSettings> settingsMonitor)
        {
            Guard.ArgumentIsNotNull(settingsMonitor,nameof(settingsMonitor));

            SettingsMonitor = settingsMonitor;
        }

        protected DefferedChangesLockedPolicySettingsViewModel([NotNull] ICompatibilityLayerSettings<TSettings> settingsMonitor,[NotNull] string traceComponent)
            : base(traceComponent)
        {
            Guard.ArgumentIsNotNull(settingsMonitor, nameof(settingsMonitor));

            SettingsMonitor = settingsMonitor;
        }

        protected abstract void OnCommit();
        protected abstract void OnDiscard();

        protected ICompatibilityLayerSettings<TSettings> SettingsMonitor { get; }

        /// <summary>
        /// Fetched from the monitor on each access, so bound getters see its current settings.
        /// </summary>
        protected override TSettings Model => SettingsMonitor.GetSettings();

        /// <summary>
        /// Hands each bound property write to the monitor's Apply rather than applying it to Model
        /// directly.
        /// </summary>
        protected override void ChangeModel(Action<TSettings> change) => SettingsMonitor.Apply(change);

        public virtual bool HasUncommitedChanges => SaveInProgress || SettingsMonitor.HasChanges;
        public bool SaveInProgress => _saveInProgress != 0;

        public void Activate()
        {
            Tracer.TraceInformation("ViewModel.Activate()");
            SettingsMonitor.HasChangesChanged += OnHasChangesChanged;
            SettingsMonitor.Changed += OnSettingsChanged;

            OnActivate();
        }

        public void Deactivate()
        {
            Tracer.TraceInformation("ViewModel.Deactivate()");
            SettingsMonitor.HasChangesChanged -= OnHasChangesChanged;
            SettingsMonitor.Changed -= OnSettingsChanged;

            OnDeactivate();
        }

        public void Commit()
        {
            Tracer.TraceInformation("Applying settings changes");
            ExecutionWrapper(OnCommit);
        }

        public void Discard()
        {
            Tracer.TraceInformation("Revert settings changes");
            ExecutionWrapper(OnDiscard);
        }

        private void ExecutionWrapper([NotNull] Action action)
        {
            // Atomically moves the flag from 0 to 1. A second Commit or Discard, including one
            // started from inside the running action, is dropped with only a trace and no error to
            // the caller.
            if (Interlocked.CompareExchange(ref _saveInProgress, 1, 0) != 0)
            {
                Tracer.TraceInformation("Commit or Discard operation is forbidden. Other execution is in progress.");
                return;
            }

            RaisePropertyChanged(nameof(SaveInProgress), nameof(HasUncommitedChanges));
            
            try
            {
                action();
            }
            finally
            {
                // Reset in finally so a throwing OnCommit or OnDiscard does not leave the flag
                // set; the exception still propagates after the notifications are raised.
                Interlocked.Exchange(ref _saveInProgress, 0);
                RaisePropertyChanged(nameof(SaveInProgress), nameof(HasUncommitedChanges));
            }
        }

        private void OnSettingsChanged(object sender, EventArgs e)
        {
            Tracer.TraceInformation("Raise for all settings SettingsChanged event");
            // Any setting may have changed, so every property is re-raised, posted through
            // InUiAsync.
            InUiAsync(RaiseAllPropertiesChanged);
        }

        private void OnHasChangesChanged(object sender, EventArgs e)
        {
            Tracer.TraceInformation("HasChanges property changed");
            // Raised directly, unlike OnSettingsChanged, on whatever thread the monitor raises the
            // event.
            RaisePropertyChanged(nameof(HasUncommitedChanges), nameof(SaveInProgress));
        }

        protected virtual void OnActivate()
        {
        }

        protected virtual void OnDeactivate()
        {
        }

        /// <summary>
        /// 0 when idle and 1 while Commit or Discard runs; it is an int so Interlocked can update
        /// it.
        /// </summary>
        private int _saveInProgress;
    }
}
