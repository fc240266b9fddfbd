using System;

namespace NorveVia.UI.Core.CustomSkins;

/// <summary>
/// Переключатель кастомных скинов
/// </summary>
public interface ICustomSkinsSwitch
{
    /// <summary>
    /// Выполнить действие, если у кастомных скинов возникнет исключение - они будут отключены
    /// </summary>
    void DoAndDisableCustomSkinIfException(Action action);

    /// <summary>
    /// Проверяет, что исключение является исключением скинов и в этом случае дизейблит кастомные скины
    /// </summary>
    /// <param name="exception">Исключение</param>
    /// <returns>True, если исключение являлось исключением кастомных скинов, false в противном случае</returns>
    bool DisableCustomSkinDueToException(Exception exception);
}
