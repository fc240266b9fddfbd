namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// Supplies the list of running applications to the caller.
    /// </summary>
    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 3198273652u)]
    public interface IApplicationProvider : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
    {
        /// <summary>
        /// The list is passed by ref, so the native side fills or replaces the caller's list. Check
        /// the bool result before reading it.
        /// </summary>
        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean GetRunningApplications(ref global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.Bl.ApplicationInfo> apps);
    }
}
