using System;

// The term type that OfferOption's Equals reads (054 Eka/Ksde/Types.cs): a native 32-bit enum in the
// free place between the three strings (0..95) and TermDuration (100); offset inferred.
namespace NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2
{
    public unsafe partial class OfferOption
    {
        public TermType TermType
        {
            get
            {
                var __result = (TermType)(*(uint*)((byte*)m_holder.GetValue() + 96));
                GC.KeepAlive(this);
                return __result;
            }

            set
            {
                *(uint*)((byte*)m_holder.GetValue() + 96) = (uint)value;
                GC.KeepAlive(this);
            }
        }
    }
}
