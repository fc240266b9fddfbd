using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kis.UI.Settings.ViewModel
{
    /// <summary>
    /// The interaction a list raises when an export fails: the view shows the error that the
    /// result code names.
    /// </summary>
    public sealed class ExportExclusionRequest : InteractionObject
    {
        public ExportExclusionRequest(ResultCode resultCode)
        {
            ResultCode = resultCode;
        }

        public ResultCode ResultCode { get; }
    }
}
