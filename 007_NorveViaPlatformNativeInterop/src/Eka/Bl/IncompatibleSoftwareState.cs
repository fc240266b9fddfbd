/*
 * States of incompatible software handling as uint values 0 through 10, covering searching,
 * removing, showing, updating and rebooting; MaxState, 11, lies one above the highest of them.
 */
using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    public enum IncompatibleSoftwareState : uint
    {
        NotStarted = 0,
        WaitingInterativeMode = 1,
        SearchingIncompatibleSoftware = 2,
        RemovingIncompatibleSoftware = 3,
        ShowingIncompatibleSoftware = 4,
        SearchingUnremovableSoftware = 5,
        ShowingUnremovableSoftware = 6,
        WaitingReboot = 7,
        Rebooting = 8,
        RemovingIncompatibleSoftwareFailed = 9,
        UpdatingIncompatibleSoftware = 10,
        MaxState = 11
    }
}
