using System;
using System.Globalization;
using System.Threading;

namespace NorveVia.UI.Framework.Threading
{
    /// <summary>
    /// A foreground STA thread for a WPF application, started with the given format culture
    /// (CurrentCulture) and UI culture (CurrentUICulture).
    /// </summary>
    public sealed class WpfThread
    {
        private readonly Thread _thread;

        private WpfThread(Thread thread)
        {
            _thread = thread;
        }

        public static WpfThread Create(Action start, CultureInfo formatCulture, CultureInfo uiCulture)
        {
            if (start == null) throw new ArgumentNullException(nameof(start));

            var thread = new Thread(() => start()) { Name = "WPF", IsBackground = false };
            if (formatCulture != null) thread.CurrentCulture = formatCulture;
            if (uiCulture != null) thread.CurrentUICulture = uiCulture;
            if (OperatingSystem.IsWindows()) thread.SetApartmentState(ApartmentState.STA);
            return new WpfThread(thread);
        }

        public void Start() => _thread.Start();

        public void Join() => _thread.Join();
    }
}
