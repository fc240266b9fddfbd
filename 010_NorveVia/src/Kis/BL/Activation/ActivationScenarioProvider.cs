/*
 * Assembles, for each HybridLicensingScenarioType, a graph of licensing scenario steps and returns
 * its entry step inside a ScenarioInfo. The graph covers activation codes, UCP account sign-in and
 * license binding, migration, trial promos, OEM preinstalled licenses and license sharing.
 * GetScenario does the work through local functions that share one MemoizeHelper and two captured
 * variables, ucpRegistrationType and ucpLicensesOptions, which several cases set before the graph
 * is built. Steps are created first and linked afterwards by property assignment, so branches can
 * loop back to earlier steps. SetParameter, ConvertParameter and UnsetParameter adapt what one
 * step hands to the next, and captured locals carry values from an earlier step to a later one.
 */
using System;
using System.Collections.Generic;
using NorveVia.Kis.BL.Activation.Steps;
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.BL.Migration.Steps;
using NorveVia.Kis.UI.Services.Rebranding;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.SharingLicense;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using Option = NorveVia.UI.Framework.Eka.Optional.Option;
using ProductCheckInfo = NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.CheckInfo;
using LicenseFormat = NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.LicenseFormat;

namespace NorveVia.Kis.BL.Activation;

/// <summary>
/// Holds only the rebranding factory. Each GetScenario call creates its own MemoizeHelper and
/// builds its steps anew with new, so the graph is assembled again on every call.
/// </summary>
public sealed class ActivationScenarioProvider : IScenarioProvider
{
    /// <summary>
    /// Handed unchanged to the CheckNeedShowTrialPromoForFreeStep constructor in
    /// configureSelectLicenseFromUcp; it is never invoked in this class.
    /// </summary>
    private readonly Func<IRebrandingParameters> _rebrandingParameters;

    /// <summary>
    /// Rejects a null factory through Guard.EnsureArgumentIsNotNull and stores the value that call
    /// returns.
    /// </summary>
    public ActivationScenarioProvider(Func<IRebrandingParameters> rebrandingParameters)
    {
        _rebrandingParameters = Guard.EnsureArgumentIsNotNull(rebrandingParameters);
    }

