/*
 * Shows the URL masks of one ProtectionSettings as a single editable list. The entries come from
 * two collections, UserList.Value.UrlMasks (IsExclusion false) and Exclusions.UrlMasks
 * (IsExclusion true). The base list class reads the masks through GetSettingsItemList and writes
 * them back through ApplySettingsItemList, using the two Convert methods to move between settings
 * entries and SecureInputExclusionItem rows. The scope and enabled-state commands skip that path:
 * they edit the selected row and patch the matching settings entry directly inside
 * _settings.Configure. Nothing is persisted until OnConfirm calls _settings.Commit, and subclasses
 * choose which ProtectionSettings is used by overriding GetProtectionSettings.
 */
namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.SecureDataInput;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using NorveVia.Kis.UI.Settings.ViewModel.ItemsList;
using NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.VirtualKeyboard;
using NorveVia.UI.Common.Eka;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Password;

/// <summary>
/// VM for Secure input exclusions
/// </summary>
public abstract class SecureInputExclusionsViewModel : ItemListViewModelBase<SecureInputExclusionItem, UrlMasksListItemEx>, ICommitableViewModel
{
    /// <summary>
    /// Staged user settings: every write here goes through Configure, HasChanges reports pending
    /// edits, and only Commit in OnConfirm persists them.
    /// </summary>
    private readonly ICommitableConfigurableValue<UserSettings> _settings;
    /// <summary>
    /// Builds blank list items, both in ConvertSettingsItemToListItem and inside the edit dialog
    /// object created by EditListItem.
    /// </summary>
    private readonly Func<SecureInputExclusionItem> _secureInputExclusionItemFactory;
    /// <summary>
    /// Both commands are assigned only in InitializeCommands, which runs at the end of the
    /// constructor.
    /// </summary>
    private DelegateCommand<bool?> _setScopeCommand;
    private DelegateCommand<bool?> _setEnabledStateCommand;
    
    /// <summary>
    /// Set by OnCancel and never cleared in this class, so after a cancel HasUncommitedChanges
    /// reports false for the rest of this instance's life.
    /// </summary>
    private bool _ignoreUncommitedChanges;

    /// <summary>
    /// Indicates that is it exclusions for secure keyboard. If False is it exclusions for safe money
    /// </summary>
    public abstract bool IsSecureKeyboardExclusions { get; }
    
    /// <summary>
    /// Get settings for secure keyboard or safe money
    /// </summary>
    /// <param name="serviceSettings">Service settings</param>
    /// <returns></returns>
    protected abstract ProtectionSettings GetProtectionSettings(ServiceSettings serviceSettings);
    
    /// <summary>
    /// Interaction request to open Secure keyboard exclusions
    /// </summary>
    public InteractionRequest EditExclusionInteractionRequest { get; } = new InteractionRequest();

    /// <summary>
    /// Initializes a new instance of the <see cref="SecureInputExclusionsViewModel"/> class
    /// </summary>
    /// <param name="backNavigationService">Navigation service</param>
    /// <param name="passwordAllowanceChecker">Password Allowance Checker</param>
    /// <param name="settings">Input user settings</param>
    /// <param name="secureInputExclusionItemFactory">Input exclusion item factory</param>
    /// <exception cref="ArgumentNullException">Thrown in cases of null arguments</exception>
    protected SecureInputExclusionsViewModel(BackNavigationService backNavigationService,
        IPasswordAllowanceChecker passwordAllowanceChecker,
        ICommitableConfigurableValue<UserSettings> settings,
        Func<SecureInputExclusionItem> secureInputExclusionItemFactory)
        : base(backNavigationService, passwordAllowanceChecker)
    {
        _secureInputExclusionItemFactory = Guard.EnsureArgumentIsNotNull(secureInputExclusionItemFactory, nameof(secureInputExclusionItemFactory));
        _settings = Guard.EnsureArgumentIsNotNull(settings, nameof(settings));
        // Routed through InUiAsync so the list rebuild in OnSettingsChanged is not run directly on
        // whichever thread raises ValueChanged.
        _settings.ValueChanged += (_, _) => InUiAsync(OnSettingsChanged);

        // Runs after _settings is assigned; the command predicates read SelectedItem, not
        // _settings.
        InitializeCommands();
    }
    
