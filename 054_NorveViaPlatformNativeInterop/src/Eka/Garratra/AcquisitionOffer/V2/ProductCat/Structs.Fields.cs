using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using NorveVia.Platform.NativeInterop.Details;
using SaleItemsPriority = NorveVia.Platform.NativeInterop.Eka.Ksde.AcquisitionOffer.V2.ProductCat.SaleItemsPriority;
using TermType = NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2.TermType;

// Stand-in for the native host in part: Native's copy functions are the native side's entry points
// (externs), as in the Bl catalog's ProductCat.Native.cs.
// The parts of the product catalog records (Structs.cs) that the file leaves to another part of
// its partial classes, and the native helpers it calls through Native. Offsets are inferred: the
// sale items priority sits after the 64-byte sale schedule (Products at 48, a 16-byte vector) and
// before the product registry the catalog reads at 72; a term's type comes before its duration (4)
// and weight (8).
namespace NorveVia.Platform.NativeInterop.Eka.Garratra.AcquisitionOffer.V2.ProductCat
{
    public partial class Acquisition
    {
        public unsafe SaleItemsPriority SaleItemsPriority
        {
            get
            {
                var value = (SaleItemsPriority)(*(uint*)((byte*)m_holder.GetValue() + 64));
                GC.KeepAlive(this);
                return value;
            }
        }
    }

    public partial class Term
    {
        public unsafe TermType Type
        {
            get
            {
                var value = (TermType)(*(uint*)m_holder.GetValue());
                GC.KeepAlive(this);
                return value;
            }
        }
    }

    /// <summary>
    /// Native time and text readers and the native side's copies of a sale schedule and of a
    /// product registry (native entry points, externs).
    /// </summary>
    internal static unsafe class Native
    {
        /// <summary>
        /// Seconds since 1 Jan 1970, as the other native timestamps.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct datetime_t
        {
            internal ulong seconds;
        }

        internal static DateTime datetime_t2DateTime(datetime_t time) => global::Module1.FromUnixSeconds(time.seconds);

        internal static string cestr2string(byte* text) => new string(NativeConversions.GetChars((global::eka.types.string_t*)text));

        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static void CefStructBase_garratra__acquisition_offer__v2__product_cat__SaleSchedule__assign(
            global::garratra.acquisition_offer.v2.product_cat.SaleSchedule* target, global::garratra.acquisition_offer.v2.product_cat.SaleSchedule* source);

        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static void CefStructBase_garratra__acquisition_offer__v2__product_cat__ProductRegistry__assign(
            global::garratra.acquisition_offer.v2.product_cat.ProductRegistry* target, global::garratra.acquisition_offer.v2.product_cat.ProductRegistry* source);
    }
}

// The element types the catalog's vectors name (Details.Eka.Garratra...), resolved from the
// catalog's namespace.
namespace NorveVia.Platform.NativeInterop.Eka.Garratra.Details.Eka.Garratra.AcquisitionOffer.V2.ProductCat
{
    internal struct Product { }
    internal struct Term { }
    internal struct Quantity { }
    internal struct RegistryRecord { }
}
