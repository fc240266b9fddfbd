/*
 * Holds two browser settings. Pixel tracking is allowed outside the GDPR region, or inside it once
 * the marketing agreement is accepted. Script-error suppression starts on, and it traces and
 * raises SuppressScriptErrorsChanged only when its value actually changes.
 */
using System;
using JetBrains.Annotations;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Core.Browser
{
    public sealed class BrowserOptions : IBrowserOptions
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.WebBrowser);

        private readonly AgreementsManager _agreementsManager;
        private bool _suppressScriptErrors = true;

        public event Action SuppressScriptErrorsChanged;

        public BrowserOptions([NotNull] AgreementsManager agreementsManager)
        {
            _agreementsManager = agreementsManager.EnsureArgumentIsNotNull(null, nameof(agreementsManager));
        }

        public bool IsPixelTrackingEnabled()
        {
            // The first operand short-circuits, so the agreement store is consulted only for users
            // in the GDPR region.
            return !_agreementsManager.IsGdprRegion || _agreementsManager.IsAgreementAccepted(AgreementType.Marketing);
        }

        public bool SuppressScriptErrors
        {
            get => _suppressScriptErrors;
            set
            {
                if (_suppressScriptErrors == value)
                    return;

                // The trace line is written before the field changes and before any handler runs.
                Trace.TraceInformation($@"{nameof(Browser)} script errors are {(value ? @"suppressed" : @"not suppressed")}");
                _suppressScriptErrors = value;
                SuppressScriptErrorsChanged?.Invoke();
            }
        }
    }
}
