// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace eka.result_code.eka.result_code
{
    public enum V
    {
        RTL_S_NOTIFY_EVENT_NOT_PROCESSED,
        RTL_S_OK,
    }
}
