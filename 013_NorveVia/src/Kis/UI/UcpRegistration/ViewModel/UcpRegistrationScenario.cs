namespace NorveVia.Kis.UI.UcpRegistration.ViewModel;

public enum UcpRegistrationScenario
{
    /// <summary>
    /// Привязка УЗ из фичи требующей авторизации, например, парентального контроля.
    /// </summary>
    ConnectFromFeature,
    /// <summary>
    /// Привязка из рекомендации о привязке УЗ.
    /// </summary>
    ConnectFromRecommendation,
    /// <summary>
    /// Привязка из ручного меню КИС (лицензия->привязано).
    /// </summary>
    ManualConnect,
    /// <summary>
    /// Лицензия была не привязана, но позже была привязана к другому УУ,
    /// бывает только при первоначальной валидации.
    /// </summary>
    Existing,
    /// <summary>
    /// Продажный триал продукта, пользователь запросил его через
    /// кнопку в продажном экране.
    /// Только при анонимной привязке.
    /// </summary>
    SellScreenTrial,
    /// <summary>
    /// Системный триал продукта, выдается пользователю
    /// при первой установке, либо после истечения грейс периода
    /// после установки нового продукта.
    /// Только при анонимной привязке, при последующих попытках привязки
    /// используется <see cref="AnonymousMandatory"/>
    /// </summary>
    AnonymousTrial,
    /// <summary>
    /// Аноним, не привязавший УЗ перед первой ативацией. Напоминания
    /// появляются ровно один раз и без возможности отложить привязку.
    /// (type 1)
    /// </summary>
    AnonymousBeforeActivation,
    /// <summary>
    /// Необязательная привязка анонимом до наступления срока обязательной привязки лицензии.
    /// После этого срока используется <see cref="AnonymousMandatory"/>.
    /// </summary>
    AnonymousOptional,
    /// <summary>
    /// Обязательная привязка после наступления срока привязки лицензии.
    /// До этого срока используется <see cref="AnonymousOptional"/>.
    /// </summary>
    AnonymousMandatory,

    /// <summary>
    /// prepurchase_identified. Показы при зарезервированном аккаунте.
    /// </summary>
    Authorized,
    /// <summary>
    /// Free and Trial have no description in this file.
    /// </summary>
    Free,
    Trial,
    /// <summary>
    /// license_becameaccountbased.
    /// </summary>
    Bound,
    /// <summary>
    /// Оптиональный акаунт после миграции
    /// </summary>
    AfterMigrationOptional,

    /// <summary>
    /// Лицензия стала привязанной к аккаунту.
    /// (type 4)
    /// </summary>
    LicenseBecameAccountBased,

    /// <summary>
    /// Подключение УЗ из промо-алерта.
    /// </summary>
    ConnectFromUcpPromoAlert,

    /// <summary>
    /// Подключение УЗ из промо-экрана.
    /// </summary>
    ConnectFromTooPromo,

    /// <summary>
    /// Добавление устройства из шаринга лицензии
    /// </summary>
    ConnectFromShareLicense,

    Privacy,

    ConnectToBrinenoAfterTrial,
}
