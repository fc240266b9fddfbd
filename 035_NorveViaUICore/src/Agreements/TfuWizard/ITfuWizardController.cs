namespace NorveVia.UI.Core.Agreements.TfuWizard;

/// <summary>
/// Интерфейс контроллера помогающего проверять согласия пользователей
/// </summary>
public interface ITfuWizardController
{
    /// <summary>
    /// Проверяет измененно ли принятое согласие относительно последней версии
    /// </summary>
    /// <param name="agreementType">Проверяемое согласие</param>
    bool IsAgreementChanged(AgreementType agreementType);

    /// <summary>
    /// Принять согласие
    /// </summary>
    void AcceptAgreement(AgreementType agreementType);

    /// <summary>
    /// Это первая страница визарда
    /// </summary>
    bool IsFirstPage { get; }

    /// <summary>
    /// Повторить проверку согласий
    /// </summary>
    void Continue();

    /// <summary>
    /// Сбросить согласия до предыдущих принятых
    /// </summary>
    void Rollback();

    /// <summary>
    /// Перейти на страницу с указанием, что продлжать использовать ПО можно
    /// </summary>
    void ContinueToSuccessPage();
}
