/*
 * Holds one permission of a rule: Allow, Block or Ask, whether it is inherited from a parent,
 * whether reporting is on, and the parent's permission. The constructor decodes the Inherit and
 * Log bits of a stored access flag, and ApplicationRuleActionExtensions.GetPermission encodes them
 * back. Changes made through the commands or the public setters raise Changed, which the owning
 * ApplicationRule uses to resolve inheritance. UpdateInheritedValue, the path by which that
 * resolution comes back in, raises only property notifications, so it doesn't loop back into
 * Changed.
 */
namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit
{
    using System;
    using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit;
    using NorveVia.Kis.UI.ApplicationControl.Enums;
    using System.Windows.Input;
    using NorveVia.Kis.UI.ApplicationControl.Enums;
    using NorveVia.Kis.UI.Services;
    using NorveVia.Kis.UI.Services.ApplicationControl;
    using NorveVia.Platform.UI.Shell.ApplicationControl;
    using NorveVia.UI.Framework.Exceptions;
    using NorveVia.UI.Framework.Extensions.Enums;
    using NorveVia.UI.Framework.Mvvm;

    public class ApplicationRuleAction : BaseViewModel
    {
        private bool _isInherited;
        private bool _isReportingEnabled;
        private ApplicationRuleActionPermissionType _permission;

        /// <summary>
        /// Flag 0 means not inherited and no reporting, with Allow as both the own and the parent
        /// permission.
        /// </summary>
        public ApplicationRuleAction() : this(0, ApplicationRuleActionPermissionType.Allow, ApplicationRuleActionPermissionType.Allow)
        {
        }

        public event EventHandler Changed = delegate { };

        public ApplicationRuleAction(
            uint accessFlag,
            ApplicationRuleActionPermissionType permissionType,
            ApplicationRuleActionPermissionType parentPermissionType)
        {
            _isInherited = accessFlag.HasFlag(HipsRuleFlags.Inherit);
            _isReportingEnabled = accessFlag.HasFlag(HipsRuleFlags.Log);
            _permission = permissionType;
            this.ParentPermissionType = parentPermissionType;

            // The three permission commands clear inheritance first, so a value picked explicitly
            // becomes the rule's own.
            SetAllowedCommand = new DelegateCommand(() => SetPermission(ApplicationRuleActionPermissionType.Allow));
            SetBlockedCommand = new DelegateCommand(() => SetPermission(ApplicationRuleActionPermissionType.Block));
            SetPromptCommand = new DelegateCommand(() => SetPermission(ApplicationRuleActionPermissionType.Ask));
            // Does nothing if the action is already inherited; the owner fills in the inherited
            // permission when it handles Changed.
            SetInheritedCommand = new DelegateCommand(() => IsInherited = true);
            // Auto mode is offered for every product type except TrustedDevices.
            IsAutoModeAvailable = FirewallRulePermissionTypeExtension.ProductType != Platform.UI.Shell.Services.ProductType.TrustedDevices;
        }

        public AutoModePolicy AutoModePolicy { get; set; }

        public bool IsDefault { get; set; }

        public bool IsInherited
        {
            get
            {
                return _isInherited;
            }

            set
            {
                // Setting the same value is a no-op, so no Changed is raised.
                if (_isInherited == value)
                {
                    return;
                }

                SetInherited(value);
                // Turning inheritance on clears reporting; turning it off leaves reporting as it
                // was.
                if (_isInherited)
                {
                    SetReportingEnabled(false);
                }

                this.Changed(this, EventArgs.Empty);
            }
        }

        public bool IsAutoModeAvailable { get; }

        public ICommand SetAllowedCommand { get; private set; }

        public ICommand SetBlockedCommand { get; private set; }

        public ICommand SetPromptCommand { get; private set; }

        public ICommand SetInheritedCommand { get; private set; }

        public ApplicationRuleActionPermissionTypeWithInheritense PermissionTypeWithInheritense
        {
            get
            {
                // Combines permission and inheritance into one of six display values; any other
                // permission value throws.
                switch (PermissionType)
                {
                    case ApplicationRuleActionPermissionType.Allow:
                        return IsInherited ?
                            ApplicationRuleActionPermissionTypeWithInheritense.AllowInherited :
                            ApplicationRuleActionPermissionTypeWithInheritense.Allow;
                    case ApplicationRuleActionPermissionType.Block:
                        return IsInherited ?
                            ApplicationRuleActionPermissionTypeWithInheritense.BlockInherited :
                            ApplicationRuleActionPermissionTypeWithInheritense.Block;
                    case ApplicationRuleActionPermissionType.Ask:
                        return IsInherited ?
                            ApplicationRuleActionPermissionTypeWithInheritense.AskInherited :
                            ApplicationRuleActionPermissionTypeWithInheritense.Ask;
                    default:
                        throw new UnexpectedValueException(PermissionType, null, "PermissionType");
                }
            }
        }

        public ApplicationRuleActionPermissionType PermissionType
        {
            get
            {
                return _permission;
            }

            set
            {
                // Unlike the other setters, this one raises Changed even when the value doesn't
                // change.
                _permission = value;
                RaisePropertyChanged("PermissionType");
                RaisePropertyChanged("PermissionTypeWithInheritense");
                this.Changed(this, EventArgs.Empty);
            }
        }

        public ApplicationRuleActionPermissionType ParentPermissionType { get; private set; }

        public bool IsReportingEnabled
        {
            get { return _isReportingEnabled; }
            set
            {
                if (_isReportingEnabled == value)
                {
                    return;
                }

                // A change to reporting through this setter also ends inheritance, which makes the
                // setting the rule's own.
                SetReportingEnabled(value);
                SetInherited(false);
                this.Changed(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Called by the owner with the parent's defined action. An inherited action copies the
        /// parent's permission and reporting, raising notifications only for values that differ; a
        /// non-inherited action keeps its own. ParentPermissionType is updated in both cases.
        /// </summary>
        public void UpdateInheritedValue(ApplicationRuleAction parentApplicationRuleAction)
        {
            if (IsInherited)
            {
                if (_permission != parentApplicationRuleAction.PermissionType)
                {
                    _permission = parentApplicationRuleAction.PermissionType;
                    RaisePropertyChanged("PermissionType");
                    RaisePropertyChanged("PermissionTypeWithInheritense");
                }

                if (this.IsReportingEnabled != parentApplicationRuleAction.IsReportingEnabled)
                {
                    this.SetReportingEnabled(parentApplicationRuleAction.IsReportingEnabled);
                }
            }

            this.ParentPermissionType = parentApplicationRuleAction.PermissionType;
            RaisePropertyChanged("ParentPermissionType");
        }

        private void SetPermission(ApplicationRuleActionPermissionType type)
        {
            // Inheritance is cleared before the permission is set, so the Changed raised by
            // PermissionType sees an action that is no longer inherited.
            ResetInheritance();
            this.PermissionType = type;
        }

        private void ResetInheritance()
        {
            _isInherited = false;
            RaisePropertyChanged("IsInherited");
            RaisePropertyChanged("PermissionTypeWithInheritense");
        }

        /// <summary>
        /// Sets the flag without raising Changed; callers raise Changed once, after all their
        /// updates.
        /// </summary>
        private void SetInherited(bool isInherited)
        {
            _isInherited = isInherited;
            RaisePropertyChanged("IsInherited");
            RaisePropertyChanged("PermissionTypeWithInheritense");
        }

        private void SetReportingEnabled(bool isReportingEnabled)
        {
            _isReportingEnabled = isReportingEnabled;
            RaisePropertyChanged("IsReportingEnabled");
        }
    }
}
