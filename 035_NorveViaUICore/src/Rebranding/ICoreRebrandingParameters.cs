/*
 * Rebranding settings: the support window links, and switches that disable the theme mode switch
 * and hide the buy button.
 */
using System.Collections.Generic;

namespace NorveVia.UI.Core.Rebranding;

public interface ICoreRebrandingParameters
{
    IEnumerable<SupportLinkInfo> SupportWindowLinks { get; }
    bool DisableUiThemeModeSwitch { get; }
    bool ShouldHideBuyButton { get; }
}
