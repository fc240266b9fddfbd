using System.Windows.Input;

namespace NorveVia.UI.Core.Visuals.Statistic;

/// <summary>
/// интерфейс к объекту, который подготавливает статистику о действиях пользователя
/// для логирования.
/// </summary>
public interface ICommandInfoProvider
{
    /// <summary>
    /// получает команду и возвращает объект, который можно записать в лог
    /// </summary>
    /// <param name="command">команда, которая сейчас интерпретируется VM-ом</param>
    /// <returns>объект, который можно записать в лог</returns>
    object AdjustCommand(ICommand command);
}
