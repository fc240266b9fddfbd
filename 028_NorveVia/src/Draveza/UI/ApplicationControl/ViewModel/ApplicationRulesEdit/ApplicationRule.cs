/*
 * Represents one application rule as an editable view model with four permissions (read, write,
 * create, delete) and child rules that form a tree. Each permission setter hooks the action's
 * Changed event. A change then resolves that action's inherited value from the settings, raises
 * this rule's Changed, and re-resolves the same permission through all descendants. AddChild
 * forwards each child's Changed to its parent, so a change anywhere in the tree reaches the root's
 * listeners.
 */
namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit
{
    using System;
    using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit;
    using NorveVia.Kis.UI.ApplicationControl.Enums;
    using System.Collections.ObjectModel;
    using System.Windows.Input;
    using NorveVia.Kis.UI.ApplicationControl.Enums;
    using NorveVia.Kis.UI.Services.ApplicationControl;
    using NorveVia.Platform.NativeInterop.Structs;
    using NorveVia.UI.Core.Events;
    using NorveVia.UI.Framework.Eka.Optional;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Mvvm;

    public class ApplicationRule : BaseViewModel
    {
        /// <summary>
        /// Fixed at construction and used for inheritance lookups; it is separate from the settable
        /// ApplicationId property, which ToHipsRuleItem writes out.
        /// </summary>
        private readonly ulong _applicationId;
        private ApplicationRuleAction _readRuleAction;
        private ApplicationRuleAction _writeRuleAction;
        private ApplicationRuleAction _createRuleAction;
        private ApplicationRuleAction _deleteRuleAction;
        private readonly CHipsSettings _hipsSettings;

        /// <summary>
        /// Starts with an empty handler so it can be raised without a null check.
        /// </summary>
        public event DataEventHandler<ApplicationRule> Changed = (o, e) => { };

        public ApplicationRule(CHipsSettings hipsSettings, ulong applicationId)
        {
            Guard.ArgumentIsNotNull(hipsSettings, null, "hipsSettings");
            this._applicationId = applicationId;
            this._hipsSettings = hipsSettings;
            this.Childs = new ObservableCollection<ApplicationRule>();
        }

        /// <summary>
        /// When true and ResourceId2 isn't 0, inherited values are looked up by ResourceId2 instead
        /// of ResourceId.
        /// </summary>
        public bool UseResourceId2ForGettingsParentAccesMask { get; set; }

        public ulong ResourceId { get; set; }

        public ulong ResourceId2 { get; set; }

        public ApplicationRuleAction ReadPermission
        {
            get { return _readRuleAction; }
            set
            {
                _readRuleAction = value;

                // Assigning null stores null and raises no property change; each non-null
                // assignment adds another Changed handler to the action.
                if (value != null)
                {
                    _readRuleAction.Changed += (o, e) => OnPermissionChanged(ApplicationRuleActionType.Read);
                    RaisePropertyChanged("ReadPermission");
                }
            }
        }

        public ApplicationRuleAction WritePermission
        {
            get { return _writeRuleAction; }
            set
            {
                _writeRuleAction = value;

                // The same pattern as ReadPermission, tagged as Write so that only write
                // inheritance is re-resolved.
                if (value != null)
                {
                    _writeRuleAction.Changed += (o, e) => OnPermissionChanged(ApplicationRuleActionType.Write);
                    RaisePropertyChanged("WritePermission");
                }
            }
        }

        public ApplicationRuleAction DeletePermission
        {
            get { return _deleteRuleAction; }
            set
            {
                _deleteRuleAction = value;

                if (value != null)
                {
                    _deleteRuleAction.Changed += (o, e) => OnPermissionChanged(ApplicationRuleActionType.Delete);
                    RaisePropertyChanged("DeletePermission");
                }
            }
        }

        public ApplicationRuleAction CreatePermission
        {
            get { return _createRuleAction; }
            set
            {
                _createRuleAction = value;

                if (value != null)
                {
                    _createRuleAction.Changed += (o, e) => OnPermissionChanged(ApplicationRuleActionType.Create);
                    RaisePropertyChanged("CreatePermission");
                }
            }
        }

        public bool Enabled { get; set; }

        public ulong RuleId { get; set; }

        public ulong ApplicationId { get; set; }

        public string ApplicationName { get; set; }

        public bool IsCustomResourceName { get; set; }

        public bool IsCustomResource2Name { get; set; }

        public string CustomResource2Name { get; set; }

        public string CustomResourceName { get; set; }

        public HipsResource Resource { get; set; }

        public HipsResource Resource2 { get; set; }

        public bool IsDefault { get; set; }

        public ObservableCollection<ApplicationRule> Childs { get; private set; }

        public bool IsKnowledgeBaseArticleAvailable { get; set; }

        public ICommand OpenKnowledgeBaseArticleCommand { get; set; }

        public void AddChild(ApplicationRule rule)
        {
            this.Childs.Add(rule);
            // Child changes are re-raised with the child as sender, so listeners on the root also
            // hear changes deep in the tree.
            rule.Changed += (o, e) => Changed(o, e);
        }

        /// <summary>
        /// Any action type other than Read, Write or Create falls through to DeletePermission.
        /// </summary>
        private static ApplicationRuleAction GetApplicationRuleAction(ApplicationRule rule, ApplicationRuleActionType actionType)
        {
            Guard.ArgumentIsNotNull(rule, null, "rule");

            switch (actionType)
            {
                case ApplicationRuleActionType.Read:
                    return rule.ReadPermission;
                case ApplicationRuleActionType.Write:
                    return rule.WritePermission;
                case ApplicationRuleActionType.Create:
                    return rule.CreatePermission;
                default:
                    return rule.DeletePermission;
            }
        }

        /// <summary>
        /// This rule's own inherited value is resolved before Changed is raised, so listeners read
        /// the final permission; children are updated afterwards, and their updates raise no
        /// Changed.
        /// </summary>
        private void OnPermissionChanged(ApplicationRuleActionType actionType)
        {
            UpdateInheritedValue(actionType);
            this.Changed(this, new DataEventArgs<ApplicationRule>(this));
            UpdateChildPermissions(actionType);
        }

        /// <summary>
        /// Acts only on an inherited action. With ResourceId 10, ResourceId2 51 and the flag set,
        /// the lookup uses 51; with ResourceId2 at 0 it stays 10. When no defined rule is found, or
        /// it is null, the action is left unchanged.
        /// </summary>
        private void UpdateInheritedValue(ApplicationRuleActionType actionType)
        {
            var applicationRuleAction = GetApplicationRuleAction(this, actionType);
            if (!applicationRuleAction.IsInherited)
                return;
            var id = ResourceId;
            if (this.UseResourceId2ForGettingsParentAccesMask
                && this.ResourceId2 != 0)
            {
                id = this.ResourceId2;
            }

            Option<ApplicationRuleAction> definedApplicationRule = this._hipsSettings.TryGetDefinedApplicationRule(actionType, id, this._applicationId);
            if (!definedApplicationRule.HasValue)
                return;
            var data = definedApplicationRule.Value;
            if (data == null)
                return;
            applicationRuleAction.UpdateInheritedValue(data);
        }

        /// <summary>
        /// Recurses through the whole subtree; each descendant re-resolves only this one action
        /// type, and only if that action is inherited.
        /// </summary>
        private void UpdateChildPermissions(ApplicationRuleActionType actionType)
        {
            foreach (ApplicationRule child in this.Childs)
            {
                child.UpdateInheritedValue(actionType);
                child.UpdateChildPermissions(actionType);
            }
        }
    }
}
