using System;

#nullable enable
namespace NorveVia.Ksde.UI.EULA.ViewModel
{
    /// <summary>
    /// Hands the agreement windows (OEM welcome, TFU welcome and agreements) the callback to run
    /// when the window closes, and whether the TFU wizard opens on its last page.
    /// </summary>
    public sealed class EulaViewModelParameters
    {
        public Action? OnWizardClosed { get; set; }

        public bool NavigateOnLastPage { get; set; }
    }
}
