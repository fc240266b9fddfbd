/*
 * Holds one string value whose storage depends on design mode: in design mode it is read from and
 * written to a file-backed StringPersistentStorage, otherwise it lives in an in-memory field that
 * starts empty.
 */
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Core.Localization.Engine;

namespace NorveVia.UI.Core.Localization.DesignModeSupport;

/// <summary>
/// Holder for properties changed in runtime. Needed for design-time, it saves value of property to specified file.
/// </summary>
internal class LocalizationPropertyHolder
{
    private readonly StringPersistentStorage _designTimeValueHolder;
    private string _runtimeValue;

    public LocalizationPropertyHolder(string persistentStorageName)
    {
        Guard.ArgumentIsNotNullOrWhiteSpace(persistentStorageName, "persistentStorageName must not be null or white space");

        _designTimeValueHolder = new StringPersistentStorage(persistentStorageName);
        _runtimeValue = string.Empty;
    }

    public string Value
    {
        get => DesignModeProvider.IsInDesignMode ? _designTimeValueHolder.Value : _runtimeValue;
        set
        {
            if (DesignModeProvider.IsInDesignMode)
            {
                _designTimeValueHolder.Value = value;
            }

            // This is updated even in design mode, so after leaving design mode the getter returns
            // the last value set rather than the empty initial one.
            _runtimeValue = value;
        }
    }
}
