/*
 * Name and value row shown in a balloon, with a flag for hiding it in toasts.
 */
using System;

namespace NorveVia.UI.Platform.Balloons.ViewModel;

public sealed class AdditionalField
{
    public string Name { get; set; }

    public string Value { get; set; }

    public bool IsHiddenInToast { get; set; }

    /// <summary>
    /// When Value begins with a newline, all newlines in it are removed; otherwise Value is
    /// returned unchanged.
    /// </summary>
    public string WithoutNewLineSymbolInTheBegginingValue
        => Value.StartsWith(Environment.NewLine) ? Value.Replace(Environment.NewLine, string.Empty) : Value;

    public bool IsNameEmpty => string.IsNullOrEmpty(Name);
}
