namespace NorveVia.UI.Framework.Eka.Globals
{
    /// <summary>
    /// The native value converters the patch management records (Eka/Watchdog/PatchManagement) call by this
    /// name: a native guid_t read as a System.Guid, as Module1.ReadNativeGuid reads it.
    /// </summary>
    internal static class MiscGlobals
    {
        internal static unsafe System.Guid GUIDFromNative(NativeLayouts.guid_t* from) => Module1.ReadNativeGuid(from);
    }
}
