/*
 * Twelve navigation kinds numbered 0 to 11 in order; the default value is Page, not Unknown (3).
 */
namespace NorveVia.UI.Core.Autotests
{
    public enum ElementNavigationType
    {
        Page,
        WizardPage,
        Element,
        Unknown,
        Default,
        Step,
        Show,
        Activate,
        Container,
        Forward,
        Direct,
        MainNavigation
    }
}
