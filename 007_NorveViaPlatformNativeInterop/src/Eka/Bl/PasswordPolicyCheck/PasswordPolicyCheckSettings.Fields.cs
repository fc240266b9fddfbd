// The password policy fields that PasswordPolicyCheckSettings.Equals compares and the additional
// settings page reads. The native layout gives no offsets: they are inferred, in the order Equals
// reads them (the two warning flags, the minimum length byte, the two check switches, one byte each).
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.PasswordPolicyCheck
{
    public partial class PasswordPolicyCheckSettings
    {
        /// <summary>
        /// A new native record, as the password policy settings controller starts from.
        /// </summary>
        public PasswordPolicyCheckSettings()
            : this(NativePragueStruct.Create(1642319171u))
        {
        }

        public bool DeprecatedPasswordWarning { [return: MarshalAs(UnmanagedType.U1)] get => GetFlag(0); [param: MarshalAs(UnmanagedType.U1)] set => SetFlag(0, value); }

        public bool ChangePasswordRecommendation { [return: MarshalAs(UnmanagedType.U1)] get => GetFlag(1); [param: MarshalAs(UnmanagedType.U1)] set => SetFlag(1, value); }

        public unsafe byte MinPasswordLength
        {
            get { byte result = *((byte*)GetNativeValue() + 2); GC.KeepAlive(this); return result; }
            set { *((byte*)GetNativeValue() + 2) = value; GC.KeepAlive(this); }
        }

        public bool EnableDeprecatedPasswordCheck { [return: MarshalAs(UnmanagedType.U1)] get => GetFlag(3); [param: MarshalAs(UnmanagedType.U1)] set => SetFlag(3, value); }

        public bool EnablePasswordLengthCheck { [return: MarshalAs(UnmanagedType.U1)] get => GetFlag(4); [param: MarshalAs(UnmanagedType.U1)] set => SetFlag(4, value); }

        private unsafe bool GetFlag(int offset)
        {
            bool result = *((byte*)GetNativeValue() + offset) != 0;
            GC.KeepAlive(this);
            return result;
        }

        private unsafe void SetFlag(int offset, bool value)
        {
            *((byte*)GetNativeValue() + offset) = value ? (byte)1 : (byte)0;
            GC.KeepAlive(this);
        }
    }
}
