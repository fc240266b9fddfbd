// The AgreementFilter fields that its Equals and its callers (the agreements managers' accepted-path
// requests, which build a filter with "new AgreementFilter { AgreementId = ..., Type = ... }") use.
// The native layout is inferred from callers: the real offsets are unknown, so the fields lie in the
// order Equals names them. Version is taken as the agreement's version text (the interop passes
// agreement versions as strings elsewhere, e.g. SetVersionedAgreementAccepted).
using System;

namespace product_platform
{
    public unsafe partial struct AgreementFilter
    {
        public uint Type;
        public NativeLayouts.types.NativeTextBuffer AgreementId;
        public NativeLayouts.types.NativeTextBuffer Version;
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    public partial class AgreementFilter
    {
        /// <summary>
        /// A new native filter record, as the callers' object initializers make it.
        /// </summary>
        public AgreementFilter()
        {
        }

        public unsafe AgreementFilterType Type
        {
            get
            {
                var result = (AgreementFilterType)ToNativePointer()->Type;
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                ToNativePointer()->Type = (uint)value;
                GC.KeepAlive(this);
            }
        }

        public unsafe string AgreementId
        {
            get
            {
                var result = new string(Module1.ReadNativeTextChars(&ToNativePointer()->AgreementId));
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.WriteNativeText(&ToNativePointer()->AgreementId, value);
                GC.KeepAlive(this);
            }
        }

        public unsafe string Version
        {
            get
            {
                var result = new string(Module1.ReadNativeTextChars(&ToNativePointer()->Version));
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.WriteNativeText(&ToNativePointer()->Version, value);
                GC.KeepAlive(this);
            }
        }
    }
}
