/*
 * Wraps native error-reporting service settings: known driver names, dump search and
 * secure-desktop flags, known file prefixes, dump locations, a dump lifetime and trace-file size
 * limits. KnownDrivers is exposed as a list wrapper over native memory, and Equals checks those
 * nine values in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting
{
    [NativeStructInfo(Id = 2425572571u)]
    public partial class ErrorReportingServiceSettings : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The id given here is this type's struct id; derived types reach the base through the
        /// protected overloads with their own id.
        /// </summary>
        internal ErrorReportingServiceSettings(IStructHolder holder)
            : base(holder, 2425572571u)
        {
        }

        internal unsafe ErrorReportingServiceSettings(IStructHolder owner, void* pointer)
            : base(owner, pointer, 2425572571u)
        {
        }

        protected unsafe ErrorReportingServiceSettings(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected ErrorReportingServiceSettings(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe global::product_platform.error_reporting.ErrorReportingServiceSettings* NativePointer()
        {
            return (global::product_platform.error_reporting.ErrorReportingServiceSettings*)GetNativeValue();
        }

        public unsafe IList<string> KnownDrivers
        {
            get
            {
                void* nativeValue = GetNativeValue();
                // Builds a new list wrapper on every call from the holder and the native address,
                // instead of copying the strings into a managed list.
                StringVectorWrapperAlt result = new StringVectorWrapperAlt(new StructHolderFieldReference(m_holder, nativeValue));
                GC.KeepAlive(this);
                return result;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            ErrorReportingServiceSettings other = obj as ErrorReportingServiceSettings;
            if (other == null)
            {
                return false;
            }
            bool result;
            // KnownDrivers compares element by element in order, nested structs compare through
            // their own Equals, and the remaining values compare with ==; the first mismatch ends
            // the check.
            if (KnownDrivers.SequenceEqual(other.KnownDrivers) && SearchBsodDumps == other.SearchBsodDumps && RequestSecureDesktop == other.RequestSecureDesktop && KnownPrefixes.Equals(other.KnownPrefixes) &&
                DumpLocationSettings.Equals(other.DumpLocationSettings) && DumpFileLifeTimeDays.Equals(other.DumpFileLifeTimeDays) && TraceFileChunkingSizeLimit == other.TraceFileChunkingSizeLimit &&
                TraceFileChunkSize == other.TraceFileChunkSize && BetaFeedbackTotalTraceFilesSizeLimit == other.BetaFeedbackTotalTraceFilesSizeLimit)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            // KeepAlive on both wrappers covers the list wrappers and nested structs read above.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
