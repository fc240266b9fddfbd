/*
 * Browser settings: a settable SuppressScriptErrors flag with a change event, and a pixel tracking
 * check.
 */
using System;

namespace NorveVia.UI.Core.Browser;

public interface IBrowserOptions
{
    event Action SuppressScriptErrorsChanged;

    bool SuppressScriptErrors { get; set; }

    bool IsPixelTrackingEnabled();
}
