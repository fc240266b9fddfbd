namespace NorveVia.UI.Core.Browser.Services.Scripting
{
    using System;

    /// <summary>
    /// Whether the browsers suppress their script errors; browsers follow the setting through
    /// <see cref="Changed"/>.
    /// </summary>
    public interface IBrowserScriptErrorsSuppressService
    {
        /// <summary>
        /// Raised after <see cref="SuppressScriptErrors"/> has changed.
        /// </summary>
        event Action Changed;

        /// <summary>
        /// Whether script errors are suppressed.
        /// </summary>
        bool SuppressScriptErrors { get; set; }
    }
}
