// The conversions that the Ucp licensing wrappers call on EkaLib (their files call it and none declares it):
// each reads a native text, guid or optional value of the licensing structs, through the native entry points
// of Module1 (Module1.NativeText.cs, Module1.Guid.cs) and the optional-value entry points declared below on
// the pattern of Module1.Optional.ka.cs; an empty optional reads as null.
using System;
using System.Runtime.CompilerServices;
using System.Security;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing
{
    internal static class EkaLib
    {
        internal static unsafe char* GetStringChars(eka.types.string_t* value)
        {
            return Module1.GetStringChars(value);
        }

        internal static unsafe Guid ToGuid(eka.guid_t* value)
        {
            return Module1.ToGuid(value);
        }

        internal static unsafe bool IsOptionalStringEmpty(eka.optional_string* value)
        {
            return Module1.IsOptionalEmpty(value);
        }

        internal static unsafe eka.types.string_t* GetOptionalStringValue(eka.optional_string* value)
        {
            return Module1.GetOptionalValue(value);
        }

        internal static unsafe bool IsOptionalLicenseObjectInfoEmpty(eka.optional_license_object_info* value)
        {
            return Module1.IsOptionalEmpty(value);
        }

        internal static unsafe void* GetOptionalLicenseObjectInfoValue(eka.optional_license_object_info* value)
        {
            return Module1.GetOptionalValue(value);
        }

        /// <summary>
        /// A view over a license object record that the caller's structure holds: the record stays the caller's.
        /// </summary>
        internal static unsafe LicenseObjectInfo ToLicenseObjectInfo(void* value)
        {
            return new LicenseObjectInfo(new ReferenceHolder(value));
        }

        internal static unsafe bool? ToNullableBool(eka.optional_bool* value)
        {
            if (Module1.IsOptionalEmpty(value))
            {
                return null;
            }
            return *Module1.GetOptionalValue(value) != 0;
        }

        internal static unsafe uint? ToNullableUInt32(eka.optional_uint32* value)
        {
            if (Module1.IsOptionalEmpty(value))
            {
                return null;
            }
            return *Module1.GetOptionalValue(value);
        }

        internal static unsafe Guid? ToNullableGuid(eka.optional_guid* value)
        {
            if (Module1.IsOptionalEmpty(value))
            {
                return null;
            }
            return Module1.ToGuid(Module1.GetOptionalValue(value));
        }

        /// <summary>
        /// The native date is a count of seconds since 1 January 1970, as the other licensing dates are read (Module1.piw).
        /// </summary>
        internal static unsafe DateTime? ToNullableDateTime(eka.optional_datetime* value)
        {
            if (Module1.IsOptionalEmpty(value))
            {
                return null;
            }
            return Module1.piw(*Module1.GetOptionalValue(value));
        }
    }
}

internal partial class Module1
{
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe bool IsOptionalEmpty(eka.optional_string* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe eka.types.string_t* GetOptionalValue(eka.optional_string* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe bool IsOptionalEmpty(eka.optional_license_object_info* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void* GetOptionalValue(eka.optional_license_object_info* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe bool IsOptionalEmpty(eka.optional_bool* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe byte* GetOptionalValue(eka.optional_bool* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe bool IsOptionalEmpty(eka.optional_uint32* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe uint* GetOptionalValue(eka.optional_uint32* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe bool IsOptionalEmpty(eka.optional_guid* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe eka.guid_t* GetOptionalValue(eka.optional_guid* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe bool IsOptionalEmpty(eka.optional_datetime* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe ulong* GetOptionalValue(eka.optional_datetime* p0);
}
