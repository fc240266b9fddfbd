/*
 * Declares an ask-action request with a completion callback. AskAction takes a TaskDescriptor, a
 * request EkaStruct and an IRequestCompleteCallback, returns a ResultCode, and hands back an
 * ICancellable through an out parameter. The answer reaches the callback's RequestResolved as an
 * int result with a response EkaStruct, and Pend receives a UInt32 duration.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl.Alerts
{
    using global::NorveVia.Platform.NativeInterop;
    using global::NorveVia.Platform.NativeInterop.Details;
    using global::NorveVia.UI.Core;
    using global::NorveVia.UI.Core.Eka;

    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 3138352960u)]
    public interface IAlertAskAction : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface
    {
        /// <summary>
        /// A C# implementation must assign the out cancellable before it returns normally, even
        /// when the ResultCode reports failure.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode AskAction(global::NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.TaskDescriptor taskDescriptor, global::NorveVia.Platform.NativeInterop.Details.EkaStruct request, global::NorveVia.Platform.NativeInterop.Eka.Bl.Alerts.IRequestCompleteCallback callback, out global::NorveVia.Platform.NativeInterop.Eka.ICancellable cancellable);
    }

    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 1485625136u)]
    public interface IRequestCompleteCallback : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
    {
        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean RequestResolved(global::System.Int32 result, global::NorveVia.Platform.NativeInterop.Details.EkaStruct response);

        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean Pend(global::System.UInt32 duration);
    }
}
