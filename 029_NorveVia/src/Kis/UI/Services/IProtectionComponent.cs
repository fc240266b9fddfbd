using NorveVia.Kis.UI.Settings.ViewModel;

namespace NorveVia.Kis.UI.Services
{
    /// <summary>
    /// The protection component a settings tile stands for: its type and whether the product
    /// offers it now.
    /// </summary>
    public interface IProtectionComponent
    {
        ProtectionComponentType ComponentType { get; }

        bool IsAvailable { get; }
    }
}
