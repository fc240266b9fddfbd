/*
 * Activation step that waits for UCP account registration and also serves as the registration
 * command handler. Execute turns the arguments and the assigned target steps into
 * UcpRegistrationParameters flags, then hands ReportState and StartRequest to
 * Services.StartUcpDisconnect. StartRequestImpl settles the agreement type and reports
 * WaitUcpRegistrationStrict. The handler interface then reads the parameters through GetParameters
 * and drives Confirm, Back, Skip, SkipError, SwitchToWaitingActivation or Finish. Every command
 * except Confirm checks the same condition that set its flag, and returns false when that
 * condition does not hold.
 */
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.BL.Activation.Steps
{
    /// <summary>
    /// Ожидание регистрации учетной записи.
    /// Этот шаг возможен при повторной активации.
    /// </summary>
    /// <remarks>
    /// Обработчик команд активации <see cref="IHybridActivationWaitingForUcpRegistrationHandler"/>.
    /// </remarks>
    internal sealed class WaitingForUcpRegistrationStep : BaseUcpConnectionStep, IScenarioStep<WaitingForUcpRegistrationArgs>, IHybridActivationWaitingForUcpRegistrationHandler
    {
        /// <summary>
        /// Built by Execute; every method that reads it guards against null, so none of them may
        /// run before Execute.
        /// </summary>
        private UcpRegistrationParameters? _parameters;
        /// <summary>
        /// Copied from the arguments in Execute and exposed to the base through
        /// ShouldDisconnectOnCancellation.
        /// </summary>
        private bool _shouldDisconnectOnCancellation = true;

        public IScenarioStep? Done { get; set; }

        public IScenarioStep? Skip { get; set; }

        public IScenarioStep? EnterActivationCode { get; set; }

        [DotSecondaryBranch]
        public IScenarioStep? Back { get; set; }

        public void Execute(WaitingForUcpRegistrationArgs args)
        {
            Guard.ArgumentIsNotNull(args);

            // Must be assigned before the checks below, because CanSkip, CanSkipError and
            // CanFinish read it through a guard.
            _parameters = new UcpRegistrationParameters
            {
                Type = args.RegistrationType,
                BrinenoAgreementType = args.BrinenoAgreementType,
                Flags = args.CanFinish ? UcpRegistrationFlags.CanFinish : UcpRegistrationFlags.None,
            };

            // CanCancel is dropped when CanFinish is set. For example, CanCancel and CanFinish
            // both true yield only CanFinish, and with Skip assigned, CanSkipError is added as
            // well.
            if (args.CanCancel && !args.CanFinish)
            {
                _parameters.Flags |= UcpRegistrationFlags.CanCancel;
            }

            if (args.ShowAccountMissedMessage)
            {
                _parameters.Flags |= UcpRegistrationFlags.ShowAccountMissed;
            }

            if (CanBack())
            {
                _parameters.Flags |= UcpRegistrationFlags.CanBack;
            }

            if (CanEnterActivationCode())
            {
                _parameters.Flags |= UcpRegistrationFlags.CanSwithToActivation;
            }

            if (CanSkip())
            {
                _parameters.Flags |= UcpRegistrationFlags.CanSkip;
            }

            // CanSkipError depends on the CanFinish flag set in the initializer above.
            if (CanSkipError())
            {
                _parameters.Flags |= UcpRegistrationFlags.CanSkipError;
            }
            
            _shouldDisconnectOnCancellation = args.ShouldDisconnectOnCancellation;
            // The request is not started directly here; StartRequest is handed to the disconnect
            // service as a delegate.
            Services.StartUcpDisconnect(ExecutionContext, ReportState, StartRequest);
        }

        protected override HybridLicensingState? RequestingState => null;

        protected override bool HandleRegistrationFailure => false;

        protected override bool ShouldDisconnectOnCancellation => _shouldDisconnectOnCancellation;

        protected override BrinenoAgreementType AgreementType => BrinenoAgreementType.None;

        protected override ResultCode StartRequestImpl()
        {
            Guard.IsNotNull(_parameters);

            // When acceptance is not required, the agreement type is reset to None, and
            // GetParameters and Confirm later use that value.
            if (IsMyKAgreementAcceptanceRequired(_parameters.BrinenoAgreementType))
            {
                PrepareAgreementRevertIfCancelled(); // фиксируем согласие с соглашением в случае успеха операции
            }
            else
            {
                _parameters.BrinenoAgreementType = BrinenoAgreementType.None;
            }
            
            // регистрация нового пользователя по запросу приложения должна быть строгой
            ReportState(HybridLicensingState.WaitUcpRegistrationStrict, this);
            return ResultCode.sOk;
        }

        /// <summary>
        /// This and ChangeUser both throw NotSupportedException, so any caller of either fails on
        /// this step.
        /// </summary>
        protected override void OnUcpConnected()
        {
            throw new System.NotSupportedException();
        }

        protected override bool ChangeUser()
        {
            throw new System.NotSupportedException();
        }

        protected override bool SwitchToEnterActivationCode()
        {
            return false; // будет переключено позже на EnterActivationCode.
        }

        private bool CanBack() => Back != null;
        /// <summary>
        /// True when Skip is assigned and the type is Strict, StrictLicense or Lite; any other
        /// registration type never allows skipping.
        /// </summary>
        private bool CanSkip() => Skip != null && (!(Guard.EnsureIsNotNull(_parameters).Type != UcpRegistrationType.UcpRegistrationType_Strict && _parameters.Type != UcpRegistrationType.UcpRegistrationType_StrictLicense) || _parameters.Type == UcpRegistrationType.UcpRegistrationType_Lite);
        private bool CanSkipError() => Skip != null && CanFinish();
        private bool CanFinish() => (Guard.EnsureIsNotNull(_parameters).Flags & UcpRegistrationFlags.CanFinish) == UcpRegistrationFlags.CanFinish;
        private bool CanEnterActivationCode() => EnterActivationCode != null;

        UcpRegistrationParameters IHybridActivationWaitingForUcpRegistrationHandler.GetParameters()
        {
            Guard.IsNotNull(_parameters);

            // Lite combined with a need for the extended agreement yields a copy with
            // LiteExtended. The stored parameters stay Lite, so Confirm marks Lite as accepted.
            if (_parameters.BrinenoAgreementType == BrinenoAgreementType.Lite &&
                IsNeedExtendedBrinenoLiteAgreement())
            {
                return new UcpRegistrationParameters
                {
                    BrinenoAgreementType = BrinenoAgreementType.LiteExtended,
                    Type = _parameters.Type,
                    Flags = _parameters.Flags,
                };
            }
            return _parameters;
        }

        bool IHybridActivationWaitingForUcpRegistrationHandler.Confirm()
        {
            // Confirm has no availability check. It marks the stored agreement type as accepted
            // before moving on, and a null Done fails the guard.
            MarkAgreementWasAccepted(Guard.EnsureIsNotNull(_parameters).BrinenoAgreementType);
            Controller.ExecuteStep(Guard.EnsureIsNotNull(Done));
            return true;
        }

        bool IHybridActivationWaitingForUcpRegistrationHandler.Back()
        {
            if (Back == null)
            {
                Trace.TraceInformation(nameof(IHybridActivationWaitingForUcpRegistrationHandler.Back) + " command is not available");
                return false;
            }

            Controller.ExecuteStep(Back);
            return true;
        }

        bool IHybridActivationWaitingForUcpRegistrationHandler.Skip()
        {
            if (!CanSkip())
            {
                Trace.TraceInformation(nameof(IHybridActivationWaitingForUcpRegistrationHandler.Skip) + " command is not available");
                return false;
            }

            Controller.ExecuteStep(Guard.EnsureIsNotNull(Skip));
            return true;
        }

        /// <summary>
        /// SkipError leads to the same Skip step as Skip, but only when the CanFinish flag is also
        /// set.
        /// </summary>
        bool IHybridActivationWaitingForUcpRegistrationHandler.SkipError()
        {
            if (!CanSkipError())
            {
                Trace.TraceInformation(nameof(IHybridActivationWaitingForUcpRegistrationHandler.SkipError) + " command is not available");
                return false;
            }

            Controller.ExecuteStep(Guard.EnsureIsNotNull(Skip));
            return true;
        }

        bool IHybridActivationWaitingForUcpRegistrationHandler.SwitchToWaitingActivation()
        {
            if (EnterActivationCode == null)
            {
                Trace.TraceInformation(nameof(IHybridActivationWaitingForUcpRegistrationHandler.SwitchToWaitingActivation) + " command is not available");
                return false;
            }

            Controller.ExecuteStep(EnterActivationCode);
            return true;
        }

        bool IHybridActivationWaitingForUcpRegistrationHandler.Finish()
        {
            if (!CanFinish())
            {
                Trace.TraceInformation(nameof(IHybridActivationWaitingForUcpRegistrationHandler.Finish) + " command is not available");
                return false;
            }

            // Finish ends the whole scenario through the controller instead of moving to another
            // step.
            Controller.Complete();
            return true;
        }
    }
}
