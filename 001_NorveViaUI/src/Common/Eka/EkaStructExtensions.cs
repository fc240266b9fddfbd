using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Common.Eka;

/// <summary>
/// Предоставляет метод расширения для создания копии структуры EkaStruct.
/// </summary>
public static class EkaStructExtensions
{
    /// <summary>
    /// Создает и возвращает копию исходной структуры со всеми вложенными полями.
    /// </summary>
    /// <typeparam name="TStruct">Тип структуры, которую необходимо скопировать.</typeparam>
    /// <param name="source">Копируемая структура.</param>
    /// <returns>Копию исходной структуры со всеми вложенными полями.</returns>
    public static TStruct DeepCopy<TStruct>(this TStruct source)
        where TStruct : EkaStruct
    {
        // Null is rejected here before reaching the helper.
        source.ArgumentIsNotNull();

        // The helper returns the base type, so the cast restores TStruct; it holds as long as the
        // helper copies the runtime type.
        return (TStruct)EkaStructHelper.DeepCopy(source);
    }
}
