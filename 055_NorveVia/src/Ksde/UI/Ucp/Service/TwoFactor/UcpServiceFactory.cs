using NorveVia.Ksde.UI.Ucp.Service.Deanonymization;
using NorveVia.Ksde.UI.Ucp.ViewModel.Login;
using NorveVia.Ksde.UI.Ucp.ViewModel.Ready;
using NorveVia.Ksde.UI.Ucp.ViewModel.Registration;
using NorveVia.Platform.BL.Contracts.SingleSignOn;
using NorveVia.UI.Core.Shared.Ucp;
using NorveVia.UI.Core.Shared.Ucp.Services;
using NorveVia.UI.Core.Shared.Ucp.Services.CaptchaChallenge;
using NorveVia.UI.Core.Ucp;
using NorveVia.Ksde.UI.Ucp.Service.Ready;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;
using System;
using System.Collections.Generic;

#if NETFX
using NorveVia.UI.Core.NetLegacy.Ucp;
using NorveVia.UI.Core.NetLegacy.Ucp.Services;
using NorveVia.UI.Core.NetLegacy.Ucp.Services.CaptchaChallenge;
#endif

#if NETCOREAPP
using NorveVia.UI.Core.Visuals.Ucp;
using NorveVia.UI.Core.Visuals.Ucp.Services;
using NorveVia.UI.Core.Visuals.Ucp.Services.CaptchaChallenge;
#endif
using NorveVia.Ksde.UI.Ucp.ViewModel.TwoFactor;
using NorveVia.Ksde.UI.Ucp.Enum;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.Ksde.UI.Ucp.Service.TwoFactor.Callback;

namespace NorveVia.Ksde.UI.Ucp.Service.TwoFactor
{
    public sealed class UcpServiceFactory
    {
        private readonly IUnityContainer _unityContainer;

        public UcpServiceFactory(IUnityContainer unityContainer)
        {
            Guard.ArgumentIsNotNull(unityContainer, nameof(unityContainer));

            this._unityContainer = unityContainer;
        }

        public UcpLoginService CreateLoginService(IUcpLoginSessionCallback callback, IDeanonymizationController deanonymizationController)
        {
            
            return _unityContainer.Resolve<UcpLoginService>(new DependencyOverride(typeof(IUcpLoginSessionCallback), callback),
                new DependencyOverride(typeof(IDeanonymizationController), deanonymizationController));
        }

        public UcpRegistrationService CreateRegistrationService(IUcpRegistrationSessionCallback callback, IDeanonymizationController deanonymizationController)
        {
            return _unityContainer.Resolve<UcpRegistrationService>(
                new DependencyOverride(typeof(IUcpRegistrationSessionCallback), callback),
                new DependencyOverride(typeof(IDeanonymizationController), deanonymizationController));
        }
        public UcpRegionDefinitionService CreateRegionDefinitionService(IUcpRegionDefinitionCallback callback)
        {
            return _unityContainer.Resolve<UcpRegionDefinitionService>(
                new DependencyOverride(typeof(IUcpRegionDefinitionCallback), callback));
        }
        public UcpSingleSignOnService CreateSingleSignOnService(IDeanonymizationController deanonymizationController)
        {
            return _unityContainer.Resolve<UcpSingleSignOnService>(
                new DependencyOverride(typeof(IUcpAccountAccessor), CreateUcpAccountAccessor(() => CreateDeanonymizationService(deanonymizationController))),
                new DependencyOverride(typeof(IUcpRegistrationByTokenService), CreateUcpRegistrationByTokenService(deanonymizationController)));
        }
        public UcpRegistrationByTokenService CreateUcpRegistrationByTokenService(IDeanonymizationController deanonymizationController)
        {
            return _unityContainer.Resolve<UcpRegistrationByTokenService>(
                new DependencyOverride(typeof(DeanonymizationService), CreateDeanonymizationService(deanonymizationController)),
                new DependencyOverride(typeof(IDeanonymizationController), deanonymizationController));
        }

