/*
 * Shows the wait-for-activation-code-or-trial state and tunes the base step's choices from the
 * arguments it was run with. Execute stores the arguments and reports WaitActivationOrTrial, and
 * every override reads them back.
 */
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.BL.Activation.Steps
{
    /// <summary>
    /// Ожидание кода активации или активации пробной лицензии.
    /// </summary>
    internal sealed class WaitingForActivationCodeStep : BaseWaitingForActivationCodeStep, IScenarioStep, IScenarioStep<WaitingActivationCodeArgs>
    {
        private WaitingActivationCodeArgs? _showArgs;
        
        /// <summary>
        /// Runs with default arguments: user switching and trial allowed, purchase enabled, and no
        /// back target.
        /// </summary>
        public void Execute()
        {
            Execute(new WaitingActivationCodeArgs());
        }

        public void Execute(WaitingActivationCodeArgs args)
        {
            _showArgs = args;
            ReportState(HybridLicensingState.WaitActivationOrTrial, this);
        }

        /// <summary>
        /// Each override requires Execute to have run first; otherwise the guard fails on the null
        /// _showArgs.
        /// </summary>
        protected override bool CanSwitchToUcpRegistration()
        {
            bool canSwitchUser = Guard.EnsureIsNotNull(_showArgs).CanSwitchUser;
            return canSwitchUser && base.CanSwitchToUcpRegistration();
        }

        protected override bool IsPurchaseDisabled()
        {
            return Guard.EnsureIsNotNull(_showArgs).DisablePurchase;
        }

        /// <summary>
        /// When the arguments forbid trial, returns false with an empty code without consulting the
        /// base.
        /// </summary>
        protected override bool IsTrialEnabled(out string code)
        {
            if (Guard.EnsureIsNotNull(_showArgs).CanActivateTrial)
            {
                return base.IsTrialEnabled(out code);
            }

            code = string.Empty;
            return false;
        }

        protected override IScenarioStep TryGetBackTarget()
        {
            return Guard.EnsureIsNotNull(_showArgs).Back;
        }

        protected override BackActionType BackActionType => Guard.EnsureIsNotNull(_showArgs).BackActionType;
    }
}
