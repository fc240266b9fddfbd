/*
 * Wraps native support error-reporting settings, which add SupportUploadUrl and SrfNumber to
 * ErrorReportingSettings, and compares them by value.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting
{
    [NativeStructInfo(Id = 3793884859)]
    public partial class ErrorReportingSupportSettings : ErrorReportingSettings, IUnknownStruct
    {
        /// <summary>
        /// This constructor wraps an existing native pointer and passes this type's struct id to
        /// the base.
        /// </summary>
        internal unsafe ErrorReportingSupportSettings(IStructHolder owner, void* pointer) : base(owner, pointer, 3793884859u)
        {
        }

        /// <summary>
        /// A plain cast of GetNativeValue to this struct's type; keep the wrapper alive while using
        /// the pointer.
        /// </summary>
        internal unsafe global::product_platform.error_reporting.ErrorReportingSupportSettings* AsNativePointer()
        {
            return (global::product_platform.error_reporting.ErrorReportingSupportSettings*)GetNativeValue();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            ErrorReportingSupportSettings other = obj as ErrorReportingSupportSettings;
            if (other == null)
            {
                return false;
            }
            bool @value = false;
            // Base fields are compared first, then SupportUploadUrl, then SrfNumber; value stays
            // false at the first mismatch.
            if (base.Equals(other))
            {
                string supportUploadUrl = SupportUploadUrl;
                string supportUploadUrl2 = other.SupportUploadUrl;
                if (supportUploadUrl == supportUploadUrl2)
                {
                    string srfNumber = SrfNumber;
                    string srfNumber2 = other.SrfNumber;
                    if (srfNumber == srfNumber2)
                    {
                        @value = true;
                    }
                }
            }
            // Both wrappers stay reachable until all their native fields have been read.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return @value;
        }
    }
}
