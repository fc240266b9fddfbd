// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace eka.result_code
{
    public enum RtlSuccessCode
    {
        rtl_success_code_false_ui,
        rtl_success_code_true_ui,
        RTL_FALSE,
        RTL_SUCCESS,
        RtlSuccessCode_S_FALSE,
        RtlSuccessCode_S_OK,
    }
}
