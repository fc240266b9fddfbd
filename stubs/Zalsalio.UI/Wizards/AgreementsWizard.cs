// Stand-in for the Zalsalio UI host (absent): the agreements wizard's base, its stage machine's transitions and the
// services 052's AgreementsWizard takes, with the members it calls. The host's workflow runner and agreement dialogs
// are not here: stages are taken and not run, a step shows nothing and changes no agreement.
using System;
using System.Threading.Tasks;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements;
using NorveVia.UI.Core.Agreements;
using NorveVia.Zalsalio.UI.Agreements.Services;
using NorveVia.Zalsalio.UI.Wizards.StateMachine;

namespace NorveVia.Zalsalio.UI.Wizards.StateMachine
{
    /// <summary>
    /// Where a stage goes when it is done: another stage, or the end of the workflow.
    /// </summary>
    public sealed class Transition<TState> where TState : struct, Enum
    {
    }

    public static class Transition
    {
        public static Transition<TState> To<TState>(TState state) where TState : struct, Enum
            => new Transition<TState>();

        public static Transition<TState> ToFinal<TState>() where TState : struct, Enum
            => new Transition<TState>();
    }
}

namespace NorveVia.Zalsalio.UI.Wizards.Agreements.Services
{
    /// <summary>
    /// The agreements wizard's stages.
    /// </summary>
    public enum AgreementsWizardState
    {
        ShowEulaAgreements,
        ShowDpdpAgreements,
        ShowMarketingAgreements
    }

    /// <summary>
    /// Shows the agreements wizard's dialogs.
    /// </summary>
    public interface IAgreementsWizardViewLauncher
    {
    }

    /// <summary>
    /// Whether there are agreements the wizard has to ask about.
    /// </summary>
    public interface IAgreementsWizardController
    {
        bool HasNewAgreements { get; }

        bool HasRejectedAgreements { get; }
    }

    /// <summary>
    /// The agreements wizard: 052's wizard builds its stages here, each with an entry condition, a step and the stage
    /// that follows. The host runs the workflow; that runner and its dialogs are not here, so a stage is taken and
    /// not kept, and a step shows nothing.
    /// </summary>
    public abstract class AgreementsWizardBase
    {
        protected AgreementsWizardBase(IAgreementsWizardViewLauncher agreementsWizardViewLauncher, IUiAgreementsProvider uiAgreementsProvider)
        {
            UiAgreementsProvider = uiAgreementsProvider ?? throw new ArgumentNullException(nameof(uiAgreementsProvider));
        }

        protected IUiAgreementsProvider UiAgreementsProvider { get; }

        protected abstract void BuildWorkflow();

        protected void AddStage(AgreementsWizardState state, Func<bool> canEnter, Func<Task> step, Transition<AgreementsWizardState> next)
        {
        }

        protected bool HasNewEula() => UiAgreementsProvider.HasNewAgreements(AgreementType.Eula);

        protected bool HasRejectedEula() => UiAgreementsProvider.GetLatestAgreement(AgreementType.Eula).State == AcceptanceState.Rejected;

        protected Task ShowEulaAsync() => Task.CompletedTask;

        protected Task ShowDpdpAsync() => Task.CompletedTask;

        protected Task ShowMarketingAsync() => Task.CompletedTask;
    }
}
