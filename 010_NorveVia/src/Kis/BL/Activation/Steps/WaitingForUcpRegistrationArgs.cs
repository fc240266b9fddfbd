using NorveVia.Platform.NativeInterop.Eka.Bl;

namespace NorveVia.Kis.BL.Activation.Steps
{
    /// <summary>
    /// Аргумент состояния <see cref="Steps.WaitingForUcpRegistrationStep"/>
    /// </summary>
    internal sealed class WaitingForUcpRegistrationArgs
    {
        /// <summary>
        /// Defaults: Lite agreement and disconnect on cancellation; CanFinish, CanCancel and
        /// ShowAccountMissedMessage start false.
        /// </summary>
        public WaitingForUcpRegistrationArgs(UcpRegistrationType registrationType)
        {
            RegistrationType = registrationType;
            BrinenoAgreementType = BrinenoAgreementType.Lite;
            ShouldDisconnectOnCancellation = true;
        }

        /// <summary>
        /// Тип регистрации.
        /// </summary>
        public UcpRegistrationType RegistrationType { get; }

        /// <summary>
        /// Тип лицензионного соглашения.
        /// </summary>
        public BrinenoAgreementType BrinenoAgreementType { get; set; }

        /// <summary>
        /// Можно ли завершить сценарий.
        /// </summary>
        public bool CanFinish { get; set; }

        /// <summary>
        /// Можно ли отменить регистрацию.
        /// </summary>
        public bool CanCancel { get; set; }

        /// <summary>
        /// Показать информационное сообщение об отсутствующих лицензиях при регистрации учетной записи.
        /// </summary>
        public bool ShowAccountMissedMessage { get; set; }

        /// <summary>
        /// Нужно ли отключать учетную запись при отмене.
        /// </summary>
        public bool ShouldDisconnectOnCancellation { get; set; }

        /// <summary>
        /// Lets a bare registration type be passed where args are expected, taking the constructor
        /// defaults.
        /// </summary>
        public static implicit operator WaitingForUcpRegistrationArgs(UcpRegistrationType registrationType) => new(registrationType);
    }
}
