/*
 * A view model behind the context menu for one application permission entry. The four commands
 * (inherit, allow, ask, deny) and a change of the reporting flag each send a PermissionChange
 * value to every subscribed listener, in subscription order, with this instance as the sender.
 * ResetAccessMask reads the reporting and inherited state out of a raw mask through
 * AccessRuleMask. The parent permission type is read through the supplied getter on each access,
 * so the owner must call RaiseParentPermissionTypeChanged when that value moves. Listeners are
 * added through SubscribeToPermissionChanged and never removed by this class.
 */
using System;
using System.Collections.Generic;
using NorveVia.Kis.UI.ApplicationControl.Enums;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.UI.Shell.ApplicationControl;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.ApplicationControl.ViewModel
{
  public class AppPermissionContextMenuViewModel : BaseViewModel
  {
    private readonly Func<ApplicationRuleActionPermissionType> _parentPermissionTypeGetter;
    private bool _isReportingEnabled;
    private bool _isInherited;
    private readonly List<IPermissionChangedEventListener> _permissionChangedEventListeners = new List<IPermissionChangedEventListener>();

    public AppPermissionContextMenuViewModel(AccessRuleMask accessRuleMask, Func<ApplicationRuleActionPermissionType> parentPermissionTypeGetter)
    {
      Guard.ArgumentIsNotNull(accessRuleMask);
      Guard.ArgumentIsNotNull(parentPermissionTypeGetter);
      this.AccessRuleMask = accessRuleMask;
      this._parentPermissionTypeGetter = parentPermissionTypeGetter;
      // Fixed at construction: auto mode is unavailable only when the static product type is Home.
      this.IsAutoModeAvailable = !(FirewallRulePermissionTypeExtension.ProductType == ProductType.Home);
      this.InitializeCommands();
    }

    public bool IsAutoModeAvailable { get; }

    public bool IsDefault { get; set; }

    public AccessRuleMask AccessRuleMask { get; }

    /// <summary>
    /// Always returns AskToAllow, whatever the mask or other state holds.
    /// </summary>
    public AutoModePolicy AutoModePolicy => AutoModePolicy.AskToAllow;

    public bool IsInherited
    {
      get => this._isInherited;
      set => this.SetProperty(ref this._isInherited, value, nameof (IsInherited));
    }

    public bool IsReportingEnabled
    {
      get => this._isReportingEnabled;
      // Setting through this property passes a callback that sends a Log change to listeners, so a
      // user toggle is reported as a permission edit.
      set => this.SetProperty(ref this._isReportingEnabled, value, () => this.PermissionChanged(ApplicationRulesEdit.PermissionChange.Log), nameof (IsReportingEnabled));
    }

    /// <summary>
    /// Not cached: each read calls the getter, which is why bindings refresh only after
    /// RaiseParentPermissionTypeChanged.
    /// </summary>
    public ApplicationRuleActionPermissionType ParentPermissionType => this._parentPermissionTypeGetter();

    public void SubscribeToPermissionChanged(
      IPermissionChangedEventListener permissionChangedEventListener)
    {
      Guard.ArgumentIsNotNull(permissionChangedEventListener);
      this._permissionChangedEventListeners.Add(permissionChangedEventListener);
    }

    public System.Windows.Input.ICommand SetInheritedCommand { get; private set; }

    public System.Windows.Input.ICommand SetAllowedCommand { get; private set; }

    public System.Windows.Input.ICommand SetPromptCommand { get; private set; }

    public System.Windows.Input.ICommand SetBlockedCommand { get; private set; }

    public virtual void ResetAccessMask(uint accessMask)
    {
      bool isReportingEnabled = this.AccessRuleMask.IsReporingEnabled(accessMask);
      if (isReportingEnabled != this.IsReportingEnabled)
      {
        // Writes the backing field and raises the notification by hand, bypassing the setter, so a
        // reset from a mask updates the UI without sending a Log change back to listeners.
        this._isReportingEnabled = isReportingEnabled;
        this.RaisePropertyChanged("IsReportingEnabled");
      }
      // The IsInherited setter has no listener callback, so going through it here only raises a
      // property notification.
      this.IsInherited = this.AccessRuleMask.IsInherited(accessMask);
    }

    public void RaiseParentPermissionTypeChanged()
    {
      this.RaisePropertyChanged("ParentPermissionType");
    }

    private void InitializeCommands()
    {
      this.SetInheritedCommand = new DelegateCommand((Action) (() => this.PermissionChanged(ApplicationRulesEdit.PermissionChange.Inherit)));
      this.SetAllowedCommand = new DelegateCommand((Action) (() => this.PermissionChanged(ApplicationRulesEdit.PermissionChange.Allow)));
      this.SetPromptCommand = new DelegateCommand((Action) (() => this.PermissionChanged(ApplicationRulesEdit.PermissionChange.Ask)));
      this.SetBlockedCommand = new DelegateCommand((Action) (() => this.PermissionChanged(ApplicationRulesEdit.PermissionChange.Deny)));
    }

    private void PermissionChanged(
      ApplicationRulesEdit.PermissionChange permissionChange)
    {
      // Listeners run synchronously on the calling thread, in the order they subscribed.
      this._permissionChangedEventListeners.ForEach((System.Action<IPermissionChangedEventListener>) (listener => listener.ProcessPermissionChanged(this, permissionChange)));
    }
  }
}
