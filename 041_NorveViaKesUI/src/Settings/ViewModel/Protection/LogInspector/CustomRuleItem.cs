/*
 * Wraps a log inspector custom rule as a checkable list item. The constructor deep-copies the
 * given rule, then deep-copies that copy again, so the item shares no structures with the caller's
 * object. Name, the event ID text and OriginalRule read the first copy, while the enable check box
 * reads and writes only the second.
 */
using System.Linq;
using NorveVia.Kis.UI.Settings.ViewModel.Converter.Dependent;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector;
using NorveVia.Platform.UI.Settings.ViewModel.ComplexBehaviors;
using NorveVia.Platform.UI.Settings.ViewModel;
using NorveVia.Platform.UI.Settings.ViewModel.Dispatcher;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.LogInspector
{
  /// <summary>
  /// Представляет элемент списка пользовательских правил (log inspector - инспектор журналов).
  /// </summary>
  public sealed class CustomRuleItem : CheckableListItemBase
  {
    /// <summary>
    /// Инициализирует новый экземпляр класса <see cref="CustomRuleItem" />
    /// </summary>
    /// <param name="setting">Интегральные параметры пользовательского правила</param>
    public CustomRuleItem( CustomRule setting )
    {
      _originalRule = (CustomRule)EkaStructHelper.DeepCopy( setting );
      _newRule = (CustomRule)EkaStructHelper.DeepCopy( _originalRule );
    }

    public string Name => _originalRule.RuleName;

    /// <summary>
    /// Joins the IDs with a comma and a space, e.g. IDs 4624 and 4625 give "4624, 4625"; an empty
    /// list gives an empty string.
    /// </summary>
    public string EventIdList =>
      string.Join( ", ", _originalRule.EventIds.Select( id => id.ToString() ) );

    public bool IsEnabled
    {
      get => _newRule.Enable;
      set
      {
        _newRule.Enable = value;
        RaisePropertyChanged( nameof( IsEnabled ) );
      }
    }

    public CustomRule OriginalRule => _originalRule;

    /// <summary>
    /// The item is always valid; IsEnabled is its only settable property.
    /// </summary>
    public override bool IsValid() => true;

    private readonly CustomRule _originalRule;
    private readonly CustomRule _newRule;
  }
}