    /// <summary>
    /// Picks a builder for type, runs it and pairs the resulting entry step with type. The type
    /// recorded is the requested one even when a case jumps into another case's code with goto. Any
    /// value no case lists ends in UnexpectedValueException.
    /// </summary>
    public ScenarioInfo GetScenario(HybridLicensingScenarioType type)
    {
        // Defaults read by the sign-in and license-selection lambdas below. Those lambdas capture
        // the variables themselves, not copies, so each one sees whatever value a case or builder
        // has assigned by the moment that lambda runs.
        var ucpRegistrationType = UcpRegistrationType.OpenUcpLogin;
        var ucpLicensesOptions = UcpLicensesSelectionOptions.None;
        // One helper per call. Most get... accessors route their builder through it, and several
        // hand extra arguments such as done, initialStep, preinstalled or signIn to Memoize
        // alongside the builder.
        var memoizeHelper = new MemoizeHelper();

        switch (type)
        {
            case HybridLicensingScenarioType.ProductInstallation:
                // Also reached by goto from InstallNoEula and InstallEula after they set the two
                // captured variables; ScenarioInfo still receives the original type, not
                // ProductInstallation.
                return new ScenarioInfo(type, getCheckPreinstalledOnInstall());

            case HybridLicensingScenarioType.ProductReinstallation:
                return new ScenarioInfo(type, getCheckPreinstalledOnReinstall());

            case HybridLicensingScenarioType.ForceInstall:
                // Starts directly at the shared activation-code step built by
                // buildWaitingForActivationCode.
                return new ScenarioInfo(type, (IScenarioStep)configureForActivationCode());

            // Example: InstallNoEula sets ActivateTrial and BecomeUcpUserRetailFirstRun, then runs
            // the ProductInstallation case and returns ScenarioInfo(InstallNoEula, install-time
            // preinstalled check). goto case leaves this section, so no break follows.
            case HybridLicensingScenarioType.InstallNoEula:
                ucpLicensesOptions = UcpLicensesSelectionOptions.ActivateTrial;
                ucpRegistrationType = UcpRegistrationType.BecomeUcpUserRetailFirstRun;
                goto case HybridLicensingScenarioType.ProductInstallation;
            // Same pattern as InstallNoEula, but with the silent trial-from-promo registration
            // type and the reinstall-time preinstalled check as entry.
            case HybridLicensingScenarioType.PostInstall:
                ucpLicensesOptions = UcpLicensesSelectionOptions.ActivateTrial;
                ucpRegistrationType = UcpRegistrationType.BecomeUcpUserSilentTrialFromTrialPromo;
                goto case HybridLicensingScenarioType.ProductReinstallation;
            case HybridLicensingScenarioType.RestorePage:
                // Entry is the trial account license step. Its builder passes OpenUcpLogin
                // explicitly, so its sign-in does not depend on ucpRegistrationType.
                return new ScenarioInfo(type, (IScenarioStep)getIssueTrialAccountLicense());

            // Free-license selection plus the trial-max registration type, then the install-time
            // entry.
            case HybridLicensingScenarioType.InstallEula:
                ucpLicensesOptions = UcpLicensesSelectionOptions.ActivateFree;
                ucpRegistrationType = UcpRegistrationType.BecomeUcpUserTrialMaxFirstRun;
                goto case HybridLicensingScenarioType.ProductInstallation;

            // Sets the free options, then shares the SelectOtherLicense entry. The selection args
            // built inside buildSelectOtherLicenseDecession read ucpLicensesOptions, so here they
            // carry ActivateFree while plain SelectOtherLicense carries None.
            case HybridLicensingScenarioType.ReinstallFreeAfterReset:
                ucpRegistrationType = UcpRegistrationType.BecomeUcpUserTrialMaxFirstRun;
                ucpLicensesOptions = UcpLicensesSelectionOptions.ActivateFree;
                goto case HybridLicensingScenarioType.SelectOtherLicense;
            case HybridLicensingScenarioType.SelectOtherLicense:
                return new ScenarioInfo(type, (IScenarioStep)getSelectOtherLicenseDecession());

            // buildRequestFreeUcpLicenses assigns its own values to both captured variables.
            // configureSelectLicenseFromUcp also tests for this type and leaves the agreement's
            // rejection branch unassigned for it.
            case HybridLicensingScenarioType.ActivateFreeFromAccount:
                return new ScenarioInfo(type, (IScenarioStep)getRequestFreeUcpLicenses());

            // Links the shared activation-code step and the shared registration step to each other
            // before building the entry: SignIn on the activation-code step reopens registration,
            // and EnterActivationCode on registration returns to the activation-code step.
            // Reactivation and ShareLicense repeat this wiring.
            case HybridLicensingScenarioType.OemProductHasNewVersion:
            {
                var activationStep = configureForActivationCode();
                var codesForUcp = configureForUcpRegistration();
                activationStep.SignIn = switchToSignIn();
                codesForUcp.EnterActivationCode = activationStep;
                // The restore-subscription request reaches license selection through
                // configureSelectLicenseFromUcp.
                return new ScenarioInfo(type, (IScenarioStep)getRestoreSubscription());
            }

            case HybridLicensingScenarioType.MigrationContinue:
                // No activation step is passed, so RestartCompletedStep.Activate is null in this
                // variant.
                return new ScenarioInfo(type, (IScenarioStep)getMigrationContinueDecision(null));

            case HybridLicensingScenarioType.MigrationContinueAfterInstallation:
                // These two variants differ only in what RestartCompletedStep.Activate points at:
                // the install-time or the reinstall-time preinstalled check.
                return new ScenarioInfo(type, (IScenarioStep)getMigrationContinueDecision(getCheckPreinstalledOnInstall()));

            case HybridLicensingScenarioType.MigrationContinueAfterReinstallation:
                return new ScenarioInfo(type, (IScenarioStep)getMigrationContinueDecision(getCheckPreinstalledOnReinstall()));

            case HybridLicensingScenarioType.UcpConnection:
                return new ScenarioInfo(type, (IScenarioStep)getUcpConnectionDecision());

            case HybridLicensingScenarioType.RemoveLicense:
                // When no license remains after removal, the flow goes to the install-time
                // preinstalled check.
                return new ScenarioInfo(type, (IScenarioStep)getRemoveLicenseDisconnectUcp());

            case HybridLicensingScenarioType.Migration:
                // Migration, MigrationFromSettings and MigrationFromUcp all start at
                // getStartMigration() with its default cancel on rejection.
                return new ScenarioInfo(type, (IScenarioStep)getStartMigration());

            case HybridLicensingScenarioType.MigrationFromSettings:
                return new ScenarioInfo(type, (IScenarioStep)getStartMigration());

            case HybridLicensingScenarioType.MigrationFromUcp:
                return new ScenarioInfo(type, (IScenarioStep)getStartMigration());

            case HybridLicensingScenarioType.Reactivation:
            {
                var activationStep = configureForActivationCode();
                var codesForUcp = configureForUcpRegistration();
                activationStep.SignIn = switchToSignIn();
                codesForUcp.EnterActivationCode = activationStep;
                return new ScenarioInfo(type, (IScenarioStep)getReactivationStart());
            }

            // Builds the OEM path and grafts trial-promo branches onto the shared steps before the
            // entry is built.
            case HybridLicensingScenarioType.OemActivatePreinstalled:
            {
                // Set before any builder below runs, so every sign-in lambda in this graph that
                // reads ucpRegistrationType, the trial-promo ones included, passes None.
                ucpRegistrationType = UcpRegistrationType.None;
                var activationStep = configureForActivationCode();
                var selectLicenseFromUcp = getSelectLicenseFromUcp();
                var trialPromoSelectLicenseFromUcp = getTrialPromoSelectLicenseFromUcp();
                // The shared selection step's no-license branch is replaced by the trial-promo
                // selection step's, which is the chain returned by createTrialPromo rather than
                // NoUcpLicensesStep.
                selectLicenseFromUcp.NoLicense = trialPromoSelectLicenseFromUcp.NoLicense;
                var codesForUcp = configureForUcpRegistration();
                var trialPromoWaitingForUcpRegistration = getTrialPromoWaitingForUcpRegistration();
                // Back, Done, EnterActivationCode and Skip are copied as they stand from the
                // trial-promo registration step; its Done leads to the account license request
                // built by createRequestAccountLicenses.
                codesForUcp.Back = trialPromoWaitingForUcpRegistration.Back;
                codesForUcp.Done = trialPromoWaitingForUcpRegistration.Done;
                codesForUcp.EnterActivationCode = trialPromoWaitingForUcpRegistration.EnterActivationCode;
                codesForUcp.Skip = trialPromoWaitingForUcpRegistration.Skip;
                activationStep.SignIn = switchToSignIn();
                return new ScenarioInfo(type, getOemActivatePreinstalled());
            }

            case HybridLicensingScenarioType.ReceiveCodeFromUcp:
                return new ScenarioInfo(type, (IScenarioStep)getReceiveCodeFromUcp());

            case HybridLicensingScenarioType.ThankPageActivation:
                return new ScenarioInfo(type, getActivateFromThankPage());

            case HybridLicensingScenarioType.SuccessfulActivation:
                return new ScenarioInfo(type, getHandleSuccessfulActivation());

            case HybridLicensingScenarioType.PortalBuy:
                return new ScenarioInfo(type, (IScenarioStep)getReceiveReservedPortalLicense());

            case HybridLicensingScenarioType.ShareLicense:
            {
                var activationStep = configureForActivationCode();
                var codesForUcp = configureForUcpRegistration();
                activationStep.SignIn = switchToSignIn();
                codesForUcp.EnterActivationCode = activationStep;
                return new ScenarioInfo(type, getShareLink());
            }

            default:
                // Reached for any value that no case lists.
                throw new UnexpectedValueException(nameof(type));
        }

        // Shared registration (sign-in) step; its builder wires the partner-code and
        // account-license steps that follow a successful sign-in.
        WaitingForUcpRegistrationStep configureForUcpRegistration() =>
            memoizeHelper.Memoize<WaitingForUcpRegistrationStep>(buildWaitingForUcpRegistration);

        // The out value is assigned before configureForActivationCode is called; that accessor
        // leads back here through switchToSignIn, and by then the instance already sits in the
        // caller's out location. Flow: registration Done, then partner activation code request,
        // then with SSO disabled the account license request, then the extend-button request, then
        // the shared selection step.
        void buildWaitingForUcpRegistration(out WaitingForUcpRegistrationStep waitingForUcpRegistration)
        {
            // Construction runs inside a DotStyleProvider style scope named by a color; the scope
            // is disposed when the block ends, and nested builders open their own.
            using (DotStyleProvider.WithNewStyle("deepskyblue2"))
            {
                waitingForUcpRegistration = new WaitingForUcpRegistrationStep();
                var requestUcpLicenses = new RequestUcpLicensesStep
                {
                    Done = null,
                    EnterActivationCode = configureForActivationCode(),
                };
                var requestPartnerActivationCode = new RequestPartnerActivationCode
                {
                    SsoDisabled = requestUcpLicenses,
                    ActivateSsoLicense = configureForActivationCode().Activate,
                    EnterActivationCode = configureForActivationCode(),
                };
                // Both SwitchUser branches share one adapter that reopens this registration step
                // with ucpRegistrationType converted to WaitingForUcpRegistrationArgs when the
                // lambda runs.
                requestPartnerActivationCode.SwitchUser = requestUcpLicenses.SwitchUser =
                    waitingForUcpRegistration.SetParameter(() => (WaitingForUcpRegistrationArgs)ucpRegistrationType);
                waitingForUcpRegistration.Done = requestPartnerActivationCode;
                // Account licenses are wrapped in SelectLicenseFromUcpArgs and pass through the
                // extend-button request to the shared selection step. ActivateSingleLicense is
                // always added: for InstallNoEula the options become ActivateTrial |
                // ActivateSingleLicense. EnterNewEmail reuses the sign-in branch and
                // RefreshLicenses reruns this request.
                requestUcpLicenses.Done = createExtendButtonsRequest()
                    .ConvertParameter<UcpLicensesData, SelectLicenseFromUcpArgs>(d => new SelectLicenseFromUcpArgs
                    {
                        Licenses = d,
                        Options = ucpLicensesOptions | UcpLicensesSelectionOptions.ActivateSingleLicense,
                        EnterNewEmail = requestUcpLicenses.SwitchUser,
                        RefreshLicenses = requestUcpLicenses,
                    });
            }
        }

        // Adapter over the shared registration step that supplies ucpRegistrationType as its
        // argument; most builders use it for their SwitchUser, SignIn or AgreementRejected
        // branches.
        IScenarioStep switchToSignIn() =>
            configureForUcpRegistration().SetParameter(() => (WaitingForUcpRegistrationArgs)ucpRegistrationType);

        // Shared license selection step, also used by createExtendButtonsRequest whenever no step
        // is passed.
        SelectLicenseFromUcpStep getSelectLicenseFromUcp() =>
            memoizeHelper.Memoize<SelectLicenseFromUcpStep>(buildSelectLicenseFromUcp);

        // Out value assigned first, then the no-license fallback is built: activate through the
        // shared activation-code simulation, or sign in again. The remaining branches come from
        // configureSelectLicenseFromUcp.
        void buildSelectLicenseFromUcp(out SelectLicenseFromUcpStep selectLicenseFromUcp)
        {
            using (DotStyleProvider.WithNewStyle("deepskyblue2"))
            {
                selectLicenseFromUcp = new SelectLicenseFromUcpStep();
                var noUcpLicenses = new NoUcpLicensesStep
                {
                    Activate = configureForActivationCode().Activate,
                    SignIn = switchToSignIn(),
                };
                configureSelectLicenseFromUcp(noUcpLicenses, ref selectLicenseFromUcp);
            }
        }

        // Fills the branches of a selection step. Activate goes through a simulation to the
        // migration decision. ActivateFree asks for availability, issues a free license,
        // simulates, shows the agreement, activates, cleans old storage and may show the trial
        // promo. ActivateTrial issues a trial license, then simulates. Called for the shared step
        // and for the restore-subscription step with different noUcpLicenses.
        void configureSelectLicenseFromUcp(IScenarioStep noUcpLicenses, ref SelectLicenseFromUcpStep selectLicenseFromUcp)
        {
            using (DotStyleProvider.WithNewStyle("deepskyblue2"))
            {
                // One sign-in adapter shared by every SwitchUser branch built here.
                var switchUser = switchToSignIn();
                // Values carried along the free-license path: availability is stored when
                // RequestDaldarioAvailabilityStep finishes, the license when activation finishes.
                // Later lambdas read them through Guard.EnsureIsNotNull, so they rely on those
                // steps having run first.
                DaldarioAvailabilityResult? currentDaldarioAvailability = null;
                IResolvedLicenseReference? installedFreeLicense = null;
                var freeLicenseSimulation = new SimulationStep { SwitchUser = switchUser };
                var issueFreeAccountLicense = new IssueFreeAccountLicenseStep
                {
                    Activate = freeLicenseSimulation,
                    SwitchUser = switchUser,
                    NoLicense = noUcpLicenses,
                };
                // Done stores the availability result and passes it on unchanged, since an
                // assignment expression yields the assigned value.
                var requestDaldarioAvailability = new RequestDaldarioAvailabilityStep
                {
                    Done = issueFreeAccountLicense.ConvertParameter<DaldarioAvailabilityResult, DaldarioAvailabilityResult>(
                        x => currentDaldarioAvailability = x),
                    SwitchUser = switchUser,
                };
                var issueTrialAccountLicense = new IssueTrialAccountLicenseStep { SwitchUser = switchUser };
                var simulation = new SimulationStep();
                var activation = new ActivationStep { SwitchUser = switchUser };
                var activationSuccess = new ActivationSuccessStep();

                // Activate reaches the migration decision through a simulation configured further
                // down.
                selectLicenseFromUcp.Activate = simulation;
                // Gives this selection step its own activation-code entry with a back-to-selection
                // button.
                configureEnterActivationCode(ref selectLicenseFromUcp);
                selectLicenseFromUcp.ActivateFree = requestDaldarioAvailability;
                selectLicenseFromUcp.ActivateTrial = issueTrialAccountLicense;
                selectLicenseFromUcp.NoLicense = noUcpLicenses;

                // Chained assignment: both license-issue steps fall back to the shared
                // activation-code step.
                issueTrialAccountLicense.EnterActivationCode = issueFreeAccountLicense.EnterActivationCode = configureForActivationCode();
                // Both simulations in the free path return to the shared activation-code step when
                // they switch to waiting for activation.
                freeLicenseSimulation.SwitchToWaitingActivation = activation.SwitchToWaitingActivation = configureForActivationCode();

                var brinenoAgreementForLicenseReference = new BrinenoAgreementForLicenseReferenceStep { Continue = activation };
                // For ActivateFreeFromAccount the rejection branch keeps whatever the initializer
                // gave it; every other type sends rejection to sign-in.
                if (type != HybridLicensingScenarioType.ActivateFreeFromAccount)
                {
                    brinenoAgreementForLicenseReference.AgreementRejected = switchUser;
                }

                // A free license simulated successfully must pass the agreement before activation.
                freeLicenseSimulation.Activate = brinenoAgreementForLicenseReference;

                // Success step fed with the free license stored by the conversion below.
                var activateFree = activationSuccess.SetParameter(() => Guard.EnsureIsNotNull(installedFreeLicense));
                // Decides whether the trial promo is shown after a free activation. The promo
                // chain reads the stored availability through a lambda when it runs, and both
                // outcomes can end at activateFree.
                var checkNeedShowTrialPromo = new CheckNeedShowTrialPromoForFreeStep(_rebrandingParameters)
                {
                    ActivateFree = activateFree,
                    ShowTrialPromo = getTrialOptOutPromo(() => Guard.EnsureIsNotNull(currentDaldarioAvailability), activateFree),
                };
                // Stores the activated license and pairs it with the stored availability: license
                // L with availability A becomes (L, A) for the promo check.
                var checkNeedShowTrialPromoForLicense = checkNeedShowTrialPromo
                    .ConvertParameter<IResolvedLicenseReference, (IResolvedLicenseReference, DaldarioAvailabilityResult)>(x =>
                    {
                        installedFreeLicense = x;
                        return (x, Guard.EnsureIsNotNull(currentDaldarioAvailability));
                    });

                // After activation, old product storage is cleaned and then the promo check runs.
                activation.Done = getCleanupOldProductStorage(checkNeedShowTrialPromoForLicense);
                issueTrialAccountLicense.Activate = simulation;
                // A chosen license goes through the migration decision; this simulation waits on
                // the shared activation-code step and signs in through its own adapter.
                simulation.Activate = getMigrationDecision();
                simulation.SwitchToWaitingActivation = configureForActivationCode();
                simulation.SwitchUser = switchToSignIn();
                // Each simulation gets its own no-slots chain whose Simulate branch points back at
                // that same simulation, so a retry reruns it.
                simulation.NoSlots = createNoSlotsLicense(simulation);
                freeLicenseSimulation.NoSlots = createNoSlotsLicense(freeLicenseSimulation);

                // Checks that the branches filled in after construction are set before the builder
                // returns.
                Guard.IsNotNull(checkNeedShowTrialPromo.ActivateFree);
                Guard.IsNotNull(checkNeedShowTrialPromo.ShowTrialPromo);
                Guard.IsNotNull(issueFreeAccountLicense.NoLicense);
            }
        }

        // Creates a separate activation-code step, not the shared one. Its simulation leads to the
        // UCP connection choice, and it is entered with args that forbid switching user and show a
        // back button to license selection; the step it is entered with becomes Back.
        void configureEnterActivationCode(ref SelectLicenseFromUcpStep selectLicenseFromUcp)
        {
            var waitingForActivationCode = new WaitingForActivationCodeStep();
            var simulation = new SimulationStep();
            waitingForActivationCode.Activate = simulation;
            simulation.Activate = getSelectUcpConnectionForActivationCode();
            simulation.SwitchToWaitingActivation = configureForActivationCode();
            simulation.SwitchUser = switchToSignIn();
            simulation.NoSlots = createNoSlotsLicense(simulation);
            selectLicenseFromUcp.EnterActivationCode = waitingForActivationCode
                .ConvertParameter<IScenarioStep, WaitingActivationCodeArgs>(back => new WaitingActivationCodeArgs
                {
                    Back = back,
                    CanSwitchUser = false,
                    BackActionType = BackActionType.BackToLicenseSelection,
                });
        }

        // Builds the trial opt-out promo shown after a free activation and returns its IPM head.
        // Flow: IPM params update, offer settings (stored), opt-out content, then the promo with
        // trial tiers taken from daldarioAvailabilityProvider. From the promo, Activate leads
        // through a simulation to the migration decision, WaitTrialOptOut waits for a license in
        // the account, and ActivateFree goes to activateFree.
        IScenarioStep getTrialOptOutPromo(Func<DaldarioAvailabilityResult> daldarioAvailabilityProvider, IScenarioStep activateFree)
        {
            var selectLicenseFromUcp = new SelectLicenseFromUcpStep();
            var noUcpLicenses = new NoUcpLicensesStep();
            var licenseSimulation = new SimulationStep();
            var trialSimulation = new SimulationStep();
            var showActivationTrialPromo = new ShowActivationTrialPromoStep(true) { ActivateFree = activateFree };
            // Account license request used both to refresh the promo's selection step and to check
            // the account while waiting.
            var requestUcpLicenses = new RequestUcpLicensesStep
            {
                Done = null,
                EnterActivationCode = configureForActivationCode(),
            };
            var checkTrialOptOutLicenseInAccount = new CheckTrialOptOutLicenseInAccountStep
            {
                OnlyFreeLicense = null,
                SelectLicense = null,
                NoLicenses = null,
            };

            // Chained: both simulations return to the shared activation-code step.
            trialSimulation.SwitchToWaitingActivation = licenseSimulation.SwitchToWaitingActivation = configureForActivationCode();
            // The promo's own selection step gets a separate activation-code entry with a
            // back-to-selection button.
            configureEnterActivationCode(ref selectLicenseFromUcp);
            trialSimulation.NoSlots = createNoSlotsLicense(trialSimulation);
            licenseSimulation.NoSlots = createNoSlotsLicense(licenseSimulation);
            selectLicenseFromUcp.NoLicense = noUcpLicenses;
            selectLicenseFromUcp.Activate = licenseSimulation;
            selectLicenseFromUcp.RefreshLicenses = requestUcpLicenses;
            noUcpLicenses.Activate = configureForActivationCode().Activate;
            // One sign-in adapter is assigned to six branches at once, including the check step's
            // NoLicenses outcome.
            noUcpLicenses.SignIn =
                showActivationTrialPromo.SwitchUser =
                    checkTrialOptOutLicenseInAccount.NoLicenses =
                        requestUcpLicenses.SwitchUser =
                            trialSimulation.SwitchUser =
                                licenseSimulation.SwitchUser = switchToSignIn();

            // Written by the settings step and read when the content step builds the promo args;
            // the chain runs settings before content.
            var frwTrialOfferSettings = Option<FrwTrialOfferSettings>.None;
            // Trial tiers are read from the provider when content arrives, not when the graph is
            // built.
            var requestTrialOptOutContent = new IpmRequestTrialOptOutContentStep
            {
                Done = showActivationTrialPromo.ConvertParameter<IList<TryTierButton>, ShowActivationTrialPromoArgs>(content =>
                    new ShowActivationTrialPromoArgs
                    {
                        TrialTiersAvailable = daldarioAvailabilityProvider().GetTrialTiers(),
                        TryTierButtons = content,
                        FrwTrialOfferSettings = frwTrialOfferSettings,
                    }),
            };
            var requestFrwTrialOfferSettings = new IpmRequestFrwTrialOfferSettingsStep
            {
                Done = requestTrialOptOutContent.UnsetParameter<Option<FrwTrialOfferSettings>>(settings =>
                {
                    frwTrialOfferSettings = settings;
                }),
            };
            var waitTrialOptOutLicenseInAccount = new WaitTrialOptOutLicenseInAccountStep
            {
                UseFree = activateFree,
                CheckLicensesInAccount = requestUcpLicenses,
            };
            // Waiting for an opt-out license starts in the TrialOptOutWaitingForLicense state.
            showActivationTrialPromo.WaitTrialOptOut =
                waitTrialOptOutLicenseInAccount.SetParameter(() => HybridLicensingState.TrialOptOutWaitingForLicense);
            showActivationTrialPromo.Activate = trialSimulation;
            // After account licenses are refreshed the check step decides: only a free license
            // goes to waiting in the TrialOptOutOnlyFreeLicense state, other licenses go to
            // selection, none goes to sign-in.
            requestUcpLicenses.Done = checkTrialOptOutLicenseInAccount;
            checkTrialOptOutLicenseInAccount.OnlyFreeLicense =
                waitTrialOptOutLicenseInAccount.SetParameter(() => HybridLicensingState.TrialOptOutOnlyFreeLicense);
            // Uses this method's selection step, not the shared one, with ActivateTrialOptOut
            // only; EnterNewEmail and RefreshLicenses are null in these args.
            checkTrialOptOutLicenseInAccount.SelectLicense = createExtendButtonsRequest(selectLicenseFromUcp)
                .ConvertParameter<UcpLicensesData, SelectLicenseFromUcpArgs>(d => new SelectLicenseFromUcpArgs
                {
                    Licenses = d,
                    Options = UcpLicensesSelectionOptions.ActivateTrialOptOut,
                    EnterNewEmail = null,
                    RefreshLicenses = null,
                });
            // A license chosen from the account goes to this decision: ActivateFree drops the
            // license and goes to activateFree; Continue is the migration decision, which the
            // chained assignment also makes the trial simulation's Activate.
            var migrationTrialOptOutDecision = new MigrationTrialOptOutDecisionStep
            {
                ActivateFree = activateFree.UnsetParameter<IResolvedLicenseReference>(lic => { }),
                Continue = trialSimulation.Activate = getMigrationDecision(),
            };
            licenseSimulation.Activate = migrationTrialOptOutDecision;
            var ipmParamsUpdate = new IpmParamsUpdateStep { Done = requestFrwTrialOfferSettings };

            // Checks that the three late-set outcomes of the account check are present.
            Guard.IsNotNull(checkTrialOptOutLicenseInAccount.SelectLicense);
            Guard.IsNotNull(checkTrialOptOutLicenseInAccount.OnlyFreeLicense);
            Guard.IsNotNull(checkTrialOptOutLicenseInAccount.NoLicenses);

            // The IPM update is the head; configureSelectLicenseFromUcp uses it as ShowTrialPromo.
            return ipmParamsUpdate;
        }

        // Shared activation-code entry; most builders point their EnterActivationCode and
        // SwitchToWaitingActivation branches here.
        WaitingForActivationCodeStep configureForActivationCode() =>
            memoizeHelper.Memoize<WaitingForActivationCodeStep>(buildWaitingForActivationCode);

        // Activation code, then simulation, then the UCP connection choice. switchToSignIn
        // recurses into the registration builder, which asks for this step again; the out value is
        // already assigned by then.
        void buildWaitingForActivationCode(out WaitingForActivationCodeStep waitingForActivationCode)
        {
            using (DotStyleProvider.WithNewStyle("khaki1"))
            {
                waitingForActivationCode = new WaitingForActivationCodeStep();
                var simulation = new SimulationStep();
                waitingForActivationCode.Activate = simulation;
                simulation.Activate = getSelectUcpConnectionForActivationCode();
                // The simulation's SwitchToWaitingActivation returns to this very step, a loop
                // made possible by linking after construction.
                simulation.SwitchToWaitingActivation = waitingForActivationCode;
                simulation.SwitchUser = switchToSignIn();
                simulation.NoSlots = createNoSlotsLicense(simulation);
            }
        }

        // Trial account license: issue, simulate, then the migration decision.
        IssueTrialAccountLicenseStep getIssueTrialAccountLicense() =>
            memoizeHelper.Memoize<IssueTrialAccountLicenseStep>(buildIssueTrialAccountLicense);

        void buildIssueTrialAccountLicense(out IssueTrialAccountLicenseStep issueTrialAccountLicense)
        {
            using (DotStyleProvider.WithNewStyle("lemonchiffon"))
            {
                issueTrialAccountLicense = new IssueTrialAccountLicenseStep();
                var simulation = new SimulationStep { Activate = getMigrationDecision() };
                // Sign-in here uses OpenUcpLogin directly instead of the captured
                // ucpRegistrationType.
                issueTrialAccountLicense.SwitchUser = simulation.SwitchUser = configureForUcpRegistration()
                    .SetParameter(() => (WaitingForUcpRegistrationArgs)UcpRegistrationType.OpenUcpLogin);
                issueTrialAccountLicense.EnterActivationCode = simulation.SwitchToWaitingActivation = configureForActivationCode();
                issueTrialAccountLicense.Activate = simulation;
                simulation.NoSlots = createNoSlotsLicense(simulation);
            }
        }

        // Entry for ActivateFreeFromAccount.
        RequestUcpLicensesStep getRequestFreeUcpLicenses() =>
            memoizeHelper.Memoize<RequestUcpLicensesStep>(buildRequestFreeUcpLicenses);

        void buildRequestFreeUcpLicenses(out RequestUcpLicensesStep reqUcpLicenses)
        {
            using (DotStyleProvider.WithNewStyle("lemonchiffon"))
            {
                // These writes change the captured variables for every lambda in this GetScenario
                // call that reads them, so sign-in uses the trial-max registration type and
                // selection uses ActivateFreeFromKFA.
                ucpLicensesOptions = UcpLicensesSelectionOptions.ActivateFreeFromKFA;
                ucpRegistrationType = UcpRegistrationType.BecomeUcpUserTrialMaxFirstRun;
                var requestUcpLicenses = new RequestUcpLicensesStep
                {
                    Done = null,
                    EnterActivationCode = configureForActivationCode(),
                };
                // Options here are ucpLicensesOptions alone, without ActivateSingleLicense. The
                // lambda uses the local requestUcpLicenses because a lambda cannot use an out
                // parameter.
                requestUcpLicenses.Done = createExtendButtonsRequest()
                    .ConvertParameter<UcpLicensesData, SelectLicenseFromUcpArgs>(d => new SelectLicenseFromUcpArgs
                    {
                        Licenses = d,
                        Options = ucpLicensesOptions,
                        EnterNewEmail = switchToSignIn(),
                        RefreshLicenses = requestUcpLicenses,
                    });
                requestUcpLicenses.SwitchUser = switchToSignIn();
                // Out value assigned last; nothing in this builder calls back into this accessor.
                reqUcpLicenses = requestUcpLicenses;
            }
        }

        // Choice made after an activation code simulates: connect an account-based license, bind
        // it, connect a non-account-based one, or continue when already connected.
        SelectUcpConnectionForActivationCodeStep getSelectUcpConnectionForActivationCode() =>
            memoizeHelper.Memoize<SelectUcpConnectionForActivationCodeStep>(buildSelectUcpConnectionForActivationCode);

        // Out value assigned first because getMigrationDecision reaches
        // configureForActivationCode, whose simulation asks for this step again.
        void buildSelectUcpConnectionForActivationCode(out SelectUcpConnectionForActivationCodeStep selectUcpConnectionForActivationCode)
        {
            using (DotStyleProvider.WithNewStyle("lightpink"))
            {
                selectUcpConnectionForActivationCode = new SelectUcpConnectionForActivationCodeStep
                {
                    ConnectToUcpAccountBased = null,
                    BindLicenseToUcpAccount = null,
                    ConnectToUcpNonAccountBased = null,
                    AlreadyConnectedNonAccountBased = null,
                };
                var activationSucceed = new ActivationSuccessStep();
                // Already connected: migration decision with the default success ending.
                var alreadyConnectedNonAccountBased = getMigrationDecision();
                // Not connected and non-account-based: migration decision whose done step offers
                // UCP settings and registration before the success step.
                var connectToUcpNonAccountBased = getMigrationDecision(RequestUcpSettingsAndIpm(activationSucceed));
                // The success step's optional-subscription request loops back into the success
                // step itself through AddContentToUcpDone.
                activationSucceed.RequestOptionalSubscriptionIpm = AddContentToUcpDone(activationSucceed);
                // Only the masked-email lookup and binding signature are used; registration
                // defaults to the prepaid first-run type and offers a way back to code entry.
                var (waitingForMaskedEmail, bindingSignature, _) = createConnectByActivationCode(
                    alreadyConnectedNonAccountBased,
                    UcpRegistrationType.BecomeUcpUserPrePaidFirstRun,
                    true);
                selectUcpConnectionForActivationCode.ConnectToUcpAccountBased = waitingForMaskedEmail;
                selectUcpConnectionForActivationCode.BindLicenseToUcpAccount = bindingSignature;
                selectUcpConnectionForActivationCode.ConnectToUcpNonAccountBased = connectToUcpNonAccountBased;
                selectUcpConnectionForActivationCode.AlreadyConnectedNonAccountBased = alreadyConnectedNonAccountBased;
            }
        }

        (WaitingForMaskedEmailStep, BindingSignatureStep, ConfirmLicenseBindingToAccountStep) createConnectByActivationCode(
            IScenarioStep<IResolvedLicenseReference> activate,
            UcpRegistrationType defaultUcpRegistrationType,
            bool canGoBackFromUcpRegistration,
            UserAccountConfirmationReason confirmationReasonNotConnected = UserAccountConfirmationReason.ConnectByActivationCodeNotConnected,
            UserAccountConfirmationReason confirmationReasonConnected = UserAccountConfirmationReason.ConnectByActivationCodeConnected,
            bool canCancelConnection = false)
        {
            // Builds the connect-and-bind subgraph and returns the masked-email lookup, the
            // binding signature and the binding confirmation. Masked email found goes to
            // connection confirmation; not found goes to a no-owner choice; done goes to sign-in
            // for the license. Registration leads to binding the license to the account, then the
            // binding signature, and finally activate. Late-set branches are checked with
            // Guard.IsNotNull before returning.
            using (DotStyleProvider.WithNewStyle("palegreen1"))
            {
                var waitingForUcpRegistration = new WaitingForUcpRegistrationStep();
                var waitingForMaskedEmail = new WaitingForMaskedEmailStep
                {
                    Done = null,
                    NotFound = null,
                    DoneWithMaskedEmail = null,
                    EnterActivationCode = configureForActivationCode(),
                };
                var connectByActivationCode = new ConnectByActivationCodeStep
                {
                    BindingSignature = null,
                    EnterActivationCode = configureForActivationCode(),
                };
                var requestUcpLicenses = new RequestUcpLicensesStep
                {
                    Done = null,
                    EnterActivationCode = configureForActivationCode(),
                };
                // Binding signature: success goes to activate; a license owned by another user
                // goes to connection confirmation with the connected reason.
                var bindingSignature = new BindingSignatureStep
                {
                    Activate = activate,
                    OwnedByOtherUser = connectByActivationCode
                        .ConvertParameter<(IResolvedLicenseReference license, string maskedEmail), ConnectByActivationCodeStepArgs>(args =>
                            new ConnectByActivationCodeStepArgs
                            {
                                LicenseReference = args.license,
                                MaskedEmail = args.maskedEmail,
                                Reason = confirmationReasonConnected,
                            }),
                    NotFound = null,
                    SwitchUser = null,
                    EnterActivationCode = configureForActivationCode(),
                };

                // License seen by the sign-in adapter; registration Done hands it on to the bind
                // step.
                IResolvedLicenseReference? currentLicenseReference = null;
                var switchUserForLicense = waitingForUcpRegistration
                    .ConvertParameter<IResolvedLicenseReference, WaitingForUcpRegistrationArgs>(licenseReference =>
                    {
                        currentLicenseReference = licenseReference;
                        // Example: a license whose activation string source is Retail gets
                        // BecomeUcpUserRetailFirstRun; any other source, or no source returned,
                        // gets defaultUcpRegistrationType. The agreement is always
                        // FullWithLicenseBinding, and canCancelConnection sets CanCancel.
                        var registrationType =
                            licenseReference.GetActivationStringSource(out var source) && source == ActivationStringSource.Retail
                                ? UcpRegistrationType.BecomeUcpUserRetailFirstRun
                                : defaultUcpRegistrationType;
                        return new WaitingForUcpRegistrationArgs(registrationType)
                        {
                            BrinenoAgreementType = BrinenoAgreementType.FullWithLicenseBinding,
                            CanCancel = canCancelConnection,
                        };
                    });

                var bindLicenseToUcpAccount = new BindLicenseToUcpAccountStep
                {
                    Done = bindingSignature,
                    DoneWithSignature = activate,
                    SwitchUser = switchUserForLicense,
                    DoneWithMaskedEmail = null,
                    EnterActivationCode = configureForActivationCode(),
                };
                waitingForUcpRegistration.Done =
                    bindLicenseToUcpAccount.SetParameter(() => Guard.EnsureIsNotNull(currentLicenseReference));
                // Only when allowed does the registration step get a path back to activation-code
                // entry.
                if (canGoBackFromUcpRegistration)
                {
                    waitingForUcpRegistration.EnterActivationCode = configureForActivationCode();
                }

                // Confirm binds, switch user opens sign-in for the license, skip goes to activate
                // without binding.
                var confirmLicenseBindingToAccount = new ConfirmLicenseBindingToAccountStep
                {
                    Confirm = bindLicenseToUcpAccount,
                    SwitchUser = switchUserForLicense,
                    Skip = activate,
                };
                // A masked email after binding leads to connection confirmation with the connected
                // reason; a masked email from the lookup uses the not-connected reason.
                bindLicenseToUcpAccount.DoneWithMaskedEmail = connectByActivationCode
                    .ConvertParameter<(IResolvedLicenseReference license, string maskedEmail), ConnectByActivationCodeStepArgs>(args =>
                        new ConnectByActivationCodeStepArgs
                        {
                            LicenseReference = args.license,
                            MaskedEmail = args.maskedEmail,
                            Reason = confirmationReasonConnected,
                        });
                waitingForMaskedEmail.Done = switchUserForLicense;
                // Not found: retry the lookup, or proceed to sign-in for the license.
                waitingForMaskedEmail.NotFound = createNoOwnerDecision(waitingForMaskedEmail, switchUserForLicense);
                waitingForMaskedEmail.DoneWithMaskedEmail = connectByActivationCode
                    .ConvertParameter<(IResolvedLicenseReference license, string maskedEmail), ConnectByActivationCodeStepArgs>(args =>
                        new ConnectByActivationCodeStepArgs
                        {
                            LicenseReference = args.license,
                            MaskedEmail = args.maskedEmail,
                            Reason = confirmationReasonNotConnected,
                        });
                connectByActivationCode.SwitchUser = switchToSignIn();
                connectByActivationCode.BindingSignature = bindingSignature;
                connectByActivationCode.EnterActivationCode = configureForActivationCode();
                // Choosing another license drops the (license, masked email) pair and requests
                // account licenses again, whose result passes through extend buttons to the shared
                // selection step.
                connectByActivationCode.ChooseOtherLicense =
                    requestUcpLicenses.UnsetParameter<(IResolvedLicenseReference, string)>(_ => { });
                requestUcpLicenses.SwitchUser = switchToSignIn();
                requestUcpLicenses.Done = createExtendButtonsRequest()
                    .ConvertParameter<UcpLicensesData, SelectLicenseFromUcpArgs>(d => new SelectLicenseFromUcpArgs
                    {
                        Licenses = d,
                        Options = ucpLicensesOptions,
                        EnterNewEmail = requestUcpLicenses.SwitchUser,
                        RefreshLicenses = requestUcpLicenses,
                    });
                // Not found at the signature stage: retry the signature, or proceed to
                // confirmation.
                bindingSignature.NotFound = createNoOwnerDecision(bindingSignature, confirmLicenseBindingToAccount);
                bindingSignature.SwitchUser = switchUserForLicense;

                Guard.IsNotNull(waitingForMaskedEmail.Done);
                Guard.IsNotNull(waitingForMaskedEmail.NotFound);
                Guard.IsNotNull(waitingForMaskedEmail.DoneWithMaskedEmail);
                Guard.IsNotNull(bindingSignature.NotFound);
                Guard.IsNotNull(bindingSignature.SwitchUser);
                Guard.IsNotNull(connectByActivationCode.BindingSignature);

                return (waitingForMaskedEmail, bindingSignature, confirmLicenseBindingToAccount);
            }
        }

        // No-owner choice: Retry returns to the step that reported the missing owner, Continue
        // goes on, and EnterActivationCode falls back to the shared activation-code step.
        NoOwnerDecisionStep createNoOwnerDecision(
            IScenarioStep<IResolvedLicenseReference> retry,
            IScenarioStep<IResolvedLicenseReference> proceed) =>
            new NoOwnerDecisionStep
            {
                Continue = proceed,
                Retry = retry,
                EnterActivationCode = configureForActivationCode(),
            };

        // Migration decision for a given done step, which Memoize receives alongside the builder;
        // with done null, configureMigrationDecision supplies a success step.
        MigrationDecisionStep getMigrationDecision(IScenarioStep<IResolvedLicenseReference>? done = null)
        {
            return memoizeHelper.Memoize<MigrationDecisionStep>(done, (out MigrationDecisionStep migrationDecision) =>
            {
                using (DotStyleProvider.WithNewStyle("wheat"))
                {
                    migrationDecision = new MigrationDecisionStep { Activate = null, Migrate = null, Reject = null };
                    configureMigrationDecision<ActivationStep, MigrationDecisionStep>(ref migrationDecision, done);
                }
            });
        }

        // Same shape as the migration decision, plus an explicit step for rejecting migration that
        // getStartMigration receives.
        ConfirmUcpLicenseActivationStep getConfirmUcpLicenseActivation(
            IScenarioStep<IResolvedLicenseReference> rejectMigration,
            IScenarioStep<IResolvedLicenseReference>? done = null)
        {
            return memoizeHelper.Memoize<ConfirmUcpLicenseActivationStep>(done, (out ConfirmUcpLicenseActivationStep migrationDecision) =>
            {
                migrationDecision = new ConfirmUcpLicenseActivationStep { Activate = null, Migrate = null, Reject = null };
                configureMigrationDecision<ActivationStep, ConfirmUcpLicenseActivationStep>(ref migrationDecision, done, rejectMigration);
            });
        }

        // Fills a decision step: Activate goes to the agreement, then a new TActivationStep, then
        // old storage cleanup, then done; Migrate starts migration with rejectMigrationStep;
        // Reject returns to the shared activation-code step; agreement rejection opens sign-in.
        void configureMigrationDecision<TActivationStep, TDecisionStep>(
            ref TDecisionStep migrationDecision,
            IScenarioStep<IResolvedLicenseReference>? done,
            IScenarioStep<IResolvedLicenseReference>? rejectMigrationStep = null)
            where TActivationStep : BaseActivationStep, new()
            where TDecisionStep : MigrationDecisionStepBase
        {
            var activation = new TActivationStep();
            var brinenoAgreementForLicenseReference = new BrinenoAgreementForLicenseReferenceStep
            {
                Continue = (IScenarioStep<IResolvedLicenseReference>)activation,
                AgreementRejected = null,
            };
            migrationDecision.Activate = brinenoAgreementForLicenseReference;
            // Without done, a success step is made whose optional-subscription IPM loops back to
            // it.
            if (done == null)
            {
                var activationSucceed = new ActivationSuccessStep();
                activationSucceed.RequestOptionalSubscriptionIpm = AddContentToUcpDone(activationSucceed);
                done = activationSucceed;
            }

            // done is non-null on both paths by this point.
            activation.Done = getCleanupOldProductStorage(Guard.EnsureIsNotNull(done));
            activation.SwitchToWaitingActivation = configureForActivationCode();
            activation.SwitchUser = switchToSignIn();
            // With rejectMigrationStep null, getStartMigration uses its cancel default.
            migrationDecision.Migrate = getStartMigration(rejectMigrationStep);
            migrationDecision.Reject = configureForActivationCode();
            // Set after construction; the initializer leaves it null.
            brinenoAgreementForLicenseReference.AgreementRejected = switchToSignIn();

            Guard.IsNotNull(migrationDecision.Activate);
            Guard.IsNotNull(migrationDecision.Migrate);
            Guard.IsNotNull(migrationDecision.Reject);
        }

        // Entry for SelectOtherLicense and ReinstallFreeAfterReset.
        SelectOtherLicenseDecessionStep getSelectOtherLicenseDecession() =>
            memoizeHelper.Memoize<SelectOtherLicenseDecessionStep>(buildSelectOtherLicenseDecession);

        // Done takes account licenses to the shared selection step; EnterActivationCode and
        // SwitchUser go to code entry and sign-in.
        void buildSelectOtherLicenseDecession(out SelectOtherLicenseDecessionStep licenseRemoveDecession)
        {
            using (DotStyleProvider.WithNewStyle("tomato"))
            {
                licenseRemoveDecession = new SelectOtherLicenseDecessionStep { Done = null, EnterActivationCode = null };
                var waitingForUcpRegistration = configureForUcpRegistration();
                var waitingForActivationCode = configureForActivationCode();
                var selectLicenseFromUcp = getSelectLicenseFromUcp();
                // Copied into a local because a lambda cannot use an out parameter;
                // RefreshLicenses points back at this decision step.
                var refreshLicenses = licenseRemoveDecession;
                licenseRemoveDecession.Done = selectLicenseFromUcp
                    .ConvertParameter<UcpLicensesData, SelectLicenseFromUcpArgs>(d => new SelectLicenseFromUcpArgs
                    {
                        Licenses = d,
                        Options = ucpLicensesOptions,
                        EnterNewEmail = switchToSignIn(),
                        RefreshLicenses = refreshLicenses,
                    });
                // Also points the shared registration step's EnterActivationCode at the shared
                // activation-code step.
                licenseRemoveDecession.EnterActivationCode = waitingForUcpRegistration.EnterActivationCode = waitingForActivationCode;
                // Likewise sets the shared activation-code step's SignIn to sign-in.
                licenseRemoveDecession.SwitchUser = waitingForActivationCode.SignIn = switchToSignIn();
            }
        }

        // Searches for a preinstalled activation code: found goes to the preinstalled scenario;
        // not found goes to active-license handling, which continues into the same scenario,
        // migrates or enters a code. initialStep is where the scenario ends up once registration
        // proves unavailable and nothing else is found.
        IScenarioStep createCheckPreinstalledCode(IScenarioStep initialStep)
        {
            using (DotStyleProvider.WithNewStyle("darkslategray1"))
            {
                var handleActiveLicense = new HandleActiveLicenseStep
                {
                    Done = getPreinstalledLicenseScenario(initialStep),
                    DoneWithMigration = null,
                    EnterActivationCodeStep = null,
                };
                // Wraps a plain license reference with Option.FromReference so it fits the
                // scenario step, which takes Option<ILicenseReference>.
                var doneWithLicense = handleActiveLicense.Done
                    .ConvertParameter<ILicenseReference, Option<ILicenseReference>>(Option.FromReference<ILicenseReference>);
                // Rejecting migration returns to the preinstalled scenario with the license
                // wrapped as above.
                handleActiveLicense.DoneWithMigration = getStartMigration(doneWithLicense);
                handleActiveLicense.EnterActivationCodeStep = configureForActivationCode();
                // Both Done branches request the scenario for the same initialStep.
                var preinstalledActivationCodeSearch = new PreinstalledActivationCodeSearchStep
                {
                    NotFound = handleActiveLicense,
                    Done = getPreinstalledLicenseScenario(initialStep),
                };
                return preinstalledActivationCodeSearch;
            }
        }

        // Scenario for a preinstalled license, built once per initialStep handed to Memoize. The
        // returned step stores the incoming license and opens the OEM welcome; its agreements lead
        // to registration with preinstalled credentials, which falls back to other-product
        // credentials and then to initialStep.
        IScenarioStep<Option<ILicenseReference>> getPreinstalledLicenseScenario(IScenarioStep initialStep)
        {
            return memoizeHelper.Memoize<IScenarioStep<Option<ILicenseReference>>>(
                initialStep,
                (out IScenarioStep<Option<ILicenseReference>> result) =>
                {
                    using (DotStyleProvider.WithNewStyle("coral"))
                    {
                        var preinstalledCredentialsRegistration = new UcpPreinstalledCredentialsRegistrationStep();
                        var otherProductCredentialsRegistration = new UcpRegistrationWithOtherProductCredentialsStep();
                        var switchUserCredentialsRegistration = new UcpRegistrationWithOtherProductCredentialsStep();
                        var activationSucceed = new ActivationSuccessStep();
                        var waitingForUcpRegistration = new WaitingForUcpRegistrationStep();
                        var brinenoAgreementForLicenseReference = new BrinenoAgreementForLicenseReferenceStep
                        {
                            Continue = activationSucceed,
                            AgreementRejected = switchToSignIn(),
                        };
                        // Registration worked: the decision's final fallback is the Done branch of
                        // the shared registration step.
                        var registrationComplete = createPreinstalledDecision(
                            Guard.EnsureIsNotNull(configureForUcpRegistration().Done));
                        // Registration unavailable: the final fallback is initialStep.
                        var registrationUnavailable = createPreinstalledDecision(initialStep);
                        var currentPreinstalledLicense = Option<ILicenseReference>.None;
                        // Sign-in adapter that stores the license it receives for registration
                        // Done and Skip.
                        var switchUser = waitingForUcpRegistration
                            .ConvertParameter<Option<ILicenseReference>, WaitingForUcpRegistrationArgs>(licenseReference =>
                            {
                                currentPreinstalledLicense = licenseReference;
                                // Compares the requested type only: ProductInstallation gives
                                // BecomeUcpUserPrePaidFirstRun; every other type, including
                                // InstallNoEula and InstallEula that jump to the same case, gives
                                // BecomeUcpUserNonUcpUserSilent.
                                var registrationType = type == HybridLicensingScenarioType.ProductInstallation
                                    ? UcpRegistrationType.BecomeUcpUserPrePaidFirstRun
                                    : UcpRegistrationType.BecomeUcpUserNonUcpUserSilent;
                                return new WaitingForUcpRegistrationArgs(registrationType);
                            });
                        // Stored by the returned step and read when the welcome hands over to
                        // preinstalled-credentials registration.
                        var oemTempLicenseReference = Option<ILicenseReference>.None;
                        var oemWelcome = getOemWelcome(
                            preinstalledCredentialsRegistration.SetParameter(() => oemTempLicenseReference));

                        // Preinstalled credentials: complete goes to registrationComplete;
                        // unavailable goes to other-product credentials; switch user goes to a
                        // second other-product step whose unavailable and switch-user branches
                        // both open sign-in.
                        preinstalledCredentialsRegistration.RegistrationComplete = registrationComplete;
                        preinstalledCredentialsRegistration.RegistrationUnavailable = otherProductCredentialsRegistration;
                        preinstalledCredentialsRegistration.SwitchUser = switchUserCredentialsRegistration;
                        switchUserCredentialsRegistration.RegistrationComplete = registrationComplete;
                        switchUserCredentialsRegistration.RegistrationUnavailable = switchUserCredentialsRegistration.SwitchUser = switchUser;
                        otherProductCredentialsRegistration.RegistrationComplete = registrationComplete;
                        otherProductCredentialsRegistration.RegistrationUnavailable = registrationUnavailable;
                        otherProductCredentialsRegistration.SwitchUser = switchUser;
                        // Interactive sign-in ends in the same decisions, done in
                        // registrationComplete and skip in registrationUnavailable, each fed the
                        // stored license.
                        waitingForUcpRegistration.Done =
                            registrationComplete.SetParameter<Option<ILicenseReference>>(() => currentPreinstalledLicense);
                        waitingForUcpRegistration.Skip =
                            registrationUnavailable.SetParameter<Option<ILicenseReference>>(() => currentPreinstalledLicense);

                        // Head of the scenario: stores its Option parameter and drops it before
                        // the welcome.
                        result = oemWelcome.UnsetParameter<Option<ILicenseReference>>(licenseReference =>
                        {
                            oemTempLicenseReference = licenseReference;
                        });

                        // One decision per fallback: already installed goes to agreement then
                        // success; a preinstalled code is simulated or connected; other products
                        // are searched; trial reactivation runs the migration decision. Each call
                        // keeps its own stored CheckInfo.
                        PreinstalledActivationCodeDecisionStep createPreinstalledDecision(IScenarioStep notFound)
                        {
                            var activatePreinstalledDecision = new ActivatePreinstalledDecisionStep
                            {
                                Simulate = Guard.EnsureIsNotNull(configureForActivationCode().Activate),
                                Activate = getSelectUcpConnectionForActivationCode(),
                            };
                            // Result of the other-product search, reused when the trial search
                            // finds nothing.
                            var currentOtherProductLicense = Option<CheckInfo>.None;
                            var otherProductTrialActivationCodeSearch = new OtherProductTrialActivationCodeSearchStep { Activate = null };
                            var trialActivationCodeSearch = new TrialActivationCodeSearchStep
                            {
                                Activate = activatePreinstalledDecision,
                                NotFound = otherProductTrialActivationCodeSearch.SetParameter(() => currentOtherProductLicense),
                            };
                            var silentSimulation = new SilentSimulationStep { Done = null, Fail = null };
                            // Other-product search: found goes to the activate decision; continue
                            // stores the info then runs the trial search; simulate goes to silent
                            // simulation.
                            var otherProductActivationCodeSearch = new OtherProductActivationCodeSearchStep
                            {
                                Activate = activatePreinstalledDecision,
                                Continue = trialActivationCodeSearch.UnsetParameter<Option<CheckInfo>>(licenseInfo =>
                                {
                                    currentOtherProductLicense = licenseInfo;
                                }),
                                Simulate = silentSimulation,
                            };
                            var preinstalledActivationCodeDecision = new PreinstalledActivationCodeDecisionStep(true)
                            {
                                LicenseAlreadyInstalled = brinenoAgreementForLicenseReference,
                                ActivatePreinstalledCode = activatePreinstalledDecision,
                                SearchOtherProductCode = otherProductActivationCodeSearch,
                                ReactivateTrial = getMigrationDecision(),
                            };
                            // Silent simulation success returns to the search; failure continues
                            // with None, so the trial search runs without other-product info.
                            silentSimulation.Done = otherProductActivationCodeSearch;
                            silentSimulation.Fail = otherProductActivationCodeSearch.Continue
                                .SetParameter(() => Option<CheckInfo>.None);
                            otherProductTrialActivationCodeSearch.Activate = activatePreinstalledDecision;
                            // Nothing found anywhere: the decision's notFound fallback.
                            otherProductTrialActivationCodeSearch.Continue = notFound;
                            return preinstalledActivationCodeDecision;
                        }
                    }
                });
        }

        // OEM welcome with GDPR and non-GDPR agreement steps, all ending at preinstalled; built
        // once per preinstalled handed to Memoize. InstallNewVersion gets no branches here.
        OemWelcomeStep getOemWelcome(IScenarioStep preinstalled)
        {
            return memoizeHelper.Memoize<OemWelcomeStep>(preinstalled, (out OemWelcomeStep oemWelcomePage) =>
            {
                using (DotStyleProvider.WithNewStyle("deepskyblue1"))
                {
                    var acceptNonGdprAgreements = new OemAcceptNonGdprAgreementsStep { ActivatePreinstalled = preinstalled };
                    var acceptGdprAgreement = new OemAcceptGdprAgreementStep { ActivatePreinstalled = preinstalled };
                    var installNewVersion = new OemInstallNewVersionStep();
                    oemWelcomePage = new OemWelcomeStep
                    {
                        InstallNewVersion = installNewVersion,
                        AcceptNonGdprAgreements = acceptNonGdprAgreements,
                        AcceptGdprAgreements = acceptGdprAgreement,
                        ActivatePreinstalled = preinstalled,
                    };
                }
            });
        }

        // Entry for UcpConnection. Already connected goes to a code-entry step that adds the code
        // to the account; connect opens registration with the prepaid first-run type, full
        // agreement and no disconnect on cancel, then code entry with trial activation turned off.
        UcpConnectionDecisionStep getUcpConnectionDecision() =>
            memoizeHelper.Memoize<UcpConnectionDecisionStep>((out UcpConnectionDecisionStep connectionDecisionStep) =>
            {
                WaitingForUcpRegistrationArgs ucpRegistrationArgs;
                using (DotStyleProvider.WithNewStyle("gainsboro"))
                {
                    connectionDecisionStep = new UcpConnectionDecisionStep { AlreadyConnected = null, ConnectToUcp = null };
                    var waitingForActivationCode = new WaitingForActivationCodeStep();
                    // Code entry forbidding trial activation; every fallback below reuses it.
                    var enterActivationCode = waitingForActivationCode.SetParameter(() => new WaitingActivationCodeArgs
                    {
                        CanActivateTrial = false,
                    });
                    var waitingForUcpRegistration = new WaitingForUcpRegistrationStep { Done = enterActivationCode };
                    var licenseSilentActivation = new SimulationStep();
                    var addCodeToAccount = new AddLicenseToUcpAccountStep<ILicenseReference>
                    {
                        SwitchToWaitingActivation = enterActivationCode,
                        DoneWithMaskedEmail = null,
                        Done = null,
                        DoneWithSignature = null,
                    };
                    var addResolvedLicenseToUcpAccountStep = new AddResolvedLicenseToUcpAccountStep
                    {
                        DoneWithMaskedEmail = null,
                        Done = null,
                        DoneWithSignature = null,
                    };
                    var noOwnerDecision = new NoOwnerDecisionStep
                    {
                        Retry = addResolvedLicenseToUcpAccountStep,
                        EnterActivationCode = enterActivationCode,
                        Continue = addResolvedLicenseToUcpAccountStep,
                    };
                    var addCodeToMyKFinishedStep = new AddCodeToMyKFinishedStep { SwitchToWaitingActivation = enterActivationCode };
                    // Either success kind goes to the finished step; the masked-email variant
                    // drops the email string first.
                    addCodeToAccount.Done = addCodeToAccount.DoneWithSignature = addCodeToMyKFinishedStep;
                    addCodeToAccount.DoneWithMaskedEmail = addCodeToMyKFinishedStep
                        .ConvertParameter<(ILicenseReference, string), ILicenseReference>(tuple => tuple.Item1);
                    addCodeToAccount.ProcessPrePaid = licenseSilentActivation;
                    // Prepaid codes: silent activation, whose Activate and NoSlots both reach the
                    // no-owner choice; retry and continue there both add the resolved license.
                    licenseSilentActivation.Activate = licenseSilentActivation.NoSlots = noOwnerDecision;
                    addResolvedLicenseToUcpAccountStep.Done = addResolvedLicenseToUcpAccountStep.DoneWithSignature = addCodeToMyKFinishedStep;
                    addResolvedLicenseToUcpAccountStep.DoneWithMaskedEmail = addCodeToMyKFinishedStep
                        .ConvertParameter<(IResolvedLicenseReference, string), ILicenseReference>(tuple => tuple.Item1);
                    addResolvedLicenseToUcpAccountStep.ProcessPrePaid = noOwnerDecision;
                    waitingForActivationCode.Activate = addCodeToAccount;
                    // Assigned before the lambda reading it is created; the variable is declared
                    // outside the using block.
                    ucpRegistrationArgs = new WaitingForUcpRegistrationArgs(UcpRegistrationType.BecomeUcpUserPrePaidFirstRun)
                    {
                        BrinenoAgreementType = BrinenoAgreementType.Full,
                        ShouldDisconnectOnCancellation = false,
                    };
                    connectionDecisionStep.ConnectToUcp = waitingForUcpRegistration.SetParameter(() => ucpRegistrationArgs);
                    connectionDecisionStep.AlreadyConnected = waitingForActivationCode;
                }
            });

        // Cleanup placed before done: stores the incoming license, runs cleanup, then passes the
        // stored license to done. Built once per done handed to Memoize.
        IScenarioStep<IResolvedLicenseReference> getCleanupOldProductStorage(IScenarioStep<IResolvedLicenseReference> done)
        {
            return memoizeHelper.Memoize<IScenarioStep<IResolvedLicenseReference>>(
                done,
                (out IScenarioStep<IResolvedLicenseReference> result) =>
                {
                    using (DotStyleProvider.WithNewStyle("gainsboro"))
                    {
                        IResolvedLicenseReference? installedLicense = null;
                        var cleanupOldProductStorage = new CleanupOldProductStorageStep
                        {
                            Continue = done.SetParameter(() => Guard.EnsureIsNotNull(installedLicense)),
                        };
                        result = cleanupOldProductStorage.UnsetParameter<IResolvedLicenseReference>(x =>
                        {
                            installedLicense = x;
                        });
                    }
                });
        }

        // Entry for RemoveLicense; no license left leads to the install-time preinstalled check.
        RemoveLicenseDisconnectUcpStep getRemoveLicenseDisconnectUcp() =>
            memoizeHelper.Memoize<RemoveLicenseDisconnectUcpStep>(buildRemoveLicenseDisconnectUcp);

        void buildRemoveLicenseDisconnectUcp(out RemoveLicenseDisconnectUcpStep disconnectStep)
        {
            using (DotStyleProvider.WithNewStyle("gainsboro"))
            {
                disconnectStep = new RemoveLicenseDisconnectUcpStep { NoLicense = getCheckPreinstalledOnInstall() };
            }
        }

        // Entry for OemProductHasNewVersion, also the RestoreSubscription branch of share-info.
        RequestUcpLicensesStep getRestoreSubscription() =>
            memoizeHelper.Memoize<RequestUcpLicensesStep>(buildRestoreSubscription);

        // Account licenses pass through extend buttons to a dedicated selection step configured by
        // configureSelectLicenseFromUcp.
        void buildRestoreSubscription(out RequestUcpLicensesStep reqUcpLicenses)
        {
            var requestUcpLicenses = new RequestUcpLicensesStep
            {
                Done = null,
                EnterActivationCode = configureForActivationCode(),
            };
            var selectLicenseFromUcp = new SelectLicenseFromUcpStep();
            var noUcpLicenses = new NoUcpLicensesStep();
            // When isAb is true, CanSwitchUser is false; otherwise true. UseNoLicensesToSwitchTo
            // is always true.
            var checkIsActiveLicenseAb = new CheckIsActiveLicenseABStep
            {
                Done = noUcpLicenses.ConvertParameter<bool, NoUcpLicensesArgs>(isAb => new NoUcpLicensesArgs
                {
                    CanSwitchUser = !isAb,
                    UseNoLicensesToSwitchTo = true,
                }),
            };
            noUcpLicenses.Activate = configureForActivationCode().Activate;
            noUcpLicenses.SignIn = switchToSignIn();
            // The selection's no-license branch is this check, not NoUcpLicensesStep directly.
            configureSelectLicenseFromUcp(checkIsActiveLicenseAb, ref selectLicenseFromUcp);
            requestUcpLicenses.SwitchUser = switchToSignIn();
            // EnterNewEmail is null here; options come from ucpLicensesOptions.
            requestUcpLicenses.Done = createExtendButtonsRequest(selectLicenseFromUcp)
                .ConvertParameter<UcpLicensesData, SelectLicenseFromUcpArgs>(d => new SelectLicenseFromUcpArgs
                {
                    Licenses = d,
                    Options = ucpLicensesOptions,
                    EnterNewEmail = null,
                    RefreshLicenses = requestUcpLicenses,
                });
            reqUcpLicenses = requestUcpLicenses;
        }

        // Entry for Reactivation.
        ReactivationStartStep getReactivationStart() =>
            memoizeHelper.Memoize<ReactivationStartStep>(buildReactivationStart);

        // Start simulates or activates, and both reach the reactivation decision: connect via
        // masked email, bind when already connected, or skip to agreement and activation. After
        // activation old storage is cleaned, then a migration decision runs.
        void buildReactivationStart(out ReactivationStartStep reactivationStart)
        {
            var simulation = new SimulationStep();
            reactivationStart = new ReactivationStartStep { Simulate = simulation, Activate = null };
            var activation = new ActivationStep();
            var activationSucceed = new ActivationSuccessStep();
            // Chained: activation and simulation share sign-in and code-entry fallbacks.
            activation.SwitchUser = simulation.SwitchUser = switchToSignIn();
            activation.SwitchToWaitingActivation = simulation.SwitchToWaitingActivation = configureForActivationCode();
            // Rejecting the agreement opens the same sign-in as activation's SwitchUser.
            var brinenoAgreementForLicenseReference = new BrinenoAgreementForLicenseReferenceStep
            {
                Continue = activation,
                AgreementRejected = activation.SwitchUser,
            };
            // Registration defaults to the reactivation type, retail codes excepted, and offers no
            // way back.
            var (waitingForMaskedEmail, bindingSignature, _) = createConnectByActivationCode(
                brinenoAgreementForLicenseReference,
                UcpRegistrationType.BecomeUcpUserReactivation,
                false);
            var reactivationDecision = new ReactivationDecisionStep
            {
                ConnectToUcp = waitingForMaskedEmail,
                AlreadyConnected = bindingSignature,
                SkipUcpConnection = brinenoAgreementForLicenseReference,
            };
            reactivationStart.Activate = simulation.Activate = reactivationDecision;
            // Built directly, not through configureMigrationDecision, so Activate leads straight
            // to success.
            var migrationDecision = new MigrationDecisionStep
            {
                Activate = activationSucceed,
                Migrate = getStartMigration(),
                Reject = configureForActivationCode(),
            };
            activation.Done = getCleanupOldProductStorage(migrationDecision);
        }

        // Migration start, built once per rejectMigrationStep handed to Memoize. Start goes to
        // another-tier confirmation, transformed-tier confirmation, confirmation flow, or failure.
        // The flow goes to agreements, possibly via downgrade confirmation, then preparation, then
        // perform or fail.
        StartMigrationStep getStartMigration(IScenarioStep<IResolvedLicenseReference>? rejectMigrationStep = null)
        {
            return memoizeHelper.Memoize<StartMigrationStep>(rejectMigrationStep, (out StartMigrationStep startMigrationStep) =>
            {
                using (DotStyleProvider.WithNewStyle("aquamarine"))
                {
                    var performMigration = new PerformMigrationStep();
                    var migrationFailed = new MigrationFailedStep();
                    var prepareMigration = new PrepareMigrationStep
                    {
                        MigrationFailedStep = migrationFailed,
                        PerformMigrationStep = performMigration,
                    };
                    var cancel = new CancelStep();
                    // With no rejection step given, rejection cancels and ignores the license; the
                    // captured parameter itself is replaced.
                    rejectMigrationStep ??= cancel.UnsetParameter<IResolvedLicenseReference>(_ => { });
                    var agreements = new AgreementsStep
                    {
                        PrepareMigrationStep = prepareMigration,
                        RejectMigrationStep = rejectMigrationStep,
                    };
                    var confirmDowngrade = new ConfirmDowngradeStep { AgreementsStep = agreements };
                    var confirmLicenseForAnotherTier = new ConfirmLicenseForAnotherTierStep();
                    var confirmLicenseTransformedToAnotherTier = new ConfirmLicenseTransformedToAnotherTierStep();
                    var chooseConfirmationFlow = new ChooseConfirmationFlowStep
                    {
                        AgreementsStep = agreements,
                        ConfirmDowngradeStep = confirmDowngrade,
                    };
                    startMigrationStep = new StartMigrationStep
                    {
                        ConfirmLicenseForAnotherTierStep = confirmLicenseForAnotherTier,
                        ConfirmLicenseTransformedToAnotherTierStep = confirmLicenseTransformedToAnotherTier,
                        ChooseConfirmationFlowStep = chooseConfirmationFlow,
                        Fail = migrationFailed,
                    };
                    confirmLicenseForAnotherTier.ChooseConfirmationFlowStep = chooseConfirmationFlow;
                    // Rejecting another tier returns to activation-code entry, ignoring the
                    // license.
                    confirmLicenseForAnotherTier.Reject =
                        configureForActivationCode().UnsetParameter<IResolvedLicenseReference>(_ => { });
                    confirmLicenseTransformedToAnotherTier.ChooseConfirmationFlowStep = chooseConfirmationFlow;
                    confirmLicenseTransformedToAnotherTier.RejectMigrationStep = rejectMigrationStep;
                }
            });
        }

        // Entry for the migration-continue cases: failure goes to a failure step; restart
        // completed chooses finish, optional subscription, UCP settings, or activate.
        MigrationContinueDecisionStep getMigrationContinueDecision(IScenarioStep? activate)
        {
            return memoizeHelper.Memoize<MigrationContinueDecisionStep>((out MigrationContinueDecisionStep decisionStep) =>
            {
                using (DotStyleProvider.WithNewStyle("aquamarine"))
                {
                    var migrationFinished = new MigrationFinishedStep();
                    var requestOptionalSubscribe = new IpmRequestOptionalSubscribeStep { Done = null };
                    var waitingForUcpRegistration = new WaitingForUcpRegistrationStep
                    {
                        Done = migrationFinished,
                        Skip = migrationFinished,
                    };
                    // UCP settings without UCP finish; with UCP, registration reuses the previous
                    // registration type with full agreement and a finish option, and its done or
                    // skip both finish.
                    var ipmUcpSettingsReceiver = new IpmUcpSettingsReceiverStep
                    {
                        DoneWithoutUcp = migrationFinished.UnsetParameter<IResolvedLicenseReference>(x => { }),
                        Done = waitingForUcpRegistration
                            .ConvertParameter<(IResolvedLicenseReference license, UcpRegistrationType previousUcpRegistrationType), WaitingForUcpRegistrationArgs>(
                                args => new WaitingForUcpRegistrationArgs(args.previousUcpRegistrationType)
                                {
                                    BrinenoAgreementType = BrinenoAgreementType.Full,
                                    CanFinish = true,
                                }),
                    };
                    var restartCompleted = new RestartCompletedStep
                    {
                        MigrationFinishedStep = migrationFinished,
                        Activate = activate,
                        RequestOptionalSubscriptionRequestStep = requestOptionalSubscribe,
                        IpmUcpSettingsReceiverStep = ipmUcpSettingsReceiver,
                    };
                    decisionStep = new MigrationContinueDecisionStep
                    {
                        Failed = new MigrationFailedStep(),
                        RestartCompleted = restartCompleted,
                    };
                    // Optional subscription returns to the restart step, which then picks its next
                    // branch.
                    requestOptionalSubscribe.Done = restartCompleted;
                }
            });
        }

        // Install-time preinstalled check.
        IScenarioStep getCheckPreinstalledOnInstall() =>
            memoizeHelper.Memoize<IScenarioStep>(buildCheckPreinstalledOnInstall);

        // Links the shared registration and activation-code steps to each other, then builds the
        // check.
        void buildCheckPreinstalledOnInstall(out IScenarioStep checkPreinstalled)
        {
            var codesForUcp = configureForUcpRegistration();
            var activationStep = configureForActivationCode();
            codesForUcp.EnterActivationCode = activationStep;
            activationStep.SignIn = switchToSignIn();
            // Fallback is sign-in.
            checkPreinstalled = createCheckPreinstalledCode(switchToSignIn());
        }

        IScenarioStep getCheckPreinstalledOnReinstall() =>
            memoizeHelper.Memoize<IScenarioStep>(buildCheckPreinstalledOnReinstall);

        // Same linking as the install-time check; the fallback is the shared activation-code step
        // instead.
        void buildCheckPreinstalledOnReinstall(out IScenarioStep checkPreinstalled)
        {
            var activationStep = configureForActivationCode();
            var codesForUcp = configureForUcpRegistration();
            activationStep.SignIn = switchToSignIn();
            codesForUcp.EnterActivationCode = activationStep;
            checkPreinstalled = createCheckPreinstalledCode(activationStep);
        }

        // Returns a step that takes selection args, stores them and passes their license list to
        // the extend-button check. The check either continues to selection with the stored args or
        // requests IPM content, attaches it as ExtendButtons and continues. Each call keeps its
        // own stored args.
        IScenarioStep<SelectLicenseFromUcpArgs> createExtendButtonsRequest(SelectLicenseFromUcpStep? selectLicenseStep = null)
        {
            var requestExtendButtonContent = new IpmRequestExtendButtonContentStep();
            var checkNeedRequestExtendButton = new CheckNeedRequestExtendButtonStep
            {
                RequestIpm = requestExtendButtonContent,
                Continue = null,
            };
            SelectLicenseFromUcpArgs? selectLicenseFromUcpArgs = null;
            // Without a step, the shared selection step is used.
            var selectLicenseFromUcp = selectLicenseStep ?? getSelectLicenseFromUcp();
            checkNeedRequestExtendButton.Continue =
                selectLicenseFromUcp.SetParameter(() => Guard.EnsureIsNotNull(selectLicenseFromUcpArgs));
            requestExtendButtonContent.Done = selectLicenseFromUcp
                .ConvertParameter<IList<ExtendLicenseContent>, SelectLicenseFromUcpArgs>(content =>
                {
                    // Null content becomes an empty list, so ExtendButtons is set on the content
                    // path.
                    Guard.EnsureIsNotNull(selectLicenseFromUcpArgs).ExtendButtons = content ?? new List<ExtendLicenseContent>();
                    return selectLicenseFromUcpArgs;
                });
            return checkNeedRequestExtendButton
                .ConvertParameter<SelectLicenseFromUcpArgs, IList<RequestedLicenseInfo>>(args =>
                {
                    // Stored before the check runs; both later lambdas read it.
                    selectLicenseFromUcpArgs = args;
                    return args.Licenses.Licenses;
                });
        }

        // Reached when a simulation finds no free slots. Stores the license, asks for
        // extend-button content for its license ID, then opens NoSlotsLicenseStep, whose Simulate
        // retries the given simulation.
        IScenarioStep<IResolvedLicenseReference> createNoSlotsLicense(IScenarioStep<ILicenseReference> simulationStep)
        {
            var requestExtendButtonContent = new IpmRequestExtendButtonContentStep();
            var noSlotsLicense = new NoSlotsLicenseStep
            {
                Simulate = simulationStep,
                EnterActivationCode = configureForActivationCode(),
            };
            IResolvedLicenseReference? licenseReference = null;
            requestExtendButtonContent.Done = noSlotsLicense
                .ConvertParameter<IList<ExtendLicenseContent>, NoSlotLicensesArgs>(extContent =>
                {
                    Guard.IsNotNull(licenseReference);
                    // Content is set only for exactly one item: one item gives Some(content with
                    // the license's no-slots info); zero, several or null give None.
                    return new NoSlotLicensesArgs
                    {
                        Content = extContent is { Count: 1 }
                            ? Option.FromReference(new ExtendLicenseInfo(
                                extContent[0].Content,
                                NoSlotsLicenseInfo.From(licenseReference.LicenseInfo)))
                            : Option.None<ExtendLicenseInfo>(),
                        LicenseReference = licenseReference.OriginalReference,
                    };
                });
            return requestExtendButtonContent
                .ConvertParameter<IResolvedLicenseReference, IList<Guid>>(license =>
                {
                    licenseReference = license;
                    // The ProductCheckInfo casts run only after IsLicenseChargable passes; a
                    // chargeable ticket license yields its one ticket license ID, any other an
                    // empty list.
                    if (Utils.IsLicenseChargable(license.LicenseInfo)
                        && ((ProductCheckInfo)license.LicenseInfo).KeyInfo.Id.Format == LicenseFormat.Ticket)
                    {
                        return new List<Guid> { ((ProductCheckInfo)license.LicenseInfo).KeyInfo.Id.TicketId.LicenseId };
                    }

                    return new List<Guid>();
                });
        }

        // Wires sign-in around the OEM trial promo. WaitTrialOptOut first tells the user sign-in
        // is needed, then opens registration with the after-promo type and the missing-account
        // message, whose done requests account licenses. SwitchUser opens a second registration
        // whose done matches the trial-promo registration. Back on both returns to backToPromo.
        void configureTrialPromoSignIn(IScenarioStep backToPromo, ref ShowActivationTrialPromoStep showActivationTrialPromo)
        {
            var waitingForUcpRegistration = new WaitingForUcpRegistrationStep { Back = backToPromo, Done = null };
            var switchUserRegistration = new WaitingForUcpRegistrationStep();
            var showNeedSignInAfterTooPromo = new ShowNeedSignInAfterTooPromoStep
            {
                SignIn = waitingForUcpRegistration.SetParameter(() =>
                    new WaitingForUcpRegistrationArgs(UcpRegistrationType.BecomeUcpUserAfterTrialPromo)
                    {
                        ShowAccountMissedMessage = true,
                    }),
            };
            var switchUser = switchUserRegistration.SetParameter(() =>
                (WaitingForUcpRegistrationArgs)UcpRegistrationType.BecomeUcpUserAfterTrialPromo);
            // Code entry from the promo and both registrations uses backToPromo, so purchase is
            // disabled and back returns to the promo.
            showActivationTrialPromo.EnterActivationCode =
                switchUserRegistration.EnterActivationCode =
                    waitingForUcpRegistration.EnterActivationCode = getEnterActivationCode(switchUser, backToPromo);
            var trialPromoSignIn = getTrialPromoSignIn();
            // Null noLicenses makes createTrialPromo use its own try-for-free step.
            var trialPromo = createTrialPromo(trialPromoSignIn, null);
            waitingForUcpRegistration.Done = createRequestAccountLicenses(trialPromoSignIn, trialPromo, out _);
            switchUserRegistration.Done = getTrialPromoWaitingForUcpRegistration().Done;
            switchUserRegistration.Back = backToPromo;
            showActivationTrialPromo.WaitTrialOptOut = showNeedSignInAfterTooPromo;
            showActivationTrialPromo.SwitchUser = switchUser;

            Guard.IsNotNull(waitingForUcpRegistration.Done);
        }

        // Builds a fresh request and selection pair, returns the request and hands the selection
        // step out. Selection: activate goes through simulation to the migration decision; free or
        // trial go to code entry with signIn; no licenses go to noLicenses; refresh reruns the
        // request.
        IScenarioStep createRequestAccountLicenses(
            IScenarioStep signIn,
            IScenarioStep noLicenses,
            out SelectLicenseFromUcpStep selectLicenseStep,
            UcpLicensesSelectionOptions options = UcpLicensesSelectionOptions.None)
        {
            var selectLicenseFromUcp = new SelectLicenseFromUcpStep();
            var requestUcpLicenses = new RequestUcpLicensesStep
            {
                Done = null,
                EnterActivationCode = configureForActivationCode(),
            };
            var simulation = new SimulationStep();
            requestUcpLicenses.SwitchUser = simulation.SwitchUser = signIn;
            // Example: ActivateTrialOptOut becomes ActivateSingleLicense | ActivateTrialOptOut;
            // the default None leaves only ActivateSingleLicense.
            requestUcpLicenses.Done = createExtendButtonsRequest(selectLicenseFromUcp)
                .ConvertParameter<UcpLicensesData, SelectLicenseFromUcpArgs>(d => new SelectLicenseFromUcpArgs
                {
                    Licenses = d,
                    Options = UcpLicensesSelectionOptions.ActivateSingleLicense | options,
                    EnterNewEmail = signIn,
                    RefreshLicenses = null,
                });
            configureEnterActivationCode(ref selectLicenseFromUcp);
            selectLicenseFromUcp.NoLicense = noLicenses;
            selectLicenseFromUcp.Activate = simulation;
            selectLicenseFromUcp.ActivateFree = selectLicenseFromUcp.ActivateTrial = getEnterActivationCode(signIn);
            selectLicenseFromUcp.RefreshLicenses = requestUcpLicenses;
            simulation.Activate = getMigrationDecision();
            simulation.SwitchToWaitingActivation = getEnterActivationCode(signIn);
            simulation.NoSlots = createNoSlotsLicense(simulation);
            selectLicenseStep = selectLicenseFromUcp;
            return requestUcpLicenses;
        }

        // Registration step from the pair built by buildTrialPromoSteps.
        WaitingForUcpRegistrationStep getTrialPromoWaitingForUcpRegistration() => getTrialPromoSteps().Item1;

        // Selection step from the same pair; OemActivatePreinstalled copies its NoLicense.
        SelectLicenseFromUcpStep getTrialPromoSelectLicenseFromUcp() => getTrialPromoSteps().Item2;

        // Returns the availability step that starts the promo check built by SignInOrShowPromo.
        // Promo args are stored as they reach the promo, so code entry and use-free can reopen the
        // same promo.
        IScenarioStep createTrialPromo(IScenarioStep signIn, NoLicensesInAccountStep? noLicenses)
        {
            ShowActivationTrialPromoArgs? showPromoParams = null;
            var waitTrialOptOutLicenseInAccount = new WaitTrialOptOutLicenseInAccountStep();
            var showActivationTrialPromo = new ShowActivationTrialPromoStep(false)
            {
                ActivateFree = getEnterActivationCode(signIn),
                WaitTrialOptOut = waitTrialOptOutLicenseInAccount.SetParameter(() => HybridLicensingState.TrialOptOutWaitingForLicense),
                SwitchUser = signIn,
            };
            showActivationTrialPromo.EnterActivationCode = getEnterActivationCode(
                signIn,
                showActivationTrialPromo.SetParameter<ShowActivationTrialPromoArgs>(() => showPromoParams));
            var noTrialOptOutLicenseInAccountTryFree = new NoTrialOptOutLicenseInAccountTryFreeStep();
            // Without noLicenses the try-for-free step takes the true or false outcome from
            // SignInOrShowPromo.
            var (signInOrPromo, showPromo) = SignInOrShowPromo(
                signIn,
                (IScenarioStep<bool>?)noLicenses ?? noTrialOptOutLicenseInAccountTryFree,
                showActivationTrialPromo.ConvertParameter<ShowActivationTrialPromoArgs, ShowActivationTrialPromoArgs>(promoArgs =>
                {
                    showPromoParams = promoArgs;
                    return promoArgs;
                }));
            noTrialOptOutLicenseInAccountTryFree.SwitchUser = signIn;
            // With noLicenses, its TryForFree shows the promo, and use-free reopens the promo with
            // stored args; otherwise use-free runs the content request.
            if (noLicenses != null)
            {
                noLicenses.TryForFree = showPromo;
                noTrialOptOutLicenseInAccountTryFree.UseFree =
                    showActivationTrialPromo.SetParameter<ShowActivationTrialPromoArgs>(() => showPromoParams);
            }
            else
            {
                noTrialOptOutLicenseInAccountTryFree.UseFree = showPromo;
            }

            // Example for the bool: no stored args or null tiers give false, zero tiers give
            // false, two tiers give true, since a lifted comparison with null yields false.
            waitTrialOptOutLicenseInAccount.CheckLicensesInAccount =
                noTrialOptOutLicenseInAccountTryFree.CheckLicensesInAccount = createRequestAccountLicenses(
                    signIn,
                    noTrialOptOutLicenseInAccountTryFree.SetParameter(() => showPromoParams?.TrialTiersAvailable?.Count > 0),
                    out _,
                    UcpLicensesSelectionOptions.ActivateTrialOptOut);
            return signInOrPromo;
        }

        (WaitingForUcpRegistrationStep, SelectLicenseFromUcpStep) getTrialPromoSteps() =>
            memoizeHelper.Memoize<(WaitingForUcpRegistrationStep, SelectLicenseFromUcpStep)>(buildTrialPromoSteps);

        // Registration done requests account licenses; no licenses go to the trial promo via
        // NoLicensesInAccountStep; code entry from either step uses no back.
        void buildTrialPromoSteps(out (WaitingForUcpRegistrationStep, SelectLicenseFromUcpStep) resultSteps)
        {
            var waitingForUcpRegistration = new WaitingForUcpRegistrationStep { EnterActivationCode = null };
            // Reads ucpRegistrationType when run; for OemActivatePreinstalled that is None.
            var switchUser = waitingForUcpRegistration.SetParameter(() => (WaitingForUcpRegistrationArgs)ucpRegistrationType);
            var noLicensesInAccount = new NoLicensesInAccountStep { SwitchUser = switchUser, EnterActivationCode = null };
            var trialPromo = createTrialPromo(switchUser, noLicensesInAccount);
            waitingForUcpRegistration.Done = createRequestAccountLicenses(switchUser, trialPromo, out var selectLicenseFromUcp);
            noLicensesInAccount.EnterActivationCode = waitingForUcpRegistration.EnterActivationCode = getEnterActivationCode(switchUser);
            resultSteps = (waitingForUcpRegistration, selectLicenseFromUcp);
        }

        // Sign-in adapter over the trial-promo registration step, built through
        // buildTrialPromoSignIn with ucpRegistrationType.
        IScenarioStep getTrialPromoSignIn() => memoizeHelper.Memoize<IScenarioStep>(buildTrialPromoSignIn);

        void buildTrialPromoSignIn(out IScenarioStep signIn)
        {
            signIn = getTrialPromoWaitingForUcpRegistration()
                .SetParameter(() => (WaitingForUcpRegistrationArgs)ucpRegistrationType);
        }

        // Activation-code step for a signIn and back pair, both handed to Memoize. Its simulation
        // goes to the UCP connection choice and returns to code entry with the same pair, calling
        // this accessor again after the out value is assigned.
        WaitingForActivationCodeStep getWaitingForActivationCode(IScenarioStep signIn, IScenarioStep? back)
        {
            return memoizeHelper.Memoize<WaitingForActivationCodeStep>(
                signIn,
                back,
                (out WaitingForActivationCodeStep waitingForActivationCode) =>
                {
                    using (DotStyleProvider.WithNewStyle("khaki1"))
                    {
                        waitingForActivationCode = new WaitingForActivationCodeStep();
                        var simulation = new SimulationStep();
                        waitingForActivationCode.Activate = simulation;
                        waitingForActivationCode.SignIn = signIn;
                        simulation.Activate = getSelectUcpConnectionForActivationCode();
                        simulation.SwitchToWaitingActivation = getEnterActivationCode(signIn, back);
                        simulation.SwitchUser = signIn;
                        simulation.NoSlots = createNoSlotsLicense(simulation);
                    }
                });
        }

        // Example: back null gives BackActionType.None with purchase allowed; back given gives
        // BackActionType.Back, DisablePurchase true and Back set to it.
        IScenarioStep getEnterActivationCode(IScenarioStep signIn, IScenarioStep? back = null) =>
            getWaitingForActivationCode(signIn, back).SetParameter(() => new WaitingActivationCodeArgs
            {
                Back = back,
                DisablePurchase = back != null,
                BackActionType = back != null ? BackActionType.Back : BackActionType.None,
            });

        // Entry for OemActivatePreinstalled.
        IScenarioStep getOemActivatePreinstalled() =>
            memoizeHelper.Memoize<IScenarioStep>(buildOemActivatePreinstalled);

        // Welcome and both agreements lead to one preinstalled check whose fallback is the IPM
        // promo chain: params update, offer settings, opt-out content, promo args, promo.
        void buildOemActivatePreinstalled(out IScenarioStep resultStep)
        {
            using (DotStyleProvider.WithNewStyle("deepskyblue2"))
            {
                ShowActivationTrialPromoArgs? showPromoParams = null;
                var showActivationTrialPromo = new ShowActivationTrialPromoStep(false)
                {
                    ActivateFree = getEnterActivationCode(getTrialPromoSignIn()),
                };
                // Args are stored as they pass, so backToPromo can reopen the promo with them.
                var createTrialPromoArgs = new CreateTrialPromoArgsStep
                {
                    ShowPromo = showActivationTrialPromo
                        .ConvertParameter<ShowActivationTrialPromoArgs, ShowActivationTrialPromoArgs>(p => showPromoParams = p),
                };
                var frwTrialOfferSettings = Option<FrwTrialOfferSettings>.None;
                // These args set no TrialTiersAvailable; CreateTrialPromoArgsStep receives them
                // before the promo.
                var requestTrialOptOutContent = new IpmRequestTrialOptOutContentStep
                {
                    Done = createTrialPromoArgs.ConvertParameter<IList<TryTierButton>, ShowActivationTrialPromoArgs>(content =>
                        new ShowActivationTrialPromoArgs
                        {
                            TryTierButtons = content,
                            FrwTrialOfferSettings = frwTrialOfferSettings,
                        }),
                };
                var requestFrwTrialOfferSettings = new IpmRequestFrwTrialOfferSettingsStep
                {
                    Done = requestTrialOptOutContent.UnsetParameter<Option<FrwTrialOfferSettings>>(settings =>
                    {
                        frwTrialOfferSettings = settings;
                    }),
                };
                var ipmParamsUpdate = new IpmParamsUpdateStep { Done = requestFrwTrialOfferSettings };
                var backToPromo = showActivationTrialPromo.SetParameter(() => Guard.EnsureIsNotNull(showPromoParams));
                // Adds sign-in, switch-user and code-entry branches to the promo.
                configureTrialPromoSignIn(backToPromo, ref showActivationTrialPromo);
                // createCheckPreinstalledCode runs once; the other welcome steps reuse its result.
                var acceptGdprAgreement = new OemAcceptGdprAgreementStep
                {
                    ActivatePreinstalled = createCheckPreinstalledCode(ipmParamsUpdate),
                };
                var acceptNonGdprAgreements = new OemAcceptNonGdprAgreementsStep
                {
                    ActivatePreinstalled = acceptGdprAgreement.ActivatePreinstalled,
                };
                var oemWelcome = new OemWelcomeStep
                {
                    AcceptNonGdprAgreements = acceptNonGdprAgreements,
                    AcceptGdprAgreements = acceptGdprAgreement,
                    ActivatePreinstalled = acceptGdprAgreement.ActivatePreinstalled,
                };
                // The welcome entry is fed the value true.
                resultStep = oemWelcome.SetParameter(() => true);
            }
        }

        // Entry for ReceiveCodeFromUcp.
        ReceiveCodeFromUcpStep getReceiveCodeFromUcp() =>
            memoizeHelper.Memoize<ReceiveCodeFromUcpStep>(buildReceiveCodeFromUcp);

        // Received goes to simulation, then UCP license activation confirmation; failed goes to
        // cancel.
        void buildReceiveCodeFromUcp(out ReceiveCodeFromUcpStep receiveLicense)
        {
            using (DotStyleProvider.WithNewStyle("chartreuse"))
            {
                var simulation = new SimulationStep();
                var cancel = new CancelStep();
                receiveLicense = new ReceiveCodeFromUcpStep { Received = simulation, Failed = cancel };
                var waitingForActivationCode = configureForActivationCode();
                // Rejection returns to code entry, ignoring the license.
                simulation.Activate = getConfirmUcpLicenseActivation(
                    waitingForActivationCode.UnsetParameter<IResolvedLicenseReference>(_ => { }));
                simulation.SwitchToWaitingActivation = waitingForActivationCode;
                simulation.SwitchUser = switchToSignIn();
                simulation.NoSlots = createNoSlotsLicense(simulation);
            }
        }

        // Entry for ThankPageActivation.
        IScenarioStep getActivateFromThankPage() =>
            memoizeHelper.Memoize<IScenarioStep>(buildActivateFromThankPage);

        // The OEM welcome leads to a thank-page code simulation, then a decision among five
        // branches.
        void buildActivateFromThankPage(out IScenarioStep activateFromThankPage)
        {
            using (DotStyleProvider.WithNewStyle("lightpink"))
            {
                var thankPageCodeSimulation = new ThankPageCodeSimulationStep();
                var thankPageCodeActivationDecision = new ThankPageCodeActivationDecisionStep
                {
                    ConnectedCheckMaskedEmail = null,
                    ConnectToUcpAccountBased = null,
                    BindLicenseToUcpAccount = null,
                    NoConnectionNonAccountBased = null,
                    ConnectedNonAccountBased = null,
                };
                var activationSucceed = new ActivationSuccessStep();
                // Masked-email check for an already connected user; branches are set below.
                var checkMaskedEmailConnected = new WaitingForMaskedEmailStep
                {
                    Done = null,
                    NotFound = null,
                    DoneWithMaskedEmail = null,
                    EnterActivationCode = configureForActivationCode(),
                };
                thankPageCodeSimulation.Activate = thankPageCodeActivationDecision;
                activationSucceed.RequestOptionalSubscriptionIpm = AddContentToUcpDone(activationSucceed);
                var silentBindLicenseToUcpAccount = new SilentBindLicenseToUcpAccountStep { Continue = activationSucceed };
                // Both confirmation reasons are ActivationFromThankPage, connection can be
                // cancelled, and registration offers no way back.
                var (waitingForMaskedEmail, bindingSignature, confirmLicenseBindingToAccount) = createConnectByActivationCode(
                    getMigrationDecision(),
                    UcpRegistrationType.BecomeUcpUserPrePaidFirstRun,
                    false,
                    UserAccountConfirmationReason.ActivationFromThankPage,
                    UserAccountConfirmationReason.ActivationFromThankPage,
                    true);
                checkMaskedEmailConnected.Done = waitingForMaskedEmail.Done;
                // Reuses the subgraph's done and masked-email branches; a missing owner retries
                // this check or goes to binding confirmation.
                checkMaskedEmailConnected.NotFound = createNoOwnerDecision(checkMaskedEmailConnected, confirmLicenseBindingToAccount);
                checkMaskedEmailConnected.DoneWithMaskedEmail = waitingForMaskedEmail.DoneWithMaskedEmail;
                thankPageCodeActivationDecision.ConnectedCheckMaskedEmail = checkMaskedEmailConnected;
                thankPageCodeActivationDecision.ConnectToUcpAccountBased = waitingForMaskedEmail;
                thankPageCodeActivationDecision.BindLicenseToUcpAccount = bindingSignature;
                // Non-account-based without connection: migration decision, then UCP settings and
                // registration, then success.
                thankPageCodeActivationDecision.NoConnectionNonAccountBased =
                    getMigrationDecision(RequestUcpSettingsAndIpm(activationSucceed));
                // Connected and non-account-based: migration decision, then silent binding, then
                // success.
                thankPageCodeActivationDecision.ConnectedNonAccountBased = getMigrationDecision(silentBindLicenseToUcpAccount);

                Guard.IsNotNull(checkMaskedEmailConnected.Done);
                Guard.IsNotNull(checkMaskedEmailConnected.NotFound);
                Guard.IsNotNull(checkMaskedEmailConnected.DoneWithMaskedEmail);

                activateFromThankPage = getOemWelcome(thankPageCodeSimulation);
            }
        }

        // Entry for SuccessfulActivation: handle success, then the plain success step.
        IScenarioStep getHandleSuccessfulActivation() =>
            memoizeHelper.Memoize<IScenarioStep>((out IScenarioStep activationSuccessful) =>
            {
                using (DotStyleProvider.WithNewStyle("palegreen2"))
                {
                    var activationSucceed = new ActivationSuccessStep();
                    activationSuccessful = new HandleSuccessfulActivationStep { Done = activationSucceed };
                }
            });

        // Entry for PortalBuy.
        ReceiveReservedPortalLicenseStep getReceiveReservedPortalLicense() =>
            memoizeHelper.Memoize<ReceiveReservedPortalLicenseStep>(buildReceiveReservedPortalLicense);

        // Done goes to simulation; otherwise built like ReceiveCodeFromUcp.
        void buildReceiveReservedPortalLicense(out ReceiveReservedPortalLicenseStep receiveReservedLicense)
        {
            using (DotStyleProvider.WithNewStyle("olivedrab"))
            {
                var simulation = new SimulationStep();
                receiveReservedLicense = new ReceiveReservedPortalLicenseStep { Done = simulation };
                var waitingForActivationCode = configureForActivationCode();
                simulation.Activate = getConfirmUcpLicenseActivation(
                    waitingForActivationCode.UnsetParameter<IResolvedLicenseReference>(_ => { }));
                simulation.SwitchToWaitingActivation = waitingForActivationCode;
                simulation.SwitchUser = switchToSignIn();
                simulation.NoSlots = createNoSlotsLicense(simulation);
            }
        }

        // Entry for ShareLicense.
        IScenarioStep getShareLink() => memoizeHelper.Memoize<IScenarioStep>(buildShareLink);

        // OEM welcome, share info request, then simulation of the token's code, then a decision.
        void buildShareLink(out IScenarioStep shareLink)
        {
            using (DotStyleProvider.WithNewStyle("lightpink"))
            {
                var activationSucceed = new ActivationSuccessStep();
                var silentBindLicenseToUcpAccount = new SilentBindLicenseToUcpAccountStep { Continue = activationSucceed };
                var requestShareLicenseInfo = new RequestShareLicenseInfoStep
                {
                    Done = null,
                    RestoreSubscription = getRestoreSubscription(),
                    EnterActivationCode = configureForActivationCode(),
                };
                // State filled along the path: token info when share info arrives, resolved
                // license at ActivateAb or a missing owner, confirmation params when the owner's
                // masked email is found. Later lambdas assert these, so they rely on that order.
                ConfirmShareLicenseActivationParams? confirmShareLicenseParams = null;
                ShareLicenseTokenInfo? shareLicenseTokenInfo = null;
                IResolvedLicenseReference? resolvedLicense = null;
                // Only the binding signature and confirmation are used; binding success runs a
                // share-license migration decision.
                var (_, bindingSignature, confirmLicenseBindingToAccount) = createConnectByActivationCode(
                    createShareLicenseMigrationDecision(null),
                    UcpRegistrationType.BecomeUcpUserPrePaidFirstRun,
                    false,
                    UserAccountConfirmationReason.ShareLicenseActivation,
                    UserAccountConfirmationReason.ShareLicenseActivation,
                    true);
                var waitingForUcpRegistration = new WaitingForUcpRegistrationStep
                {
                    Done = confirmLicenseBindingToAccount.SetParameter(() => Guard.EnsureIsNotNull(resolvedLicense)),
                };
                // Connected goes to confirm binding; not connected opens OpenUcpLogin
                // registration, then confirm binding.
                var ucpConnectionDecision = new UcpConnectionDecisionStep
                {
                    AlreadyConnected = confirmLicenseBindingToAccount.SetParameter(() => Guard.EnsureIsNotNull(resolvedLicense)),
                    ConnectToUcp = waitingForUcpRegistration.SetParameter(() =>
                        new WaitingForUcpRegistrationArgs(UcpRegistrationType.OpenUcpLogin)),
                };
                var checkActiveLicense = new CheckActiveLicenseStep(false) { Continue = ucpConnectionDecision };
                // Owner lookup: found opens sign-in; not found stores the license, checks the
                // active license, then the connection decision.
                var waitingForMaskedEmail = new WaitingForMaskedEmailStep
                {
                    Done = switchToSignIn().UnsetParameter<IResolvedLicenseReference>(_ => { }),
                    NotFound = checkActiveLicense.UnsetParameter<IResolvedLicenseReference>(licRef =>
                    {
                        resolvedLicense = licRef;
                    }),
                    DoneWithMaskedEmail = null,
                    EnterActivationCode = configureForActivationCode(),
                };
                var connectToShareLicenseOwner = new ConnectToShareLicenseOwnerStep
                {
                    BindingSignature = bindingSignature,
                    EnterActivationCode = configureForActivationCode(),
                    Back = null,
                };
                // Sharing done goes to the binding signature; no owner goes to the connection
                // decision.
                var shareLicenseWithSubAccount = new ShareLicenseWithSubAccountStep
                {
                    Done = bindingSignature.SetParameter(() => Guard.EnsureIsNotNull(resolvedLicense)),
                    NoOwner = ucpConnectionDecision,
                    EnterActivationCode = configureForActivationCode(),
                    SwitchUser = null,
                };
                // Sub-account created goes to sharing with the license and token data.
                var createSubAccount = new CreateSubAccountStep
                {
                    Done = shareLicenseWithSubAccount.SetParameter(() => new ShareLicenseWithSubaccountArgs
                    {
                        License = Guard.EnsureIsNotNull(resolvedLicense),
                        TokenData = Guard.EnsureIsNotNull(shareLicenseTokenInfo).TokenData,
                    }),
                    NoOwner = ucpConnectionDecision,
                    Back = null,
                    EnterActivationCode = configureForActivationCode(),
                };
                var checkActiveLicenseForSameUser = new CheckActiveLicenseStep(false)
                {
                    Continue = bindingSignature.SetParameter(() => Guard.EnsureIsNotNull(resolvedLicense)),
                };
                // Same user goes through the active-license check to binding; otherwise the
                // owner's masked email is looked up.
                var compareUserIdForLicense = new CompareUserIdWithMasterIdStep
                {
                    Continue = waitingForMaskedEmail.SetParameter(() => Guard.EnsureIsNotNull(resolvedLicense)),
                    ActivateForSameUser = checkActiveLicenseForSameUser,
                };
                // After sub-account sign-in: same user binds; otherwise the sub-account is
                // created.
                var compareUserIdForSubAccount = new CompareUserIdWithMasterIdStep
                {
                    Continue = createSubAccount.SetParameter(() => Guard.EnsureIsNotNull(shareLicenseTokenInfo).TokenData),
                    ActivateForSameUser = bindingSignature.SetParameter(() => Guard.EnsureIsNotNull(resolvedLicense)),
                };
                var waitingForUcpRegistrationSubAccount = new WaitingForUcpRegistrationStep
                {
                    Done = compareUserIdForSubAccount.SetParameter(() => Guard.EnsureIsNotNull(shareLicenseTokenInfo).TokenData),
                };
                shareLicenseWithSubAccount.SwitchUser = waitingForUcpRegistrationSubAccount.SetParameter(() =>
                    new WaitingForUcpRegistrationArgs(UcpRegistrationType.OpenUcpLogin));
                // ActivateAb stores the resolved license and compares user IDs using the token
                // data.
                var shareLicenseDecision = new ShareLicenseDecisionStep
                {
                    NoConnectionNonAccountBased = createShareLicenseMigrationDecision(RequestUcpSettingsAndIpm(activationSucceed)),
                    ConnectedNonAccountBased = createShareLicenseMigrationDecision(silentBindLicenseToUcpAccount),
                    ActivateAb = compareUserIdForLicense
                        .ConvertParameter<IResolvedLicenseReference, ShareLicenseTokenDataResponse>(lic =>
                        {
                            resolvedLicense = lic;
                            return Guard.EnsureIsNotNull(shareLicenseTokenInfo).TokenData;
                        }),
                };
                // Retry is set below to the simulation, so no slots reruns it.
                var shareLicenseSimulationNoSlotsStep = new ShareLicenseSimulationNoSlotsStep { Retry = null };
                var shareLicenseSimulation = new SimulationStep
                {
                    Activate = shareLicenseDecision,
                    SwitchToWaitingActivation = configureForActivationCode(),
                    NoSlots = shareLicenseSimulationNoSlotsStep,
                };
                var confirmShareLicenseActivation = new ConfirmShareLicenseActivationStep
                {
                    CurrentAccountAsSubaccount = createSubAccount.SetParameter(() => Guard.EnsureIsNotNull(shareLicenseTokenInfo).TokenData),
                    NewAccountAsSubaccount = waitingForUcpRegistrationSubAccount.SetParameter(() =>
                        new WaitingForUcpRegistrationArgs(UcpRegistrationType.OpenUcpLogin)),
                    ConnectToOwner = connectToShareLicenseOwner.SetParameter(() => new ConnectToShareLicenseOwnerParams
                    {
                        ResolvedLicense = Guard.EnsureIsNotNull(resolvedLicense),
                        OwnerMaskedEmail = Guard.EnsureIsNotNull(confirmShareLicenseParams).OwnerMaskedEmail,
                    }),
                };
                activationSucceed.RequestOptionalSubscriptionIpm = AddContentToUcpDone(activationSucceed);
                // Stores token info and turns its activation code into a manual-source code
                // reference with no tier-change confirmation.
                requestShareLicenseInfo.Done = shareLicenseSimulation
                    .ConvertParameter<ShareLicenseTokenInfo, ILicenseReference>(info =>
                    {
                        shareLicenseTokenInfo = info;
                        return new CodeLicenseReference(info.TokenData.ActivationCode, ActivationStringSource.Manual)
                        {
                            ChangeTierConfirmationNeeded = false,
                        };
                    });
                shareLicenseSimulationNoSlotsStep.Retry = shareLicenseSimulation;
                // Built with true here, false in the other two active-license checks.
                var checkActiveLicenseForShare = new CheckActiveLicenseStep(true)
                {
                    Continue = confirmShareLicenseActivation.SetParameter(() => Guard.EnsureIsNotNull(confirmShareLicenseParams)),
                };
                // Example: owner masked email E builds params {E, token info, CanShareLicense
                // true} before the active-license check.
                waitingForMaskedEmail.DoneWithMaskedEmail = checkActiveLicenseForShare
                    .UnsetParameter<(IResolvedLicenseReference license, string maskedEmail)>(args =>
                    {
                        confirmShareLicenseParams = new ConfirmShareLicenseActivationParams
                        {
                            OwnerMaskedEmail = args.maskedEmail,
                            TokenInfo = Guard.EnsureIsNotNull(shareLicenseTokenInfo),
                            CanShareLicense = true,
                        };
                    });
                waitingForUcpRegistrationSubAccount.Back =
                    confirmShareLicenseActivation.SetParameter(() => Guard.EnsureIsNotNull(confirmShareLicenseParams));
                // Going back from sub-account creation sets CanShareLicense to false on the stored
                // params object, so later uses of those params also see false.
                createSubAccount.Back = confirmShareLicenseActivation.SetParameter(() =>
                {
                    var confirmParams = Guard.EnsureIsNotNull(confirmShareLicenseParams);
                    confirmParams.CanShareLicense = false;
                    return confirmParams;
                });
                connectToShareLicenseOwner.Back =
                    confirmShareLicenseActivation.SetParameter(() => Guard.EnsureIsNotNull(confirmShareLicenseParams));

                // Entry is the OEM welcome ending at the share-info request.
                shareLink = getOemWelcome(requestShareLicenseInfo);

                Guard.IsNotNull(requestShareLicenseInfo.Done);
                Guard.IsNotNull(waitingForUcpRegistrationSubAccount.Back);
                Guard.IsNotNull(waitingForMaskedEmail.DoneWithMaskedEmail);
                Guard.IsNotNull(createSubAccount.Back);
                Guard.IsNotNull(shareLicenseWithSubAccount.SwitchUser);
                Guard.IsNotNull(shareLicenseSimulationNoSlotsStep.Retry);
                Guard.IsNotNull(connectToShareLicenseOwner.Back);
            }
        }

        // Fresh migration decision, not memoized, using ShareLicenseActivationStep for activation.
        MigrationDecisionStep createShareLicenseMigrationDecision(IScenarioStep<IResolvedLicenseReference>? done)
        {
            var migrationDecision = new MigrationDecisionStep { Activate = null, Migrate = null, Reject = null };
            configureMigrationDecision<ShareLicenseActivationStep, MigrationDecisionStep>(ref migrationDecision, done);
            return migrationDecision;
        }
    }

