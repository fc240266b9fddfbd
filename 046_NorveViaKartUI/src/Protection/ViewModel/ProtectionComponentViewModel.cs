using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kart.UI.Protection.ViewModel
{
  /// <summary>
  /// Вью-Модель, компонент защиты.
  /// </summary>
  public sealed class ProtectionComponentViewModel : BaseViewModel
  {
    /// <summary>
    /// Конструктор.
    /// </summary>
    public ProtectionComponentViewModel(ProtectionComponentType protectionComponentType)
    {
      // The type is fixed for the lifetime of the view model, and no change notification is ever
      // raised for it.
      ProtectionComponentType = protectionComponentType;
    }

    /// <summary>
    /// Тип компонента.
    /// </summary>
    public ProtectionComponentType ProtectionComponentType { get; }
  }
}
