/*
 * Holds whether browser script errors should be suppressed, starting as true, and raises Changed
 * only when the value actually changes.
 */
namespace NorveVia.UI.Core.Browser.Services.Scripting
{
    using System;
    using System.Diagnostics;
    using global::NorveVia.UI.Core.Log;
    using global::NorveVia.UI.Framework.Log;

/// <summary>
    /// Подавитель ошибок js
    /// </summary>
    public sealed class BrowserScriptErrorsSuppressService : IBrowserScriptErrorsSuppressService
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.WebBrowser);

        private bool _suppressScriptErrors = true;

        /// <inheritdoc />
        public event Action Changed;

        /// <inheritdoc />
        public bool SuppressScriptErrors
        {
            get => _suppressScriptErrors;
            set
            {
                // Assigning the current value returns early, so nothing is logged or raised.
                if (_suppressScriptErrors == value)
                    return;

                Trace.TraceInformation($"Browser script errors are {(value ? "suppressed" : "not suppressed")}");
                _suppressScriptErrors = value;

                // Raised after the field is updated, so handlers reading SuppressScriptErrors see
                // the new value.
                Changed?.Invoke();
            }
        }
    }
}
