// The item type that IBrowserPluginsInfoProvider.GetInfo returns. No interop file declares it; its callers read
// only the browser and whether the plugin is installed there. The code gives no native struct id for it, so it
// takes none of its own. The native layout gives no offsets: inferred, in the order the code names the fields
// (the browser enum a 4-byte value, the flag a bool after it).
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    public partial class BrowserPluginInfo : EkaStruct, IUnknownStruct
    {
        protected unsafe BrowserPluginInfo(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        public unsafe SupportedBrowsers BrowserType
        {
            get { var value = *((SupportedBrowsers*)GetNativeValue()); global::System.GC.KeepAlive(this); return value; }
            set { *((SupportedBrowsers*)GetNativeValue()) = value; global::System.GC.KeepAlive(this); }
        }

        public unsafe bool IsPluginInstalled
        {
            get { var value = *((byte*)GetNativeValue() + 4) != 0; global::System.GC.KeepAlive(this); return value; }
            set { *((byte*)GetNativeValue() + 4) = value ? (byte)1 : (byte)0; global::System.GC.KeepAlive(this); }
        }
    }
}
