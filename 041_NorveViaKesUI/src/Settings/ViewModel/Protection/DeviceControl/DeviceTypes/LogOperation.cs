/*
 * Flags for the operations to log; WriteAndDelete is 0x3, that is Write | Delete.
 */
using System;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.DeviceControl.DeviceTypes
{
    [Flags]
    public enum LogOperation
    {
        Write = 0x1,
        Delete = 0x2,
        WriteAndDelete = 0x3,
    }
}
