/*
 * Wraps a native version-check struct. It holds an application id and version, download location
 * and arguments, a product name, day counts for showing and postponing a message, two flags and
 * three optional strings. Numbers and flags are read and written at fixed byte offsets from the
 * holder's pointer, which must match the native layout. Strings are read through the typed pointer
 * from v() and copied into managed strings, and only the numbers and flags have setters. Optional
 * strings come back as Option values, None when the native optional is empty. Equals checks the
 * CustomizableItem part, then the plain fields, then the optionals.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;

namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeStructs;
    using NorveVia.UI.Framework.Eka.Optional;
    using System;
    using System.Runtime.InteropServices;
    using static NorveVia.Platform.NativeInterop.Details.NativeHelpers;

    [NativeStructInfo(Id = 2065118243u)]
    public partial class VerCheck : CustomizableItem, IUnknownStruct
    {
        /// <summary>
        /// Casts the holder's raw pointer to the typed struct so named fields can be addressed
        /// instead of offsets.
        /// </summary>
        internal unsafe ipm.VerCheck* v()
        {
            return (ipm.VerCheck*)m_holder.GetValue();
        }
        public unsafe uint ApplicationId
        {
            get
            {
                // ApplicationId is the 32-bit field at offset 36, stored as int and cast to uint.
                // The cast keeps the bits, so -1 reads as 4294967295.
                int result = *(int*)((nint)m_holder.GetValue() + 36);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return (uint)result;
            }
            set
            {
                *(int*)((nint)m_holder.GetValue() + 36) = (int)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        public unsafe string ApplicationVersion
        {
            get
            {
                // new string copies the text c_str points at, so each read gives a fresh managed
                // string unaffected by later native changes.
                string result = new string(c_str(&v()->application_version));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }
        public unsafe string DistributiveDownloadUrl
        {
            get
            {
                string result = new string(c_str(&v()->distributive_download_url));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }
        public unsafe string DistributiveExecutionArguments
        {
            get
            {
                string result = new string(c_str(&v()->distributive_execution_arguments));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }
        public unsafe string InternalProductName
        {
            get
            {
                string result = new string(c_str(&v()->internal_product_name));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }
        public unsafe uint ShowMessageInDays
        {
            get
            {
                // ShowMessageInDays and RemindLaterInDays are adjacent 4-byte fields at offsets
                // 168 and 172, read as int and cast to uint.
                int result = *(int*)((nint)m_holder.GetValue() + 168);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return (uint)result;
            }
            set
            {
                *(int*)((nint)m_holder.GetValue() + 168) = (int)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        public unsafe uint RemindLaterInDays
        {
            get
            {
                int result = *(int*)((nint)m_holder.GetValue() + 172);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return (uint)result;
            }
            set
            {
                *(int*)((nint)m_holder.GetValue() + 172) = (int)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        public unsafe bool SkipEulaAcceptance
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Any nonzero byte reads as true. SkipEulaAcceptance and
                // UsePPCSSettingsFromInstalledVersion use the adjacent bytes 176 and 177, and
                // their setters write a bool directly.
                bool result = *(byte*)((nint)m_holder.GetValue() + 176) != 0;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(bool*)((nint)m_holder.GetValue() + 176) = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        public unsafe bool UsePPCSSettingsFromInstalledVersion
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = *(byte*)((nint)m_holder.GetValue() + 177) != 0;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(bool*)((nint)m_holder.GetValue() + 177) = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        public unsafe Option<string> PublicKey
        {
            get
            {
                Option<string> result;
                // An empty native optional gives None. Otherwise get reaches the stored value, and
                // its text is copied into a new string wrapped in Some. Salt and DistParts follow
                // the same steps.
                if (cpp_optional_is_null(&v()->public_key_))
                {
                    result = Option.None<string>();
                }
                else
                {
                    result = Option.Some<string>(new string(c_str(get(&v()->public_key_))));
                }
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }
        public unsafe Option<string> Salt
        {
            get
            {
                Option<string> result;
                if (cpp_optional_is_null(&v()->salt))
                {
                    result = Option.None<string>();
                }
                else
                {
                    result = Option.Some<string>(new string(c_str(get(&v()->salt))));
                }
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }
        public unsafe Option<string> DistParts
        {
            get
            {
                Option<string> result;
                if (cpp_optional_is_null(&v()->dist_parts))
                {
                    result = Option.None<string>();
                }
                else
                {
                    result = Option.Some<string>(new string(c_str(get(&v()->dist_parts))));
                }
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // Null, or an object that is not a VerCheck, returns false before any native memory is
            // read.
            if (obj == null)
            {
                return false;
            }
            VerCheck verCheck = obj as VerCheck;
            if (verCheck == null)
            {
                return false;
            }
            bool result = false;
            // base.Equals runs first, so a difference there stops the check. The && chain then
            // compares the id, the strings by value, the day counts and the flags, stopping at the
            // first mismatch.
            if (base.Equals(verCheck) && ApplicationId == verCheck.ApplicationId && ApplicationVersion == verCheck.ApplicationVersion && DistributiveDownloadUrl == verCheck.DistributiveDownloadUrl && DistributiveExecutionArguments == verCheck.DistributiveExecutionArguments && InternalProductName == verCheck.InternalProductName && ShowMessageInDays == verCheck.ShowMessageInDays && RemindLaterInDays == verCheck.RemindLaterInDays && SkipEulaAcceptance == verCheck.SkipEulaAcceptance && UsePPCSSettingsFromInstalledVersion == verCheck.UsePPCSSettingsFromInstalledVersion)
            {
                // The optional strings are compared only after every plain field matches, in the
                // order PublicKey, Salt, DistParts, as the Option values their getters return.
                // result stays false unless all three match.
                Option<string> publicKey = PublicKey;
                Option<string> publicKey2 = verCheck.PublicKey;
                if (publicKey.Equals(publicKey2))
                {
                    Option<string> salt = Salt;
                    Option<string> salt2 = verCheck.Salt;
                    if (salt.Equals(salt2))
                    {
                        Option<string> distParts = DistParts;
                        Option<string> distParts2 = verCheck.DistParts;
                        if (distParts.Equals(distParts2))
                        {
                            result = true;
                        }
                    }
                }
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }
}
