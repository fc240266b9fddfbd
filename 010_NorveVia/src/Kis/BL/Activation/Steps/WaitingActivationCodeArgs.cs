using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;

namespace NorveVia.Kis.BL.Activation.Steps
{
    /// <summary>
    /// Аргумент состояния <see cref="Steps.WaitingForActivationCodeStep"/>
    /// </summary>
    internal sealed class WaitingActivationCodeArgs
    {
        /// <summary>
        /// Шаг, на который выполняется возврат.
        /// </summary>
        public IScenarioStep? Back { get; set; }

        /// <summary>
        /// Можно ли сменить пользователя.
        /// </summary>
        public bool CanSwitchUser { get; set; } = true;

        /// <summary>
        /// Запрещена ли покупка.
        /// </summary>
        public bool DisablePurchase { get; set; } = false;

        /// <summary>
        /// Можно ли активировать пробную лицензию.
        /// </summary>
        public bool CanActivateTrial { get; set; } = true;

        /// <summary>
        /// Тип действия возврата.
        /// </summary>
        public BackActionType BackActionType { get; set; } = default;
    }
}
