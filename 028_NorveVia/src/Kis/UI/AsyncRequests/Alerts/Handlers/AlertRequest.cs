namespace NorveVia.Kis.UI.AsyncRequests.Alerts.Handlers;

using System;
using NorveVia.Kis.UI.AsyncRequests.Common;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using NorveVia.Platform.NativeInterop.Prague;
using NorveVia.Platform.NativeInterop.RequestQueue;
using CancelableAskAction = NorveVia.Platform.NativeInterop.Structs.CancelableAskAction;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Settings;

/// <summary>
/// One alert request of an alert queue: its action id is the Prague message identifier and its
/// struct the wrapper of the serialized Prague struct the alert shows.
/// </summary>
public sealed class AlertRequest : BaseCancelableRequest, IAlertRequest
{
    private readonly Lazy<PragueStruct> _data;

    public AlertRequest(PragueMessageIdentifier id, PragueStructureWrapper request, IResponseSender responseSender)
        : base(responseSender)
    {
        Guard.ArgumentIsNotNull(request, nameof(request));

        Id = id;
        _data = new Lazy<PragueStruct>(() => PragueStructureWrapperConverter.Convert(request));
    }

    /// <inheritdoc />
    public PragueMessageIdentifier Id { get; }

    /// <inheritdoc />
    public PragueStruct Data => _data.Value;

    /// <inheritdoc />
    public uint? CancelToken => Data is CancelableAskAction cancelable ? cancelable.Id : null;

    /// <inheritdoc />
    public PragueMessageArgs CreatePragueMessageArgs()
        => new PragueMessageArgs<IUnknownStruct>(PragueMessageClass.AskAction, Id, shouldDecide: true, Data);

    /// <inheritdoc />
    public void SetAlertResult(PragueErrorCode errorCode)
    {
        switch (errorCode)
        {
            case PragueErrorCode.Ok:
            case PragueErrorCode.OkDecided:
                // The deciders write the user's answer into the struct, so it goes back with the result.
                ResponseSender.SendResponse(RequestResult.Ok, PragueStructureWrapperConverter.Convert(Data));
                break;
            case PragueErrorCode.OperationCancelled:
                ResponseSender.SendResponse(RequestResult.Canceled);
                break;
            case PragueErrorCode.prague_error_skip_next_handlers:
                ResponseSender.SendResponse(RequestResult.Postponed);
                break;
            default:
                // Both are native result codes: any other code goes to the service as it is.
                ResponseSender.SendResponse((RequestResult)(int)errorCode);
                break;
        }
    }
}
