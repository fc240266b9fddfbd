// Stand-in for the Zalsalio UI host (absent): the agreements wizard's base, its stage machine and the services
// 052's AgreementsWizard takes, with the members it calls. The host's agreement dialogs are not here: a stage's
// step shows nothing and changes no agreement.
using System;
using System.Collections.Generic;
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
        internal Transition(TState target, bool isFinal)
        {
            Target = target;
            IsFinal = isFinal;
        }

        public TState Target { get; }

        public bool IsFinal { get; }
    }

    public static class Transition
    {
        public static Transition<TState> To<TState>(TState state) where TState : struct, Enum
            => new Transition<TState>(state, false);

        public static Transition<TState> ToFinal<TState>() where TState : struct, Enum
            => new Transition<TState>(default, true);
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
    /// The agreements wizard: its stages, each with an entry condition, a step and the stage that follows.
    /// </summary>
    public abstract class AgreementsWizardBase
    {
        private readonly List<(AgreementsWizardState State, Func<bool> CanEnter, Func<Task> Step, Transition<AgreementsWizardState> Next)> _stages = new();

        protected AgreementsWizardBase(IAgreementsWizardViewLauncher agreementsWizardViewLauncher, IUiAgreementsProvider uiAgreementsProvider)
        {
            AgreementsWizardViewLauncher = agreementsWizardViewLauncher ?? throw new ArgumentNullException(nameof(agreementsWizardViewLauncher));
            UiAgreementsProvider = uiAgreementsProvider ?? throw new ArgumentNullException(nameof(uiAgreementsProvider));
        }

        protected IAgreementsWizardViewLauncher AgreementsWizardViewLauncher { get; }

        protected IUiAgreementsProvider UiAgreementsProvider { get; }

        protected abstract void BuildWorkflow();

        protected void AddStage(AgreementsWizardState state, Func<bool> canEnter, Func<Task> step, Transition<AgreementsWizardState> next)
            => _stages.Add((state, canEnter, step, next));

        /// <summary>
        /// Runs the workflow from its first stage: a stage whose condition holds runs its step; either way the
        /// stage's transition names the next one, until a final transition.
        /// </summary>
        public async Task RunAsync()
        {
            if (_stages.Count == 0)
                return;
            var stage = _stages[0];
            while (true)
            {
                if (stage.CanEnter())
                    await stage.Step();
                if (stage.Next.IsFinal)
                    return;
                var target = stage.Next.Target;
                stage = _stages.Find(s => s.State.Equals(target));
                if (stage.Step == null)
                    throw new InvalidOperationException($"No stage {target} in the workflow.");
            }
        }

        protected bool HasNewEula() => UiAgreementsProvider.HasNewAgreements(AgreementType.Eula);

        protected bool HasRejectedEula() => UiAgreementsProvider.GetLatestAgreement(AgreementType.Eula).State == AcceptanceState.Rejected;

        protected Task ShowEulaAsync() => Task.CompletedTask;

        protected Task ShowDpdpAsync() => Task.CompletedTask;

        protected Task ShowMarketingAsync() => Task.CompletedTask;
    }
}
