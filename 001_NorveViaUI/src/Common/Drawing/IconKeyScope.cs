using System;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Common.Drawing;

/// <summary>
/// Предоставляет ключ и область применения локализованных ресурсов для получения иконки.
/// </summary>
public struct IconKeyScope : IEquatable<IconKeyScope>
{
    /// <summary>
    /// Создает объект для получения иконки.
    /// </summary>
    /// <param name="key">Ключ получения иконки.</param>
    /// <param name="scope">Область получения иконки.</param>
    public IconKeyScope(string key, string scope)
    {
        // Both parts are required non-null, because equality and the hash code dereference them.
        key.ArgumentIsNotNull();
        scope.ArgumentIsNotNull();

        Key = key;
        Scope = scope;
    }

    /// <summary>
    /// Область получения иконки.
    /// </summary>
    public string Scope { get; }

    /// <summary>
    /// Ключ получения иконки.
    /// </summary>
    public string Key { get; }

    /// <inheritdoc/>
    public override bool Equals(object? obj)
    {
        return obj is IconKeyScope k && Equals(k);
    }

    /// <inheritdoc/>
    public bool Equals(IconKeyScope other)
    {
        // Ordinal, case-sensitive comparison; keys differing only in case are distinct cache
        // entries.
        return string.Equals(Scope, other.Scope) && string.Equals(Key, other.Key);
    }

    /// <inheritdoc/>
    public override int GetHashCode()
    {
        // Multiplying by the prime 397 before XOR keeps swapped Scope and Key values from hashing
        // alike.
        return (Scope.GetHashCode() * 397) ^ Key.GetHashCode();
    }
}
