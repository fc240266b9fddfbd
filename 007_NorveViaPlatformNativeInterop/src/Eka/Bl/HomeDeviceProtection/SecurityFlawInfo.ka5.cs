// The item type of the native vector that Details/Vectors.cs wraps as SecurityFlawInfoList. No interop file declares
// it in this namespace; the fields are those its callers read. The code gives no native struct id
// for it; the empty descriptor the not-controlled networks show is made under the CRC-32 of
// bl.home_device_protection.SecurityFlawInfo (the rule most struct ids follow; unverified). No layout
// gives its offsets: they follow the order the callers read them (the flaw 4 bytes, the flag, then the
// discovery time at the next 8-byte place, Unix seconds).
using System;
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

        public SecurityFlawInfo() : base(NativePragueStruct.Create(2405581921U), 2405581921U)
        {
        }

        public SecurityFlaw Flaw => (SecurityFlaw)HomeNetworkFields.ReadUInt32(this, 0);

        public bool IsIgnored => HomeNetworkFields.ReadFlag(this, 4);

        public unsafe DateTime DiscoveryDate
        {
            get
            {
                var value = global::Module1.FromUnixSeconds(*(ulong*)HomeNetworkFields.At(this, 8));
                GC.KeepAlive(this);
                return value;
            }
        }
    }
}
