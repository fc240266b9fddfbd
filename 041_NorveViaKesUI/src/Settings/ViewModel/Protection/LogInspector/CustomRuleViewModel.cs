/*
 * Drives the editor for one log inspector custom rule. The constructor binds Name, LogName and
 * Source to the rule's fields through the base class and loads the event IDs into an editable
 * list. Every add or remove in that list is mirrored back into the rule's EventIds. CanConfirm
 * gathers the save conditions, and CanConfirmChanged is raised whenever one of its inputs may have
 * changed. OnNavigatedTo must run before Confirm or Cancel, since both go back through the
 * navigation service it stores; Confirm also hands the edited rule to the callback given to the
 * constructor.
 */
using Prism.Regions;
using NorveVia.Kis.UI.Core.Navigation;
using NorveVia.Kis.UI.Extensions;
using NorveVia.Kis.UI.Settings.Localization;
using NorveVia.Kis.UI.Settings.ViewModel.Common;
using NorveVia.Kis.UI.UserCommand;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector;
using NorveVia.Platform.UI.Settings.ViewModel;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Core.Collections;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.FormatProviders;
using NorveVia.UI.Framework.Guards;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.LogInspector
{
  /// <summary>
  /// Представляет ViewModel для пользовательского правила.
  /// </summary>
  public sealed class CustomRuleViewModel : BindableViewModel<CustomRule>, INavigationAware, IConfirmCommandTarget
  {
    /// <summary>
    /// Инициализирует новый экземпляр класса CustomRuleViewModel
    /// </summary>
    /// <param name="originalRule">Оригинальное правило</param>
    /// <param name="ruleChangedHandler">Обработчик установки нового правила</param>
    /// <exception cref="ArgumentNullException">Значение параметра <paramref name="originalRule" /> равно null.</exception>
    /// <exception cref="ArgumentNullException">Значение параметра <paramref name="ruleChangedHandler" /> равно null.</exception>
    /// <exception cref="ArgumentNullException">Значение параметра <paramref name="backNavigationservice" /> равно null.</exception>
    public CustomRuleViewModel( CustomRule originalRule, IEnumerable<string> existingRules, Action<CustomRule> ruleChangedHandler, BackNavigationService backNavigationservice ) :
      base( "LogInspector" )
    {
      // The rule is kept as given, not copied, so the EventIds edits below change the caller's
      // instance.
      _originalRule = originalRule.EnsureArgumentIsNotNull();
      _ruleChangedHandler = ruleChangedHandler.EnsureArgumentIsNotNull();
      _backNavigationService = backNavigationservice.EnsureArgumentIsNotNull();
      // Name lookups ignore case: with "Audit" present, a name of "audit" counts as taken.
      _existingRules = new HashSet<string>( existingRules, StringComparer.OrdinalIgnoreCase );
      // An entry passes only if it parses with invariant culture as an unsigned number no greater
      // than 65535; "70000" and "abc" are rejected.
      EventIdsList = new EditableListBoxViewModel(
        _originalRule.EventIds.Select( id => id.ToString() ),
        input => uint.TryParse( input, NumberStyles.Number, NumberFormatInfo.InvariantInfo, out var eventId ) && eventId <= 65535u,
        false );
      SubscribeToCollectionChanged( EventIdsList );
      // Picks the enum member whose name matches the stored log name regardless of case, e.g.
      // "system" gives System; with no match, the enum's zero value is used.
      _logNameType = Enum
        .GetValues( typeof( CustomRuleLogNameType ) )
        .Cast<CustomRuleLogNameType>()
        .FirstOrDefault( t => t.ToString().Equals( _originalRule.LogName, StringComparison.OrdinalIgnoreCase ) );
      // Не связываем свойство LogName напрямую т.к. тип данных CustomRuleLogNameType и string разные,
      // а конвертер так не может. Поэтому меняем связанное свойство на LogNameType, а свойство LogName
      // меняем руками.
      Bind( nameof( Name ), s => s.RuleName );
      Bind( nameof( LogName ), s => s.LogName );
      Bind( nameof( Source ), s => s.Source );
    }

    /// <summary>
    /// Возвращает признак возможности сохранить внесенные изменения.
    /// </summary>
    public bool CanConfirm
    {
      // Saving needs a non-blank name, a non-blank log name, at least one event ID, and a name not
      // already in the existing set.
      get { return !string.IsNullOrWhiteSpace( Name ) && !string.IsNullOrWhiteSpace( LogName ) && EventIdsList.Items.Any() && !NameExists; }
    }

    /// <summary>
    /// Имя правила
    /// </summary>
    public string Name
    {
      get { return GetValue<string>( nameof( Name ) ); }
      set
      {
        SetValueWithSaveCommandCanExecuteRaise( nameof( Name ), value );
        // NameExists is computed from Name, so anything bound to it must be told to re-read.
        RaisePropertyChanged( nameof( NameExists ) );
      }
    }

    /// <summary>
    /// Имя журнала
    /// </summary>
    public string LogName
    {
      get { return GetValue<string>( nameof( LogName ) ); }
      set { SetValueWithSaveCommandCanExecuteRaise( nameof( LogName ), value ); }
    }

    /// <summary>
    /// Тип журнала
    /// </summary>
    public CustomRuleLogNameType LogNameType
    {
      get { return _logNameType; }
      set
      {
        // Standard log types overwrite LogName with the type's name, Custom keeps the current
        // text, and any other value throws. LogName is set first, so its change and
        // CanConfirmChanged fire before LogNameType's own notification.
        LogName = value switch
        {
          CustomRuleLogNameType.Application => CustomRuleLogNameType.Application.ToString(),
          CustomRuleLogNameType.System => CustomRuleLogNameType.System.ToString(),
          CustomRuleLogNameType.Security => CustomRuleLogNameType.Security.ToString(),
          CustomRuleLogNameType.Custom => LogName,
          _ => throw new UnexpectedValueException( value )
        };
        SetProperty( ref _logNameType, value );
      }
    }

    /// <summary>
    /// Источник
    /// </summary>
    public string Source
    {
      get { return GetValue<string>( nameof( Source ) ); }
      // Source is not part of CanConfirm, so plain SetValue is used without raising
      // CanConfirmChanged.
      set { SetValue( nameof( Source ), value ); }
    }

    /// <summary>
    /// Список кодов событий
    /// </summary>
    public EditableListBoxViewModel EventIdsList { get; }

    /// <summary>
    /// Возникает при изменении значения свойства <see cref="CanConfirm"/> для вызова конкретной команды быть доступной или нет
    /// </summary>
    public event EventHandler CanConfirmChanged;

    /// <summary>
    /// Возвращает признак, существует ли такое правило
    /// </summary>
    public bool NameExists => _existingRules.Contains( Name );

    /// <summary>
    /// Подтверждает внесенные изменения
    /// </summary>
    public void Confirm()
    {
      // Passes the same instance that was edited, not a copy.
      _ruleChangedHandler( _originalRule );
      _backNavigationService.GoBack( _navigationService );
    }

    /// <summary>
    /// Отменяет внесенные изменения
    /// </summary>
    public void Cancel() => _backNavigationService.GoBack( _navigationService );

    public bool IsNavigationTarget( NavigationContext navigationContext ) => true;

    /// <summary>
    /// Stores the navigation service that Confirm and Cancel use to go back; the field stays null
    /// until this runs.
    /// </summary>
    public void OnNavigatedTo( NavigationContext context ) => _navigationService = context.NavigationService;

    public void OnNavigatedFrom( NavigationContext context )
    {
    }

    protected override CustomRule Model
    {
      get { return _originalRule; }
    }

    /// <summary>
    /// Each added or removed string is parsed the same way as the list's validator; anything that
    /// is not a string or fails to parse is skipped. Other actions, such as Replace or Reset, leave
    /// EventIds untouched, yet CanConfirmChanged is still raised because the item count may have
    /// changed.
    /// </summary>
    private void EventIdsChangedHandler( object sender, NotifyCollectionChangedEventArgs e )
    {
      if ( e.Action == NotifyCollectionChangedAction.Add )
      {
        e.NewItems.ForEachNonGeneric( ( object newId ) =>
        {
          if ( newId is string newStringId && uint.TryParse( newStringId, NumberStyles.Number, NumberFormatInfo.InvariantInfo, out var uintId ) )
          {
            _originalRule.EventIds.Add( uintId );
          }
        } );
      }

      if ( e.Action == NotifyCollectionChangedAction.Remove )
      {
        e.OldItems.ForEachNonGeneric( ( object oldId ) =>
        {
          if ( oldId is string oldStringId && uint.TryParse( oldStringId, NumberStyles.Number, NumberFormatInfo.InvariantInfo, out var uintId ) )
          {
            _originalRule.EventIds.Remove( uintId );
          }
        } );
      }

      RaiseCanConfirmChanged();
    }

    private void SubscribeToCollectionChanged( EditableListBoxViewModel eventIdsList )
    {
      // Subscribes through a weak wrapper, giving it a callback that detaches the handler from
      // this same collection.
      eventIdsList.Items.CollectionChanged += WeakEventHandler.Wrap(
        new NotifyCollectionChangedEventHandler( EventIdsChangedHandler ),
        eh => eventIdsList.Items.CollectionChanged -= eh );
    }

    private void SetValueWithSaveCommandCanExecuteRaise( string propertyName, string value )
    {
      // CanConfirmChanged is raised only when SetValue returns true.
      if ( SetValue( propertyName, value ) )
      {
        RaiseCanConfirmChanged();
      }
    }

    private void RaiseCanConfirmChanged()
    {
      CanConfirmChanged?.Invoke( this, EventArgs.Empty );
    }

    private CustomRuleLogNameType _logNameType;
    private IRegionNavigationService _navigationService;
    private readonly CustomRule _originalRule;
    private readonly Action<CustomRule> _ruleChangedHandler;
    private readonly HashSet<string> _existingRules;
    private readonly BackNavigationService _backNavigationService;
  }
}