    /// <summary>
    /// <see cref="ItemListViewModelBase{TListItem,TSettingsItem}"/>
    /// </summary>
    protected override void OnSelectedItemChanged(SecureInputExclusionItem? oldItem, SecureInputExclusionItem? newItem)
    {
        base.OnSelectedItemChanged(oldItem, newItem);

        // Both can-execute predicates compare their parameter with flags of SelectedItem, so a new
        // selection must re-query them.
        _setScopeCommand.RaiseCanExecuteChanged();
        _setEnabledStateCommand.RaiseCanExecuteChanged();
    }
    
    /// <summary>
    /// <see cref="ItemListViewModelBase{TListItem,TSettingsItem}"/>
    /// </summary>
    protected override IList<UrlMasksListItemEx> GetSettingsItemList()
    {
        // Passing false skips cloning, so the returned wrappers reference the live mask entries of
        // the current value.
        var protectionSettings = GetProtectionSettings(_settings.Value.ServiceSettings);

        return GetUrlsList(protectionSettings, false);
    }

    /// <summary>
    /// <see cref="ItemListViewModelBase{TListItem,TSettingsItem}"/>
    /// </summary>
    protected override void ApplySettingsItemList(Action<IList<UrlMasksListItemEx>> change)
    {
        // Rebuilds the settings from the whole list: copy all entries, let the base apply its
        // change, then split the result back into the two collections by IsExclusion, keeping list
        // order.
        _settings.Configure(s =>
        {
            var protectionSettings = GetProtectionSettings(s.ServiceSettings);
            // Cloned so that the change mutates copies, not objects that the Clear calls below
            // detach from the settings.
            var list = GetUrlsList(protectionSettings, true);
            change(list);
            protectionSettings.Exclusions.UrlMasks.Clear();
            protectionSettings.Exclusions.UrlMasks
                .AddRange(list
                    .Where(i => i.IsExclusion)
                    .Select(item => item.Value)
                    .ToList());

            // Rows with IsExclusion false go to UserList; for example, list [A(false), B(true),
            // C(false)] becomes UserList [A, C] and Exclusions [B].
            protectionSettings.UserList.Value.UrlMasks.Clear();
            protectionSettings.UserList.Value.UrlMasks
                .AddRange(list
                    .Where(i => !i.IsExclusion)
                    .Select(item => item.Value)
                    .ToList());
        });
    }

    /// <summary>
    /// <see cref="ItemListViewModelBase{TListItem,TSettingsItem}"/>
    /// </summary>
    protected override UrlMasksListItemEx ConvertListItemToSettingsItem(SecureInputExclusionItem listItem)
    {
        // Rows carry no enabled flag, so any entry converted from a row is written with Enabled
        // set to true.
        var urlMaskSettingsItem = new UrlMasksListItemEnabledValue
        {
            Enabled = true,
            Value = new UrlMasksListItem
            {
                ApplyToWholeDomain = listItem.IsOnWholeWebsite,
                CreationDate = listItem.CreationDateTime,
                UrlMask = listItem.Address,
            }
        };
        return new UrlMasksListItemEx(urlMaskSettingsItem, listItem.IsExclusion);
    }
    
    /// <summary>
    /// <see cref="ItemListViewModelBase{TListItem,TSettingsItem}"/>
    /// </summary>
    protected override SecureInputExclusionItem ConvertSettingsItemToListItem(
        UrlMasksListItemEx settingsItem)
    {
        var urlMaskSettingsItem = settingsItem.Value;
        // SettingsType is not stored in the settings entry; it comes from which subclass is
        // running.
        var result = _secureInputExclusionItemFactory.Invoke();
        result.Address = urlMaskSettingsItem.Value.UrlMask;
        result.IsOnWholeWebsite = urlMaskSettingsItem.Value.ApplyToWholeDomain;
        result.IsExclusion = settingsItem.IsExclusion;
        result.CreationDateTime = urlMaskSettingsItem.Value.CreationDate;
        result.SettingsType = IsSecureKeyboardExclusions
            ? SecureInputSettingsType.SecureKeyboardSettings
            : SecureInputSettingsType.SafeMoneySettings;

        return result;
    }

