// The fields of AvailablePatchInfo.cs and ApprovedPatchesData.cs that their Equals reads and their files do
// not hold. The native layout gives no offsets: inferred, laid out after the field each file reads (at 0), in
// the order the code names them: a guid 16 bytes, a status 4 bytes, a native list 16 bytes.
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.Globals;

namespace NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement
{
    // The new native records the patch updates view fills and hands to the storages (041 PatchUpdatesViewModel).
    public partial class AvailablePatchesData
    {
        public AvailablePatchesData()
        {
        }
    }

    public partial class ApprovedPatchInfo
    {
        public ApprovedPatchInfo()
        {
        }
    }

    public partial class ApprovedAgreementInfo
    {
        public ApprovedAgreementInfo()
        {
        }
    }

    public partial class AvailablePatchInfo
    {
        public unsafe System.Guid ProductCode
        {
            get { System.Guid result = MiscGlobals.GUIDFromNative((NativeLayouts.guid_t*)((byte*)GetNativeValue() + 16)); System.GC.KeepAlive(this); return result; }
        }

        public unsafe PatchStatus PatchStatus
        {
            get { var result = *(PatchStatus*)((byte*)GetNativeValue() + 32); System.GC.KeepAlive(this); return result; }
        }
    }

    public partial class ApprovedPatchesData
    {
        public ApprovedPatchesData()
        {
        }

        public unsafe System.Collections.Generic.IList<ApprovedPatchInfo> RevokedPatches
        {
            get { var result = new PatchApprovedPatchInfoList(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 16)); System.GC.KeepAlive(this); return result; }
        }

        public unsafe System.Collections.Generic.IList<ApprovedAgreementInfo> Eulas
        {
            get { var result = new PatchApprovedAgreementInfoList(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 32)); System.GC.KeepAlive(this); return result; }
        }
    }
}
