/*
 * Keeps IsAgreementAccepted mirrored from the requests agreement's Accepted setting and raises
 * OnAgreementAcceptanceChanged when that value flips. The constructor subscribes to settings
 * changes and reads the first value. Each later change re-reads the setting on the UI thread,
 * compares it with the cached flag and fires the event only on a real change.
 */
using System;
using NorveVia.Kes.UI.Services;
using NorveVia.Kis.UI.Services.Ksn;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Ksn;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kes.UI.Agreements.Ksn.Service
{
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Ksn.Settings;
    public sealed class KesKsnAgreementService : IKsnAgreementService
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get("Ksn");
        private readonly ICompatibilityLayerSettings<Settings> _ksnSettings;

        /// <summary>
        /// Starts with an empty delegate so it can be invoked without a null check.
        /// </summary>
        public event Action OnAgreementAcceptanceChanged = () => { };

        public KesKsnAgreementService(IKesSettingsManager settingsManager)
        {
            Guard.ArgumentIsNotNull(settingsManager);
            _ksnSettings = settingsManager.KesKsnSettings;
            _ksnSettings.Changed += OnKsnSettingsChanged;
            IsAgreementAccepted = GetKsnAgreementAcceptance();
        }

        public bool IsAgreementAccepted { get; private set; }

        private void OnKsnSettingsChanged(object? sender, EventArgs e)
        {
            // The compare-and-update runs inside the UI-thread callback, so the cached flag is
            // read and written there and not on the thread that raised Changed.
            Executers.InUiAsync(() =>
            {
                var isAccepted = IsAgreementAccepted;
                var isAcceptedAfter = GetKsnAgreementAcceptance();

                if (isAcceptedAfter != isAccepted)
                {
                    IsAgreementAccepted = isAcceptedAfter;
                    Trace.TraceInformation($"IsAgreementAccepted changed to {isAcceptedAfter}");
                    OnAgreementAcceptanceChanged();
                }
            });
        }

        /// <summary>
        /// Only the value 1 counts as accepted; the statistics agreement is not consulted.
        /// </summary>
        private bool GetKsnAgreementAcceptance()
            => _ksnSettings.GetSettings().RequestsAgreement.Accepted.Value == 1;
    }
}
