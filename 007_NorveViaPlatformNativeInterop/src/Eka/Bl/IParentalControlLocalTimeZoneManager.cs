using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// Represents interface to require synchronization of local time with system time.
    /// </summary>
    [Interface(Id = 398472945)]
    public interface IParentalControlLocalTimeZoneManager : IUnknownInterface, System.IDisposable
    {
        /// <summary>
        /// Checks if timezone are equal.
        /// </summary>
        /// <param name="isEqual">Bool representation of time zones difference.</param>
        /// <returns>Returns true if check was executed successfully, false otherwise.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsTimeZoneEqualToSystem(ref bool isEqual);

        /// <summary>
        /// Sets PC timezone to timezone in product.
        /// </summary>
        /// <returns>Returns true if setting was executed successfully, false otherwise.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool SynchronizeWithSystemTimeZone();
    }
}
