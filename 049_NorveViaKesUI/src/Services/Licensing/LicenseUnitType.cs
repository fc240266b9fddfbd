namespace NorveVia.Kes.UI.Services.Licensing
{
    /// <summary>
    /// Ordinal values start at 0 in declared order, so inserting a member shifts every later value.
    /// </summary>
    public enum LicenseUnitType
    {
        Computer,   //!< цена указана за ПК
        Core,       //!< лицензия на ядра
        Cpu,         //!< цена указана за процессор
        Server,         //!< цена указана за сервер
        ServerAndComputer,  //!< цена указана и за сервер и для ПК
        Node //!< цена указана за устройство
    }
}
