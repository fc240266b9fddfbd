using System;
using System.Collections.Generic;

namespace NorveVia.UI.Core.Agreements;

/// <summary>
/// Интерфейс для работы с журналом регистрации согласий пользователя.
/// </summary>
public interface IAgreementsManagerProxy
{
    /// <summary>
    /// True when some TFU agreements have changed. Callers can then ask
    /// GetChangedAfterTfuAgreements which ones.
    /// </summary>
    bool HasChangedTfuAgreements { get; }

    /// <summary>
    /// Returns nothing, unlike the Sync variants below, so the caller gets no success result from
    /// this call.
    /// </summary>
    void RegisterAcceptanceFact(AcceptanceFactProxy fact);

    /// <summary>
    /// Synchronous variant that reports success as a bool.
    /// </summary>
    bool RegisterAcceptanceFactSync(AcceptanceFactProxy fact);

    /// <summary>
    /// Registers several facts in one call with a single bool result. The bool does not say which
    /// fact failed.
    /// </summary>
    bool RegisterAcceptanceFactsSync(IEnumerable<AcceptanceFactProxy> facts);

    /// <summary>
    /// Получить текущие отношения пользователя к согласию
    /// </summary>
    /// <param name="agreement">Тип согласия</param>
    /// <returns>последний факт соответствующий последней измененной при установке продукта документации</returns>
    AcceptanceFactProxy? GetAcceptanceFact(string agreement);

    /// <summary>
    /// Получить текущие отношения пользователя к согласию, установленных при установке продукта.
    /// </summary>
    /// <param name="agreement">Тип согласия</param>
    /// <returns>последний факт соответствующий документации при установке продукта</returns>
    AcceptanceFactProxy? GetMainAcceptanceFact(string agreement);

    /// <summary>
    /// Это событие вызывается при успешном принятии согласий пользователем. Можно использовать для инициализации протоколов, статистики.
    /// </summary>
    event Action<AcceptanceFactProxy>? OnAcceptanceFactChanged;

    /// <summary>
    /// Returns a fresh array of every agreement known to the manager.
    /// </summary>
    AgreementProxy[] GetAllAgreements();

    /// <summary>
    /// Agreement identifiers as strings. The user is to read these in the TFU flow.
    /// </summary>
    List<string> GetTfuAgreementsForRead();

    /// <summary>
    /// Agreements that changed after the TFU acceptance. Used together with
    /// HasChangedTfuAgreements.
    /// </summary>
    List<string> GetChangedAfterTfuAgreements();

    /// <summary>
    /// Получить путь к папке/файлу согласий для продукта, установленного на машине
    /// </summary>
    /// <param name="type">Тип согласий</param>
    /// <returns>Путь к папке/файлу согласий</returns>
    string GetAgreementPath(string type);

    /// <summary>
    /// Получить путь к папке/файлу согласий для переданного featureset.
    /// </summary>
    /// <param name="targetFeatureSet">Тип согласий</param>
    /// <param name="type">Тип согласий</param>
    /// <returns>Путь к папке/файлу согласий</returns>
    string GetAgreementPathForFeatureSet(FeatureSet targetFeatureSet, string type);

    /// <summary>
    /// Получить путь к папке/файлу согласий, которые пользователь принял. Может отличаться от GetAgreementPath - например,
    /// если пользователь уже принял только что обновленный продукт, а запустил старый ПО из-под деинсталлятора.
    /// </summary>
    string? GetAcceptedAgreementPath(string type);

    /// <summary>
    /// Compares the agreement of the given type across two feature sets. It can tell whether
    /// switching feature set needs a new acceptance.
    /// </summary>
    bool AreAgreementsEqual(string type, FeatureSet featureSet1, FeatureSet featureSet2);

    /// <summary>
    /// Region check that can change which agreements apply.
    /// </summary>
    bool IsGdprRegion();

    /// <summary>
    /// Maps each AgreementType to its string identifier, the form that the string-based methods
    /// above take.
    /// </summary>
    Dictionary<AgreementType, string> GetAgreementsIdsMap();
}
