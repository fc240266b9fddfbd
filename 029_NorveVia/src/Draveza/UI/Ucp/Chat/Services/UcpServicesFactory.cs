/*
 * Builds UCP services and contexts through the Unity container. Each factory method starts a
 * DependencyOverridesBuilder via Make and chains With for every argument the caller supplies. The
 * result is handed back as the requested type. Arguments are first checked with Guard, so a null
 * callback, handler or controller, or a null or blank email, fails at the call instead of during
 * resolution.
 */
using NorveVia.Kis.UI.UcpRegistration.Services.TwoFactor;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Core.IoC;
using NorveVia.UI.Core.Shared.Ucp.Services;
using NorveVia.UI.Core.Shared.Ucp.Services.AccountAuthorizationSession;
using NorveVia.UI.Core.Shared.Ucp.Services.CaptchaChallenge;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using System;

namespace NorveVia.Kis.UI.Ucp.Chat.Services
{
    internal sealed class UcpServicesFactory : IUcpServicesFactory
    {
        /// <summary>
        /// Container shared by every builder that Make creates; it is set once in the constructor
        /// and cannot be null.
        /// </summary>
        private readonly IUnityContainer _unityContainer;

        public UcpServicesFactory(IUnityContainer unityContainer)
        {
            Guard.ArgumentIsNotNull(unityContainer);

            _unityContainer = unityContainer;
        }

        public UcpLoginService CreateLoginService(IUcpLoginSessionCallback callback)
        {
            // The builder value returned by With is returned directly as the service type, so it
            // relies on a conversion to UcpLoginService.
            return Make<UcpLoginService>()
                .With(Guard.EnsureArgumentIsNotNull(callback));
        }

        public UcpRegistrationService CreateRegistrationService(IUcpRegistrationSessionCallback callback)
        {
            return Make<UcpRegistrationService>()
                .With(Guard.EnsureArgumentIsNotNull(callback));
        }

        public UcpAccountExistenceCheckerService CreateAccountExistenceCheckerService(IUcpAccountExistenceCheckerSessionCallback callback, string email)
        {
            return Make<UcpAccountExistenceCheckerService>()
                .With(Guard.EnsureArgumentIsNotNull(callback))
                .With(Guard.EnsureArgumentIsNotNullOrWhiteSpace(email));
        }

        /// <summary>
        /// Same as the two-argument overload, but it also passes a handler for captcha result
        /// codes, and all three arguments are guarded.
        /// </summary>
        public UcpAccountExistenceCheckerService CreateAccountExistenceCheckerService(IUcpAccountExistenceCheckerSessionCallback userCallback, string email, Action<UcpResultCode> onCaptchaError)
        {
            return Make<UcpAccountExistenceCheckerService>()
                .With(Guard.EnsureArgumentIsNotNull(userCallback))
                .With(Guard.EnsureArgumentIsNotNullOrWhiteSpace(email))
                .With(Guard.EnsureArgumentIsNotNull(onCaptchaError));
        }

        public AccountAuthorizationSessionService CreateAccountAuthorizationSessionService(IUcpAccountAuthorizationSessionHandler handler)
        {
            return Make<AccountAuthorizationSessionService>()
                .With(Guard.EnsureArgumentIsNotNull(handler));
        }

        /// <summary>
        /// Unlike the other methods, the chain ends with an explicit
        /// Build&lt;CaptchaChallengeController&gt;() call, and the result is returned through the
        /// interface type.
        /// </summary>
        public ICaptchaChallengeController CreateCaptchaChallengeController(NorveVia.UI.Core.Shared.Ucp.ICaptchaController captchaController, NorveVia.UI.Core.Shared.Ucp.UcpCaptchaParameters captchaParameters) => Make<CaptchaChallengeController>()
                                                                  .With(captchaController)
                                                                  .With(captchaParameters)
                                                                  .Build<CaptchaChallengeController>();

        /// <summary>
        /// The builder value is cast explicitly to UcpActivationContext. Only the command
        /// controller is supplied here; the remaining constructor arguments are left to the
        /// container.
        /// </summary>
        public UcpActivationContext CreateActivationContext(IUcpCommandController commandController) => (UcpActivationContext)Make<UcpActivationContext>().With(Guard.EnsureArgumentIsNotNull(commandController));

        /// <summary>
        /// Resolves UcpRegistrationContext the same way, so its password view model, email view
        /// model and other dependencies come from the container.
        /// </summary>
        public UcpRegistrationContext CreateRegistrationContext(IUcpCommandController commandController) => (UcpRegistrationContext)Make<UcpRegistrationContext>().With(Guard.EnsureArgumentIsNotNull(commandController));

        /// <summary>
        /// Each call creates a fresh builder, so arguments supplied in one factory method never
        /// carry over into another.
        /// </summary>
        private DependencyOverridesBuilder<TService> Make<TService>() => new DependencyOverridesBuilder<TService>(_unityContainer);
    }
}
