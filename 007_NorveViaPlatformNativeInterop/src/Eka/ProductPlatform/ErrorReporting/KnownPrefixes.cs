/*
 * Wraps a native struct that lists the file-name prefixes error reporting recognises: a trace
 * prefix, a dump prefix and a list of WER dump prefixes. KnownTracePrefix is copied from native
 * memory on access, and Equals compares all three.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting
{
    [NativeStructInfo(Id = 2800971000)]
    public partial class KnownPrefixes : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The internal constructors use this type's id; the protected ones exist for derived
        /// structs that have another id.
        /// </summary>
        internal KnownPrefixes(IStructHolder holder)
            : base(holder, 2800971000u)
        {
        }

        internal unsafe KnownPrefixes(IStructHolder owner, void* pointer)
            : base(owner, pointer, 2800971000u)
        {
        }

        protected unsafe KnownPrefixes(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected KnownPrefixes(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe global::product_platform.error_reporting.KnownPrefixes* NativePointer()
        {
            return (global::product_platform.error_reporting.KnownPrefixes*)GetNativeValue();
        }

        public unsafe string KnownTracePrefix
        {
            get
            {
                // Returns a managed copy, so later changes to the native buffer do not affect a
                // string that was already returned.
                string result = new string(Module1.ReadNativeChars((global::NativeLayouts.types.NativeCharBuffer*)GetNativeValue()));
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
            KnownPrefixes other = obj as KnownPrefixes;
            if (other == null)
            {
                return false;
            }
            bool result;
            // WerDumpPrefixes must hold the same prefixes in the same order; the same set in
            // another order compares unequal.
            if (KnownTracePrefix == other.KnownTracePrefix && KnownDumpPrefix == other.KnownDumpPrefix && WerDumpPrefixes.SequenceEqual(other.WerDumpPrefixes))
            {
                result = true;
            }
            else
            {
                result = false;
            }
            // Keeping both wrappers alive until here covers the list enumeration done by
            // SequenceEqual.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
