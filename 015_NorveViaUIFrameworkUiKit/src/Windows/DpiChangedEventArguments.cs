using System;

namespace NorveVia.UI.Framework.UiKit.Windows
{
    public sealed class DpiChangedEventArguments : EventArgs
    {
        public DpiChangedEventArguments(Dpi oldDpi, Dpi newDpi)
        {
            OldDpi = oldDpi;
            NewDpi = newDpi;
        }

        public Dpi OldDpi { get; }

        public Dpi NewDpi { get; }
    }

    public delegate void WindowDpiChangedEventHandler(WindowScreenMonitoringService sender, DpiChangedEventArguments args);
}