        public UcpRegistrationFormCompletionService CreateRegistrationFormCompletionService(ISignUpCommandController commandController, IUcpRegistrationSessionCallbackExtended sessionCallback,
           UcpRegionDefinitionService regionDefinitionService, UcpSingleSignOnService ucpSingleSignOnService)
        {   
            return _unityContainer.Resolve<UcpRegistrationFormCompletionService>(
                new DependencyOverride(typeof(ISignUpCommandController), commandController),
                new DependencyOverride(typeof(IUcpRegistrationSessionCallbackExtended), sessionCallback),
                new DependencyOverride(typeof(UcpRegionDefinitionService), regionDefinitionService),
                new DependencyOverride(typeof(UcpSingleSignOnService), ucpSingleSignOnService));
        }

        public IDictionary<UcpLoginWizardState, UcpLoginWizardViewModelBase> CreateLoginViewModels(
            ILoginCommandController commandController, IUcpLoginSessionCallbackExtended sessionCallback, IDeanonymizationController deanonymizationController,
            UcpRegionDefinitionService regionDefinitionService, UcpSingleSignOnService ucpSingleSignOnService
            )
        {
            return _unityContainer.Resolve<UcpLoginViewModelDictionary>(
                new DependencyOverride(typeof(ILoginCommandController), commandController),
                new DependencyOverride(typeof(ICaptchaController), commandController),
                new DependencyOverride(typeof(IUcpLoginSessionCallbackExtended), sessionCallback),
                new DependencyOverride(typeof(IDeanonymizationController), deanonymizationController),
                new DependencyOverride(typeof(UcpRegionDefinitionService), regionDefinitionService),
                new DependencyOverride(typeof(UcpSingleSignOnService), ucpSingleSignOnService));
        }

        public IDictionary<UcpRegistrationWizardState, UcpRegistrationWizardViewModelBase> CreateSignUpViewModels(ISignUpCommandController commandController,
             IUcpRegistrationSessionCallback sessionCallback, IDeanonymizationController deanonymizationController,
             UcpRegistrationFormCompletionService registrationFormCompletionService, UcpRegionDefinitionService regionDefinitionService, 
             UcpSingleSignOnService ucpSingleSignOnService)
        {
            return _unityContainer.Resolve<UcpRegistrationViewModelDictionary>(
                new DependencyOverride(typeof(ISignUpCommandController), commandController),
                new DependencyOverride(typeof(ICaptchaController), commandController),
                new DependencyOverride(typeof(IUcpRegistrationSessionCallback), sessionCallback),
                new DependencyOverride(typeof(IDeanonymizationController), deanonymizationController),
                new DependencyOverride(typeof(UcpRegionDefinitionService), regionDefinitionService),
                new DependencyOverride(typeof(UcpRegistrationFormCompletionService), registrationFormCompletionService),
                new DependencyOverride(typeof(UcpSingleSignOnService), ucpSingleSignOnService));
        }

        public IDictionary<UcpRegistrationFormState, UcpRegistrationWizardViewModelBase> CreateRegistrationFormViewModels(ISignUpCommandController commandController,
            UcpRegistrationFormCompletionService registrationFormService, UcpRegionDefinitionService regionDefinitionService, UcpSingleSignOnService ucpSingleSignOnService)
        {
            return _unityContainer.Resolve<UcpRegistrationFormViewModelDictionary>(
                new DependencyOverride(typeof(ISignUpCommandController), commandController),
                new DependencyOverride(typeof(ICaptchaController), commandController),
                new DependencyOverride(typeof(UcpRegionDefinitionService), regionDefinitionService),
                new DependencyOverride(typeof(UcpRegistrationFormCompletionService), registrationFormService),
                new DependencyOverride(typeof(UcpSingleSignOnService), ucpSingleSignOnService));
        }

        public DeanonymizationService CreateDeanonymizationService(IDeanonymizationController deanonymizationController)
        {
            return _unityContainer.Resolve<DeanonymizationService>(
                new DependencyOverride<IDeanonymizationController>(deanonymizationController));
        }

        public IUcpAccountAccessor CreateUcpAccountAccessor(Func<DeanonymizationService> deanonymizationService)
        {
            return _unityContainer.Resolve<UcpAccountAccessorController>(
                new DependencyOverride<DeanonymizationService>(deanonymizationService));
        }

        public ICaptchaChallengeController CreateCaptchaChallengeController(ICaptchaController captchaController, UcpCaptchaParameters captchaParameters)
        {
            return _unityContainer.Resolve<CaptchaChallengeController>(
                new DependencyOverride<ICaptchaController>(captchaController),
                new DependencyOverride<UcpCaptchaParameters>(captchaParameters));
        }

    }
}
