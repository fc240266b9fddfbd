/*
 * Extends AskObjectAction with one string Password field, raising the declared Size from 1008 to
 * 1024.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [PragueExport]
    [NativeStructInfo(Id = 985_344, Size = 1024)]
    public partial class AskObjectPassword: AskObjectAction
    {
        [PragueField("OffsetOf.AskObjectPassword.Password")]
        public virtual partial string Password
        {
            get;
            set;
        }
    }
}
