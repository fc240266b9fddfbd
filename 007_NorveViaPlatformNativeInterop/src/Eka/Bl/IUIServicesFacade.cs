namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeServices;

    /// <summary>
    /// Provides access to the UI services API. 
    /// UI services consist of:
    ///    1. Application restart
    ///    2. OS restart
    ///    3. Screenshot protection
    /// </summary>
    [Interface(Id = 2903713495)]
    public unsafe interface IUIServicesFacade : IUnknownInterface
    {
        /// <summary>
        /// Restarts application.
        /// </summary>
        /// <returns> Function returns false if an error occurred during the shutdown and restart.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool RestartApplication();

        /// <summary>
        /// Restarts operating system.
        /// </summary>
        /// <returns> Function returns false if an error occurred during the shutdown and restart.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool RestartOs();

        /// <summary>
        /// Starts screenshot protection session.
        /// </summary>
        /// <returns> Function returns false if an error occurred during the session start.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool StartScreenshotProtectionSession();

        /// <summary>
        /// Stops screenshot protection session.
        /// </summary>
        /// <returns> Function returns false if an error occurred during the session stop.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool StopScreenshotProtectionSession();

        /// <summary>
        /// Updates protected rectangle.
        /// </summary>
        /// <param name="rect">Ref to target rectangle.</param>
        /// <returns> Function returns false if an error occurred during the updating of the coordinates of the rectangle.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool UpdateProtectedRect(NorveVia.Platform.NativeInterop.Eka.SystemInterceptors.ScreenshotProtectionManager.Rect rect);

        /// <summary>
        /// Check klif service is available
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsKlifAvailable();
    }
}
