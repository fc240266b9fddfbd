// The item type of the native vector that Details/Vectors.cs wraps as WirelessNetworkWeakSettingsList.
// No interop file declares it in this namespace; the fields are those its callers read. The code
// gives no native struct id for it, so it takes none of its own, and no layout gives its offsets:
// they follow the order the callers read them (texts 32 bytes, the vector 16, then the two hashed ids).
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection
{
    public partial class WirelessNetworkWeakSettings : EkaStruct, IUnknownStruct
    {
        protected unsafe WirelessNetworkWeakSettings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        public string AdapterId => HomeNetworkFields.ReadText(this, 0);

        public string Ssid => HomeNetworkFields.ReadText(this, 32);

        public unsafe IList<SecurityFlawInfo> SecurityFlaws => new SecurityFlawInfoList(new StructHolderFieldReference(m_holder, HomeNetworkFields.At(this, 64)));

        public string HashedId => HomeNetworkFields.ReadText(this, 80);

        public string HashedNetworkId => HomeNetworkFields.ReadText(this, 112);
    }
}
