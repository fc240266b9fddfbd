// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace bl.acquisition_offer.v2
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct DisplayRules
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IOfferRequestCallback
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Offer
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct OfferBatch
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct OfferOption
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Price
    {
    }
}
