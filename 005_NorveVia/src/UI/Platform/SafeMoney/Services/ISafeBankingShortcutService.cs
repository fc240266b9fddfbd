/*
 * Contract with a single method that creates the safe-banking shortcut.
 */
namespace NorveVia.UI.Platform.SafeMoney.Services
{
    public interface ISafeBankingShortcutService
    {
        void CreateShortcut();
    }
}
