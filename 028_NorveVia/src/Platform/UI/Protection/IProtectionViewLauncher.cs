/*
 * Declares a single parameterless call that shows the protection view.
 */
namespace NorveVia.Platform.UI.Protection
{
    public interface IProtectionViewLauncher
    {
        void ShowProtection();
    }
}
