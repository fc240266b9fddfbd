/*
 * Wraps an application or group record as a node of a tree view model, copying its identity, flags
 * and launch chain once at construction. Nodes are linked through AddChild and RemoveChild, which
 * keep each child's ParentOption pointing at its current parent. Listeners registered with
 * SubscribeOnEvents are called in registration order when custom-rule status, self-start
 * permission or inherited properties change. A rule change first marks the node and its whole
 * subtree invalid, then revalidates those nodes and notifies each one, so descendants learn that
 * inherited settings may differ.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using JetBrains.Annotations;
using NorveVia.Kis.UI.ApplicationControl.Service;
using NorveVia.Kis.UI.ApplicationControl.Service.ApplicationManager;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.Platform.NativeInterop.Enums.Hips;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationManager
{
    /// <summary>
    /// Элемент дерева приложений
    /// </summary>
    public sealed class ApplicationWrapper : BaseViewModel, ITreeModel
    {
        public ApplicationWrapper(
            [NotNull] Application application,
            [NotNull] Option<ApplicationWrapper> parentOption)
        {
            // With no parent, the application's own Id is compared instead, so a parentless node
            // is a root group only when its own Id equals RootApplicationGroupId; a node whose
            // parent has that Id is flagged as well.
            var parentIdOption = parentOption.HasValue ? parentOption.Value.Id : application.Id;

            InheritedPropertiesAreValid = true;

            Id = application.Id;
            ApplicationId = application.GetApplicationId();
            Name = application.Name;
            IsGroup = application.IsGroup;
            IsTemplateApplication = application.IsTemplateApplication();
            IsRootGroup = parentIdOption == HipsConstants.RootApplicationGroupId;
            IsLaunchChain = application.IsLaunchChain();
            // A non-chain entry gets a one-element chain holding its own Id; ToArray copies the
            // chain here, so later changes to the source sequence do not show in this node.
            LaunchChain = IsLaunchChain ? application.LaunchChain.ToArray() : [Id];
            RestrictionGroup = (RestrictionGroup) application.RestrictionGroup;
            Flags = application.Flags;
            CategorizationSource = application.CategorizationVerdict;

            ParentOption = parentOption;
        }

        public bool HasCustomRules { get; set; }

        public ulong Flags { get; }

        /// <summary>
        /// Id-identifier of application in driver
        /// </summary>
        public ulong Id { get; }

        /// <summary>
        /// Id-identifier in user mode drevice
        /// </summary>
        public ulong ApplicationId { get; }

        /// <summary>
        /// Name or path of application or group
        /// </summary>
        public string Name { get; }

        public bool IsGroup { get; }

        public bool IsApplication => !IsGroup && !IsTemplateApplication;

        public bool IsTemplateApplication { get; }

        public bool IsRootGroup { get; }

        public bool IsNotControlled => Id == HipsConstants.UntrackedApplicationId;

        public bool IsGroupByUser => Flags.HasFlag(ApplicationFlags.UserCreatedGroup);

        public RestrictionGroup RestrictionGroup { get; }

        public bool IsSystemApplication => Flags.HasFlag(ApplicationFlags.ApplicationFromSystemGroups);

        public CategorizationVerdict CategorizationSource { get; }

        public ObservableCollection<ApplicationWrapper> Children { get; } = [];

        public bool IsLaunchChain { get; }

        public IEnumerable<ulong> LaunchChain { get; }

        public Option<ApplicationWrapper> ParentOption { get; private set; }

        public bool InheritedPropertiesAreValid { get; private set; }

        public void AddChild(ApplicationWrapper applicationWrapper)
        {
            // A node may not become its own child or appear twice in the list.
            Guard.Argument(!ReferenceEquals(this, applicationWrapper));
            Guard.Argument(!Children.Contains(applicationWrapper));

            Children.Add(applicationWrapper);
            applicationWrapper.ParentOption = Option.Some(this);

            ApplicationManagerTracer.TraceInformation("Added child {0} to {1}", applicationWrapper, this);

            Guard.Assert(Children.Contains(applicationWrapper));
        }

        public void RemoveChild(ApplicationWrapper applicationWrapper)
        {
            if (Children.Remove(applicationWrapper))
            {
                ApplicationManagerTracer.TraceInformation("Removed child {0} from {1}", applicationWrapper, this);
            }
            else
            {
                ApplicationManagerTracer.TraceWarning("Can't remove child {0} from {1}, not found in children list",
                    applicationWrapper, this);
            }

            // The parent link is cleared even when the child was not found, so the node passed in
            // ends up parentless either way.
            applicationWrapper.ParentOption = Option.None<ApplicationWrapper>();

            Guard.Assert(!Children.Contains(applicationWrapper));
            Guard.Assert(!applicationWrapper.ParentOption.HasValue);
        }

        /// <summary>
        /// Ids print as hex padded to at least 8 digits (Id 255 gives 0x000000FF), and the hash
        /// code helps tell apart wrappers that share an Id.
        /// </summary>
        public override string ToString() =>
            string.Format("(id 0x{0:X8}; hash 0x{1:X8}; name {2}; launch chain {3})", Id, GetHashCode(), Name,
                string.Join(", ", LaunchChain.Select(applicationId => "0x" + applicationId.ToString("X8"))));

        public void SubscribeOnEvents(IApplicationWrapperEventsListener eventListener)
        {
            Guard.ArgumentIsNotNull(eventListener);

            // Listeners stay for the node's lifetime with no duplicate check, so subscribing the
            // same listener twice yields two calls per event.
            _eventListeners.Enqueue(eventListener);
        }

        public void SelfStartPermissionChanged() =>
            _eventListeners.ForEach(listener => listener.OnSelfStartPermissionChangedEvent());

        public void OnExclusionsChange(bool hasCustomRules)
            => CustomRulesChanged(hasCustomRules);

        /// <summary>
        /// Invalidation must run before the update, because the update notifies only nodes whose
        /// flag is false; in the reverse order, no inherited-property event would fire.
        /// </summary>
        public void OnRuleChange(RuleChange ruleChange, bool hasCustomRules)
        {
            CustomRulesChanged(hasCustomRules);

            InvalidateInheritedProperties();
            UpdateInheritedProperties(ruleChange);
        }

        /// <summary>
        /// The wrapper serves as its own tree model: its children are the top-level items, and the
        /// wrapper itself is not among the roots.
        /// </summary>
        IEnumerable ITreeModel.Roots
        {
            get
            {
                Guard.ArgumentIsNotNull(Children);
                return Children;
            }
        }

        IEnumerable ITreeModel.GetChildren(object parent)
        {
            Guard.ArgumentIsNotNull(parent);

            // The tree passes back items it got from Roots or from earlier calls; any object that
            // is not an ApplicationWrapper causes an InvalidCastException.
            var children = ((ApplicationWrapper) parent).Children;
            Guard.ArgumentIsNotNull(children);
            return children;
        }

        private void CustomRulesChanged(bool hasCustomRules)
        {
            // Listeners hear only real transitions; passing the current value again does nothing.
            if (HasCustomRules != hasCustomRules)
            {
                HasCustomRules = hasCustomRules;
                _eventListeners.ForEach(listener => listener.OnCustomRulesChangedEvent());
            }
        }

        private void InheritedPropertiesChanged(RuleChange ruleChange)
            => _eventListeners.ForEach(listener => listener.OnInheritedPropertiesChangedEvent(ruleChange));

        private void UpdateInheritedProperties(RuleChange ruleChange)
        {
            // Only nodes still marked invalid are handled, which after
            // InvalidateInheritedProperties means this node and every descendant. Setting the flag
            // back to true before notifying means a node that appears twice in the sequence is
            // notified only once.
            foreach (var applicationWrapper in (new[] { this }).Concat(this.ToEnumerableAtDepthFirst<ApplicationWrapper>())
                                                               .Where(aw => !aw.InheritedPropertiesAreValid))
            {
                applicationWrapper.InheritedPropertiesAreValid = true;
                applicationWrapper.InheritedPropertiesChanged(ruleChange);
            }
        }

        private void InvalidateInheritedProperties()
        {
            // Recurses through Children, so the whole subtree below this node is marked, not just
            // its direct children.
            InheritedPropertiesAreValid = false;
            foreach (var child in Children)
                child.InvalidateInheritedProperties();
        }

        private readonly ConcurrentQueue<IApplicationWrapperEventsListener> _eventListeners = [];
    }
}
