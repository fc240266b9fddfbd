/*
 * Chooses and builds the chat sub-logic for a registration or connection chat from three inputs:
 * the context's concrete type, whether partner sign-on is enabled, and the auth protocol feature
 * flag. A hybrid activation context supplies its handler, host and interrupt confirmation as
 * dependency overrides. A product connection context supplies its chat parameters. When partner
 * sign-on is enabled, the popup controller is also supplied and a web variant is built. Any other
 * context type throws.
 */
using NorveVia.Kis.UI.Chat.Common;
using NorveVia.Kis.UI.Chat.Services;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.Logic;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.ViewModel;
using NorveVia.Kis.UI.Shell.Ucp.Chat;
using NorveVia.Kis.UI.Ucp.Chat.Logic;
using NorveVia.Platform.BL.Contracts.SingleSignOn;
using NorveVia.Platform.UI.Shell.FeatureFlags;
using NorveVia.UI.Core.IoC;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Ucp.Chat.Services;

internal sealed class UcpConnectionSubLogicFactory : BaseLogic, IUcpConnectionSubLogicFactory
{
    /// <summary>
    /// Created once in the constructor from the container, and shared by both helper methods on
    /// every call.
    /// </summary>
    private readonly DependencyOverridesBuilder<UcpConnectionSubLogic> _ucpConnectionSubLogicFactory;

    private readonly IPartnerSignOnManager _partnerSignOnManager;
    private readonly FeatureFlagsProvider _featureFlagsProvider;

    public UcpConnectionSubLogicFactory(
        IPartnerSignOnManager partnerSignOnManager,
        FeatureFlagsProvider featureFlagsProvider,
        IUnityContainer container)
        : base("UcpRegistrationChat")
    {
        _partnerSignOnManager = partnerSignOnManager.EnsureArgumentIsNotNull();
        _featureFlagsProvider = featureFlagsProvider.EnsureArgumentIsNotNull();
        _ucpConnectionSubLogicFactory = new DependencyOverridesBuilder<UcpConnectionSubLogic>(container.EnsureArgumentIsNotNull());
    }

    public ISubLogic CreateSubLogic(IUcpSubLogicCreationContext context)
    {
        context.ArgumentIsNotNull();

        // Both the sign-on type and the flag are read again on each call, so each sub-logic
        // reflects the current settings. They are traced before the choice is made.
        PartnerSignOnType partnerSignOnType = _partnerSignOnManager.GetSignOnType();
        bool useUcpAuth4Protocol = _featureFlagsProvider.UseUcpAuth4Protocol;
        bool isPartnerSignOnEnabled = partnerSignOnType.IsPartnerSignOnEnabled();
        Tracer.TraceInformation(
            $"Partner sign on type={partnerSignOnType}; Use UcpAuth4Protocol={useUcpAuth4Protocol}");

        // The guarded arms come before the unguarded arms, so the unguarded arms only catch the
        // partner sign-on case. For example, a product context with sign-on disabled builds the
        // authorization-session variant when the flag is true and the product variant when it is
        // false. With sign-on enabled, the web variant is built whatever the flag says. Hybrid
        // activation ignores the flag.
        ISubLogic logic = context switch
        {
            HybridActivationCreationContext activationContext when (!isPartnerSignOnEnabled) => GetHybridActivationReleatedUcpConnectionSubLogic(activationContext).Build<ProductUcpRegistrationSubLogic>(),
            HybridActivationCreationContext activationContext                               => GetHybridActivationReleatedUcpConnectionSubLogic(activationContext).With<IPopupController>(activationContext.PopupController).Build<WebUcpRegistrationSubLogic>(),
            ProductConnectionCreationContext productContext when (!isPartnerSignOnEnabled)  => useUcpAuth4Protocol ? GetInProductUcpConnectionSubLogic(productContext.Context).Build<AuthorizationSessionUcpConnectionChatSubLogic>() : GetInProductUcpConnectionSubLogic(productContext.Context).Build<ProductUcpConnectionChatSubLogic>(),
            ProductConnectionCreationContext productContext                                => GetInProductUcpConnectionSubLogic(productContext.Context).With<IPopupController>(productContext.PopupController).Build<WebUcpConnectionChatSubLogic>(),
            _                                                                              => throw new UnexpectedValueException(context, 
                "Unknown context type: " + context!.GetType().Name, nameof(context))
        };

        // Checks the built sub-logic for null before it is handed back to the caller.
        return logic.EnsureArgumentIsNotNull();
    }

    /// <summary>
    /// Adds the three hybrid-activation dependencies as overrides. The caller still decides which
    /// concrete type Build creates and whether a popup controller is added.
    /// </summary>
    private DependencyOverridesBuilder<UcpConnectionSubLogic> GetHybridActivationReleatedUcpConnectionSubLogic(HybridActivationCreationContext activationContext)
    {
        return _ucpConnectionSubLogicFactory
            .With(activationContext.Handler)
            .With(activationContext.Host)
            .With(activationContext.ConfirmChatInterrupt);
    }

    /// <summary>
    /// Only the chat parameters are added here. The popup controller is added by the caller, and
    /// only on the partner sign-on path.
    /// </summary>
    private DependencyOverridesBuilder<UcpConnectionSubLogic> GetInProductUcpConnectionSubLogic(UcpConnectionChatParameters chatParameters)
    {
        return _ucpConnectionSubLogicFactory.With(chatParameters);
    }
}
