/*
 * License icon states from Ok to Critical; Ok is zero.
 */
namespace NorveVia.Ksde.UI.Visuals.Controls.LicenseIcon
{
    public enum LicenseIconState
    {
        Ok,
        Warning,
        Critical
    }
}
