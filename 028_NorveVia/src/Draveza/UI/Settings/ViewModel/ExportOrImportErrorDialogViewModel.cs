/*
 * View model for an export or import error dialog that carries the native result code and exposes
 * its integer form as ErrorId.
 */
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Settings.ViewModel
{
    public sealed class ExportOrImportErrorDialogViewModel : BaseViewModel
    {
        public ExportOrImportErrorDialogViewModel(ResultCode errorCode)
        {
            ErrorCode = errorCode;
        }

        public ResultCode ErrorCode { get; }

        public int ErrorId => (int)ErrorCode;
    }
}