    /// <summary>
    /// Builds a new chain per call. Without UCP the result goes to finalStep; with UCP the license
    /// is stored and registration opens with the previous type, full agreement and a finish option.
    /// </summary>
    internal static IScenarioStep<IResolvedLicenseReference> RequestUcpSettingsAndIpm(
        IScenarioStep<IResolvedLicenseReference> finalStep)
    {
        IResolvedLicenseReference? currentLicenseReference = null;
        var waitingForUcpRegistration = new WaitingForUcpRegistrationStep();
        // Registration done and skip both pass the stored license to finalStep.
        waitingForUcpRegistration.Skip = waitingForUcpRegistration.Done =
            finalStep.SetParameter(() => Guard.EnsureIsNotNull(currentLicenseReference));

        var requestUcpSettingsAndIpm = new IpmUcpSettingsReceiverStep
        {
            DoneWithoutUcp = finalStep,
            Done = waitingForUcpRegistration.ConvertParameter<(IResolvedLicenseReference license, UcpRegistrationType previousUcpRegistrationType), WaitingForUcpRegistrationArgs>(
                args =>
                {
                    currentLicenseReference = args.license;
                    return new WaitingForUcpRegistrationArgs(args.previousUcpRegistrationType)
                    {
                        BrinenoAgreementType = BrinenoAgreementType.Full,
                        CanFinish = true,
                    };
                })
        };

        return requestUcpSettingsAndIpm;
    }

