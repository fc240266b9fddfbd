namespace NorveVia.Kis.UI.Visuals.Interfaces;

/// <summary>
/// Не путать с ILocalizedProductNameProvider из Kis.UI.Common,
/// тот работает как фабрика для назначения локализованных имен нескольким флоу-контроллерам.
/// Данный же интерфейс определяет контракт получения локализованного имени для флоу-контроллера,
/// последний необходим для использования локализованного имени в модели представления, котору за этим экрпаном закрепляет флоу-контроллер.
/// </summary>
public interface ILocalizedProductNameProvider
{
    /// <summary>
    /// Called by the flow controller so the view model it attaches to this screen can show the
    /// localized name.
    /// </summary>
    string GetProductName();
}