    /// <summary>
    /// <see cref="ItemListViewModelBase{TListItem,TSettingsItem}"/>
    /// </summary>
    protected override bool IsEqualByKeyFields(SecureInputExclusionItem item1, SecureInputExclusionItem item2)
    {
        // The base class treats two rows as the same item when their addresses match; scope,
        // exclusion flag and date are ignored.
        return item1.Address == item2.Address;
    }
    
    /// <summary>
    /// <see cref="ItemListViewModelBase{TListItem,TSettingsItem}"/>
    /// </summary>
    protected override string ListItemToString(SecureInputExclusionItem listItem)
    {
        return listItem.Address;
    }
    
    /// <summary>
    /// Gets command 'Set for whole website/for exact URL'
    /// </summary>
    public ICommand SetScopeCommand => _setScopeCommand;

    /// <summary>
    /// Gets command 'Enabled/Disabled'
    /// </summary>
    public ICommand SetEnabledStateCommand => _setEnabledStateCommand;
    
    /// <summary>
    /// <see cref="ItemListViewModelBase{TListItem,TSettingsItem}"/>
    /// </summary>
    protected override bool HasChanges => _settings.HasChanges;
    
    /// <summary>
    /// <see cref="ItemListViewModelBase{TListItem,TSettingsItem}"/>
    /// </summary>
    protected override void EditListItem(UrlMasksListItemEx listItem, Action<UrlMasksListItemEx> commitCallback)
    {
        // A null listItem is allowed and reaches the dialog object as a null item.
        Guard.ArgumentIsNotNull(commitCallback, nameof(commitCallback));
        
        // The dialog gets list items, and its result is converted back to a settings item before
        // being passed to the base callback.
        var exclusionInteractionObject = new SecureInputExclusionInteractionObject(
            IsSecureKeyboardExclusions,
            listItem != null ? ConvertSettingsItemToListItem(listItem) : null,
            exclusion => commitCallback(ConvertListItemToSettingsItem(exclusion)),
            _secureInputExclusionItemFactory);

        EditExclusionInteractionRequest.Raise(exclusionInteractionObject);
    }

    /// <summary>
    /// <see cref="ItemListViewModelBase{TListItem,TSettingsItem}"/>
    /// </summary>
    protected override void OnConfirm()
    {
        _settings.Commit();
    }

    /// <summary>
    /// After a cancel this reports no changes; otherwise it follows the base CanConfirm.
    /// </summary>
    bool ICommitableViewModel.HasUncommitedChanges => !_ignoreUncommitedChanges && CanConfirm;
    /// <summary>
    /// Commits through the base Confirm rather than by calling _settings.Commit directly.
    /// </summary>
    void ICommitableViewModel.Commit() => Confirm();

    /// <summary>
    /// <see cref="ItemListViewModelBase{TListItem,TSettingsItem}"/>
    /// </summary>
    protected override void OnCancel()
    {
        // Set before the base cancel runs, so a HasUncommitedChanges query made during or after it
        // already reports false.
        _ignoreUncommitedChanges = true;
        base.OnCancel();
    }

    private void InitializeCommands()
    {
        _setScopeCommand = new DelegateCommand<bool?>(
            OnSetScope,
            CanSetScope);
        _setEnabledStateCommand = new DelegateCommand<bool?>(
            OnSetEnabledState,
            CanSetEnabledState);
    }
    
    private void OnSetScope(bool? isOnWholeWebsite)
    {
        // Value assumes a non-null parameter, which CanSetScope requires.
        SetOnWholeWebsiteValue(SelectedItem, isOnWholeWebsite!.Value);
    }

    private void OnSetEnabledState(bool? isExclusion)
    {
        SetIsExclusionValue(SelectedItem, isExclusion!.Value);
    }

    private bool CanSetScope(bool? isOnWholeWebsite)
    {
        // Enabled only when the parameter would change the selection: with IsOnWholeWebsite false,
        // true gives false == !true, so the command is enabled; false gives false == true, so it
        // is disabled; with no selection the null comparison is false.
        return isOnWholeWebsite != null && SelectedItem?.IsOnWholeWebsite == !isOnWholeWebsite;
    }

    private bool CanSetEnabledState(bool? isExclusion)
    {
        // Same rule as CanSetScope, applied to IsExclusion.
        return isExclusion != null && SelectedItem?.IsExclusion == !isExclusion;
    }
    