    /// <summary>
    /// IPM params update, then optional subscribe, then contentReceiverStep; builders pass a
    /// success step, which takes Option&lt;RetailToSubscription&gt;.
    /// </summary>
    internal static IScenarioStep AddContentToUcpDone(
        IScenarioStep<Option<RetailToSubscription>> contentReceiverStep)
    {
        var paramsUpdate = new IpmRequestOptionalSubscribeStep
        {
            Done = contentReceiverStep,
        };

        var requestContentStep = new IpmParamsUpdateStep
        {
            Done = paramsUpdate,
        };

        return requestContentStep;
    }

    /// <summary>
    /// Returns two heads: the availability request that decides whether the promo can be shown, and
    /// the content request that builds promo args. This method does not link the first to the
    /// second; the caller does.
    /// </summary>
    internal static (IScenarioStep signIn, IScenarioStep showPromo) SignInOrShowPromo(
        IScenarioStep signIn,
        IScenarioStep<bool> noLicenses,
        IScenarioStep<ShowActivationTrialPromoArgs> showPromo)
    {
        DaldarioAvailabilityResult? currentDaldarioAvailability = null;
        var checkIpmContentForShowPromo = new CheckCanShowTrialPromoByIpmContentStep { Done = null };
        var frwTrialOfferSettings = Option<FrwTrialOfferSettings>.None;
        // Stores the settings and pairs them with the stored availability; the assignment yields
        // the settings.
        var requestFrwTrialOfferSettings = new IpmRequestFrwTrialOfferSettingsStep
        {
            Done = checkIpmContentForShowPromo.ConvertParameter<Option<FrwTrialOfferSettings>, (DaldarioAvailabilityResult, Option<FrwTrialOfferSettings>)>(settings => (Guard.EnsureIsNotNull(currentDaldarioAvailability), frwTrialOfferSettings = settings))
        };
        var ipmParamsUpdate = new IpmParamsUpdateStep
        {
            Done = requestFrwTrialOfferSettings,
        };
        // No try-for-free gives noLicenses(false); otherwise IPM params, settings, then the
        // content check.
        var accountLicensesStep = new CheckTrialAvailableForTrialPromoStep
        {
            NoTryForFree = noLicenses.SetParameter(() => false),
            RequestIpm = ipmParamsUpdate,
        };

        var daldarioAvailabilityStep = new RequestDaldarioAvailabilityStep
        {
            SwitchUser = signIn,
            Done = accountLicensesStep.ConvertParameter<DaldarioAvailabilityResult, DaldarioAvailabilityResult>(availability =>
            {
                currentDaldarioAvailability = availability;
                return availability;
            }),
        };

        IList<uint> availableForPromoTiers = new List<uint>();
        // Example: two tiers are stored and noLicenses(true) runs; null or empty gives false and
        // the stored list stays as it was, initially empty.
        checkIpmContentForShowPromo.Done = noLicenses.ConvertParameter<IList<uint>, bool>(tiers =>
            {
                if (tiers is { Count: > 0 })
                {
                    availableForPromoTiers = tiers;
                    return true;
                }

                return false;
            }
        );

        // Builds promo args from tiers and settings stored earlier, read when content arrives.
        var requestTryOptOutContentStep = new IpmRequestTrialOptOutContentStep
        {
            Done = showPromo.ConvertParameter<IList<TryTierButton>, ShowActivationTrialPromoArgs>(content =>
                new ShowActivationTrialPromoArgs
                {
                    TrialTiersAvailable = availableForPromoTiers,
                    TryTierButtons = content,
                    FrwTrialOfferSettings = frwTrialOfferSettings,
                })
        };

        Guard.IsNotNull(checkIpmContentForShowPromo.Done);

        return (daldarioAvailabilityStep, requestTryOptOutContentStep);
    }
}
