// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace bl.product_update
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ProductAgreement
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ProductAgreementsCollection
    {
    }
}