    private void SetOnWholeWebsiteValue(SecureInputExclusionItem exclusionItem, bool value)
    {
        Guard.ArgumentIsNotNull(exclusionItem, nameof(exclusionItem));
        
        // Returns before touching settings when the row already has the value, so the confirm
        // state is not raised needlessly.
        if (exclusionItem.IsOnWholeWebsite == value) return;

        exclusionItem.IsOnWholeWebsite = value;

        // Copied from SelectedItem before the lambda, which OnSetScope passes as exclusionItem.
        var itemIsExclusion = SelectedItem!.IsExclusion;
        var itemAddress = SelectedItem.Address;
        
        _settings.Configure(s =>
        { 
            var protectionSettings = GetProtectionSettings(s.ServiceSettings);
            var urls = GetUrlMasksCollection(protectionSettings, itemIsExclusion);

            // Matches the first entry with the same mask; if none exists, the row keeps its new
            // value but the settings stay unchanged.
            var index = urls.IndexOf(m => m.Value.UrlMask == itemAddress);
            if (index < 0)
            {
                return;
            }
                
            // The entry at that index is replaced with an edited deep copy, leaving the previous
            // object itself unmodified.
            var url = urls[index].DeepCopy();
            url.Value.ApplyToWholeDomain = value;
            urls[index] = url;
        });
        
        RaiseCanConfirmChanged();
    }

    private void SetIsExclusionValue(SecureInputExclusionItem exclusionItem, bool value)
    {
        Guard.ArgumentIsNotNull(exclusionItem, nameof(exclusionItem));

        if (exclusionItem.IsExclusion == value) return;

        exclusionItem.IsExclusion = value;
        var itemAddress = SelectedItem!.Address;
        
        _settings.Configure(s =>
        { 
            var protectionSettings = GetProtectionSettings(s.ServiceSettings);
            // value true moves the entry from UserList to Exclusions; false moves it the other
            // way.
            var collectionFrom = GetUrlMasksCollection(protectionSettings, !value);
            var collectionTo = GetUrlMasksCollection(protectionSettings, value);
            

            var index = collectionFrom.IndexOf(m => m.Value.UrlMask == itemAddress);
            if (index < 0)
            {
                return;
            }
            
            // Copied before RemoveAt so that the moved entry does not depend on the removed
            // object.
            var url = collectionFrom[index].DeepCopy();
            collectionFrom.RemoveAt(index);
            // If the target already holds the same mask, that entry is overwritten rather than
            // duplicated.
            index = collectionTo.IndexOf(m => m.Value.UrlMask == itemAddress);
            if (index >= 0)
            {
                collectionTo[index] = url;
                return;
            }

            collectionTo.Add(url);
        });
       
        RaiseCanConfirmChanged();
    }

    private IList<UrlMasksListItemEnabledValue> GetUrlMasksCollection(ProtectionSettings protectionSettings,
        bool isExclusion)
    {
        Guard.ArgumentIsNotNull(protectionSettings, nameof(protectionSettings));
        
        return isExclusion
            ? protectionSettings.Exclusions.UrlMasks
            : protectionSettings.UserList.Value.UrlMasks;
    }
    
    private IList<UrlMasksListItemEx> GetUrlsList(ProtectionSettings protectionSettings, bool cloneSourceItems)
    {
        Guard.ArgumentIsNotNull(protectionSettings, nameof(protectionSettings));

        // UserList entries come first (IsExclusion false), followed by Exclusions entries
        // (IsExclusion true).
        var exclusionsList = protectionSettings.UserList.Value.UrlMasks.AsEnumerable();
        var otherList = protectionSettings.Exclusions.UrlMasks.AsEnumerable();

        if (cloneSourceItems)
        {
            // Deep copies are made lazily inside Select and are materialized by ToList below.
            exclusionsList = exclusionsList.Select(m => m.DeepCopy());
            otherList = otherList.Select(m => m.DeepCopy());
        }

        return exclusionsList
            .Select(v => new UrlMasksListItemEx(v, false))
            .Concat(otherList.Select(v => new UrlMasksListItemEx(v, true)))
            .ToList();
    }
}
