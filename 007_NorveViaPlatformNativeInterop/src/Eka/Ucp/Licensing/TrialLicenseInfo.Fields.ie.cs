// The TrialLicenseInfo fields that its Equals compares and its callers (the trial availability step in
// part 010, the sell screen in part 029) read, at the offsets the other copy of the class
// (054 Eka/Ucp/Licensing/datatypes.cs, left out) gives: the tier id at 32, the availability flag at 36.
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing
{
    public partial class TrialLicenseInfo
    {
        public unsafe uint LicenseObjectTierId
        {
            get
            {
                var result = *(uint*)((byte*)GetNativeValue() + 32);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                *(uint*)((byte*)GetNativeValue() + 32) = value;
                GC.KeepAlive(this);
            }
        }

        public unsafe bool IsAvailable
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var result = *((byte*)GetNativeValue() + 36) != 0;
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *((byte*)GetNativeValue() + 36) = value ? (byte)1 : (byte)0;
                GC.KeepAlive(this);
            }
        }
    }
}
