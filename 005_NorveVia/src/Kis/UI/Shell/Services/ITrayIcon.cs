/*
 * Contract for the tray icon: write-only switches for the news icon and its animation, and a call
 * that recreates the product icon.
 */
namespace NorveVia.Kis.UI.Shell.Services
{
    public interface ITrayIcon
    {
        bool ShowNewsIcon { set; }
        bool SetNewsIconAnimation { set; }
        void RecreateProductIcon();
    }
}
