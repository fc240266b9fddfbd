/*
 * Builds confirmation handlers through the Unity container. The interaction request, and for the
 * What's New handler also the navigation controller, is overridden with the instance passed in.
 * Every other constructor dependency still comes from the container.
 */
using NorveVia.Ksde.UI.WhatsNew.Service;
using NorveVia.Ksde.UI.WhatsNew.ViewModel;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Ksde.UI.Services.Confirmations;

public sealed class ConfirmationHandlerFactory
{
    private readonly IUnityContainer _container;

    public ConfirmationHandlerFactory(IUnityContainer container)
    {
        container.ArgumentIsNotNull();
        _container = container;
    }

    public WhatsNewConfirmationHandler CreateWhatsNewHandler(
        InteractionRequest<WhatsNewConfirmation> interactionRequest,
        WhatsNewNavigationController whatsNewNavigationController)
    {
        return _container.Resolve<WhatsNewConfirmationHandler>(
            new DependencyOverride<InteractionRequest<WhatsNewConfirmation>>(interactionRequest),
            new DependencyOverride<WhatsNewNavigationController>(whatsNewNavigationController));
    }

    /// <summary>
    /// For example, CreateHandler&lt;T&gt;(request) resolves ConfirmationHandler&lt;T&gt; and
    /// injects that request into its constructor.
    /// </summary>
    public ConfirmationHandler<TConfirmation> CreateHandler<TConfirmation>(InteractionRequest<TConfirmation> interactionRequest)
        where TConfirmation : ConfirmationObject
    {
        return _container.Resolve<ConfirmationHandler<TConfirmation>>(
            new DependencyOverride<InteractionRequest<TConfirmation>>(interactionRequest));
    }
}
