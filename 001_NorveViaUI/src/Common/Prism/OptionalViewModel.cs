/*
 * Wraps a view model of type T in an Option so a view can bind to HasValue and Value together.
 * Both the Value setter and SetValue store the option, then raise change notifications for both
 * properties.
 */
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.UI.Common.Prism;

/// <summary>
/// Option-обертка над ViewModel типа <see cref="T"/>
/// </summary>
public sealed class OptionalViewModel<T> : BaseViewModel where T : BaseViewModel
{
    public OptionalViewModel(T value)
    {
        Value = value;
    }

    public OptionalViewModel()
    {
        Value = null;
    }

    private Option<T> _optionalValue;
    public bool HasValue => _optionalValue.HasValue;

    public T Value
    {
        // The fallback factory returns null, so reading Value on an empty option gives null.
        get => _optionalValue.UnwrapOrCreate(() => null);
        set => SetValue(Option.FromReference(value));
    }

    public void SetValue(Option<T> value)
    {
        _optionalValue = value;
        RaisePropertyChanged(nameof(HasValue));
        RaisePropertyChanged(nameof(Value));
    }
}
