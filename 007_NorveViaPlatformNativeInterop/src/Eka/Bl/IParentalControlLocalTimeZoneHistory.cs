using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// Used to create record about changing local time zone in time zone history.
    /// </summary>
    [Interface(Id = 3395183363)]
    public interface IParentalControlLocalTimeZoneHistory : IUnknownInterface, System.IDisposable
    {
        // tells you whether the notification about reset statistics is necessary or not
        [return: MarshalAs(UnmanagedType.U1)]
        bool ShouldNotifyAboutStatisticsReset(ref bool shouldNotify);

        // call this method after notification appeared
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetNotifiedAboutStatisticsReset();
    }
}
