/*
 * List row that adds an Enabled flag, which notifies through SetProperty, and an internal setter
 * that writes the field silently for Apply callbacks.
 */
using NorveVia.Platform.UI.Settings.ViewModel;

namespace NorveVia.Kis.UI.Settings.ViewModel;

public abstract class SwitchableAndCheckableListItemBase : CheckableListItemBase
{
    private bool _enabled;

    public bool Enabled
    {
        get { return _enabled; }
        set { SetProperty(ref _enabled, value); }
    }

    internal void SetEnabledWithoutNotification(bool enabled)
    {
        _enabled = enabled;
    }
}
