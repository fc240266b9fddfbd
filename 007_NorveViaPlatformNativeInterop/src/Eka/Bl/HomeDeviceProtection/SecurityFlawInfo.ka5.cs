// The item type of the native vector that Details/Vectors.cs wraps as SecurityFlawInfoList. No interop file declares
// it in this namespace; the fields are those its callers read. The code gives no native struct id
// for it, so it takes none of its own, and no layout gives its offsets: they follow the order the
// callers read them (the flaw 4 bytes, then the flag).
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.WifiProtection;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection
{
    public partial class SecurityFlawInfo : EkaStruct, IUnknownStruct
    {
        protected unsafe SecurityFlawInfo(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        public SecurityFlaw Flaw => (SecurityFlaw)HomeNetworkFields.ReadUInt32(this, 0);

        public bool IsIgnored => HomeNetworkFields.ReadFlag(this, 4);
    }
}
