using System;

namespace NorveVia.Ksde.UI.Services
{
    /// <summary>
    /// How the native loader started the UI (KsdeLoader.Load hands it to PreloadOptimization).
    /// Flags: AutoRun is a start without the user (at logon), System one made by the system itself;
    /// the native side's values are not here, so the members take the first free bits.
    /// </summary>
    [Flags]
    public enum GuiStartMode
    {
        Default = 0,
        AutoRun = 1,
        System = 2,
    }
}
