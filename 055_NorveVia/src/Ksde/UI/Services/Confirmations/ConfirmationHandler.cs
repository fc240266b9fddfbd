/*
 * Routes a confirmation of one concrete type to an interaction request so the UI can show it.
 * Process checks the type with CanProcess, casts it, and passes it to Show. Show asks the
 * overridable CanShow. If showing is allowed, RaiseConfirmation queues the raise on the UI thread
 * at application-idle priority and Show returns true. Otherwise the confirmation is confirmed at
 * once and Show returns false.
 */
using System.Windows.Threading;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Ksde.UI.Services.Confirmations;

public class ConfirmationHandler<TConfirmation> : IConfirmationHandler
    where TConfirmation : ConfirmationObject
{
    protected readonly InteractionRequest<TConfirmation> _interactionRequest;
    protected static readonly ComponentTracer Tracer = ComponentTracer.Get(Log.TraceComponents.Services);

    public ConfirmationHandler(InteractionRequest<TConfirmation> interactionRequest)
    {
        interactionRequest.ArgumentIsNotNull();
        _interactionRequest = interactionRequest;
    }

    public bool CanProcess(ConfirmationObject confirmation)
    {
        return confirmation is TConfirmation;
    }

    public bool Process(ConfirmationObject confirmation)
    {
        // The guard rejects confirmations of any other type before the cast on the next line.
        Guard.Argument(CanProcess(confirmation), $"Can't process confirmation of type {confirmation.GetType()}");
        return Show((TConfirmation)confirmation);
    }

    protected virtual void RaiseConfirmation(TConfirmation confirmation)
    {
        // The raise is queued, not run inline, so Process returns true before the request has been
        // handled.
        Executers.InUiAsync(() =>
        {
            Tracer.TraceInformation($"Raising interaction request for {confirmation.GetType().Name} confirmation");
            _interactionRequest.Raise(confirmation);
        }, DispatcherPriority.ApplicationIdle);
    }

    protected virtual bool CanShow(TConfirmation confirmation)
    {
        return true;
    }

    private bool Show(TConfirmation confirmation)
    {
        if (CanShow(confirmation))
        {
            Tracer.TraceInformation($"Showing {confirmation.GetType().Name} confirmation");
            RaiseConfirmation(confirmation);
            return true;
        }

        // A confirmation that is not shown is confirmed directly, and the false result tells the
        // caller nothing was raised.
        confirmation.Confirm();
        return false;
    }
}
