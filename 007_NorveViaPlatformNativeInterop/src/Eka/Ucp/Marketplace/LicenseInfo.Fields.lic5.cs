// The Marketplace LicenseInfo fields that its Equals (LicenseInfo.cs) compares and its callers (the
// marketplace offer screens in part 029) read, which no part declares. The layout is inferred: fields
// follow the 4-byte service id in the order Equals names them, each optional value first and its
// has-value flag right after it, as NativeBridge reads the Ucp.Licensing optionals: the flag at 4, the
// optional time at 8 (flag at 16), the optional GUID at 24 (flag at 40).
using System;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Marketplace
{
    public partial class LicenseInfo
    {
        public unsafe bool HasServiceCompatibleNotExpiredByPeriodsLicense
        {
            get
            {
                var result = ((byte*)GetNativeValue())[4] != 0;
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe DateTime? CalculatedLicenseExpirationDate
        {
            get
            {
                var result = NativeBridge.ToNullableDateTime((eka.OptionalDateTime*)((byte*)GetNativeValue() + 8));
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe Guid? ServiceSuitableActivationLicenseId
        {
            get
            {
                var value = (byte*)GetNativeValue() + 24;
                Guid? result = value[16] != 0 ? NativeBridge.ToGuid((eka.guid_t*)value) : null;
                GC.KeepAlive(this);
                return result;
            }
        }
    }
}
