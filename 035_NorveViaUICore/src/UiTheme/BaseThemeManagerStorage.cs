/*
 * Persists theme choices in a key-value storage that a subclass supplies and that is created only
 * on first use. The user theme is kept as a ThemeName string under one key. The product UI theme
 * is written as an enum name under a separate key through Save.
 */
using System;
using NorveVia.UI.Framework.Storage.KeyValue;
using NorveVia.UI.Framework.UiKit.Theme;

namespace NorveVia.UI.Core.UiTheme;

/// <summary>
/// Реализация для хранения текущей темы (интерфейса либо кастомной) и возможностью получения темы интерфейса по умолчанию
/// </summary>
[System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "RedundantNameQualifier")]
public abstract class BaseThemeManagerStorage : IThemeManagerDataStorage, ICurrentUiThemeStorage
{
    /// <summary>
    /// Because the storage is lazy, the abstract factory is not invoked from the base constructor,
    /// before derived fields are set.
    /// </summary>
    private readonly Lazy<IKeyValueStorage> _registryStorage;

    protected abstract IKeyValueStorage CreateKeyValueStorage();

    protected BaseThemeManagerStorage()
    {
        _registryStorage = new Lazy<IKeyValueStorage>(CreateKeyValueStorage);
    }

    /// <inheritdoc />
    public ThemeName? UserTheme
    {
        get => GetUserTheme();
        set => SetUserTheme(value);
    }

    /// <summary>
    /// Сохраняет интерфейсную тему
    /// </summary>
    public bool Save(ProductUiTheme value)
    {
        // Save returns the storage's success flag for the write.
        return _registryStorage.Value.SetValue(ProductCurrentThemeValue, value.ToString());
    }

    private const string ProductThemeValue = @"\ThemeSettings\Theme";

    private string UserThemeString
    {
        get => (string) _registryStorage.Value.GetValue(ProductThemeValue, string.Empty);
        set => _registryStorage.Value.SetValue(ProductThemeValue, value);
    }

    private const string ProductCurrentThemeValue = @"\ThemeSettings\CurrentTheme";

    /// <summary>
    /// Возвращает сохраненную тему пользователя.
    /// </summary>
    protected virtual ThemeName? GetUserTheme()
    {
        // Parsing ignores case, so a stored "dark" yields ThemeName.Dark. An empty or unrecognized
        // string yields null.
        return Enum.TryParse(UserThemeString, true, out ThemeName result)
            ? result
            : (ThemeName?) null;
    }

    /// <summary>
    /// Сохраняет переданную тему.
    /// </summary>
    protected virtual void SetUserTheme(ThemeName? theme)
    {
        // Null is stored as an empty string, which GetUserTheme reads back as null.
        UserThemeString = theme?.ToString() ?? string.Empty;
    }
}
