namespace NorveVia.Platform.NativeInterop.Eka.Product.Update;

/// <summary>Типы источников обновления.</summary>

public enum SourceType : uint
{
    /// <summary>Сервера Security Center (только для Net Monitor).</summary>
    SecurityCenter = 0,

    /// <summary>Сервера обновлений производителя, защищённый протокол передачи.</summary>
    NorveViaSecure = 1,

    /// <summary>Сервера обновлений производителя, незащищённый протокол передачи.</summary>
    NorveViaInsecure = 2,

    /// <summary>Локальный источник.</summary>
    Local = 3,

    /// <summary>Тип источника по умолчанию.</summary>
    DefaultNumber = 4,

    /// <summary>Источник типа URL.</summary>
    URL = 16,

    /// <summary>Локальный источник.</summary>
    LocalTrusted = 17
}
