/*
 * Reports a battery as present for any Windows Forms power charge status other than
 * NoSystemBattery.
 */
using System.Windows.Forms;

namespace NorveVia.Platform.UI.Shell.Services.Battery
{
    public sealed class BatteryChargeStatusProvider : IBatteryChargeStatusProvider
    {
        public bool IsBatteryExists() => SystemInformation.PowerStatus.BatteryChargeStatus != BatteryChargeStatus.NoSystemBattery;
    }
}
