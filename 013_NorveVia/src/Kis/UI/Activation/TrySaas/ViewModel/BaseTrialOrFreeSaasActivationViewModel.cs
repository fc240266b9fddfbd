/*
 * Two base classes for the activation wizard's page view models. The non-generic class shares one
 * tracer across all pages. The generic class stores the native handler that a page was created
 * for, and the page's commands act on it.
 */
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Activation.TrySaas.ViewModel
{
    public abstract class BaseTrialOrFreeSaasActivationViewModel : BaseViewModel
    {
        protected static readonly ComponentTracer Trace = ComponentTracer.Get("TrialOrFreeSaasActivation");
    }

    public abstract class BaseTrialOrFreeSaasActivationViewModel<THandler> : BaseTrialOrFreeSaasActivationViewModel
        where THandler: class
    {
        /// <summary>
        /// Set once in the constructor and never null afterwards, because the guard rejects a null
        /// handler.
        /// </summary>
        protected THandler Handler;

        protected BaseTrialOrFreeSaasActivationViewModel(THandler handler)
        {
            Guard.ArgumentIsNotNull(handler, "handler");

            Handler = handler;
        }
    }
}
