/*
 * Wraps a single protection component type so it can sit in a group's item list. The type is fixed
 * at construction.
 */
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kart.UI.Protection.ViewModel;

public sealed class ProtectionComponentViewModel : BaseViewModel
{
    public ProtectionComponentViewModel(ProtectionComponentType protectionComponentType)
    {
        ProtectionComponentType = protectionComponentType;
    }

    public ProtectionComponentType ProtectionComponentType { get; }
}
