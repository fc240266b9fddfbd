/*
 * An editable row for one application control rule. It shows the rule's name, category id, and
 * allowed and denied principals, plus a Status the user changes through SetRuleStatusCommand. A
 * deep copy of the incoming rule is kept. GetRule returns a fresh copy of it with only the state
 * taken from Status, so every other rule field passes through unchanged. System rules are
 * read-only.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using NorveVia.Kes.UI.EnterpriseApplicationControl;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl;
using NorveVia.UI.Common.Eka;
using NorveVia.UI.Core.Extensions;
using NorveVia.Kes.UI.Settings.Extensions;
using NorveVia.Platform.UI.Settings.ViewModel;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.EnterpriseApplicationControl.Items
{
    public sealed class RuleItemViewModel : CheckableListItemBase
    {
        public RuleItemViewModel(Rule rule, bool isNotAvailableCategory)
        {
            Guard.ArgumentIsNotNull(rule);
            // Copying means later changes to the caller's rule object don't alter what GetRule
            // returns.
            OriginalRule = rule.DeepCopy();

            IsSystem = rule.IsSystem;
            IsNotAvailableCategory = isNotAvailableCategory;
            Uid = rule.CategoryUid;
            Name = rule.Name;
            Status = rule.State.ToRuleStatus();
            AllowPrincipals = PrincipalsToPrincipalNamesString(rule.AllowPrincipals);
            DenyPrincipals = PrincipalsToPrincipalNamesString(rule.DenyPrincipals);

            // The command can run only with a non-null status, so a null parameter leaves Status
            // unchanged.
            SetRuleStatusCommand = new DelegateCommand<RuleStatus?>(
                status => Status = status.Value,
                status => status.HasValue);
        }

        /// <summary>
        /// Same as the main constructor with the category marked available, but Uid is then
        /// replaced by the attached category's Uid.
        /// </summary>
        public RuleItemViewModel(RuleWithCategory rule) : this(rule, false)
        {
            Guard.ArgumentIsNotNull(rule.Category);
            Uid = rule.Category.Uid;
        }

        public string Uid { get; }
        public bool IsSystem { get; }
        public bool IsNotAvailableCategory { get; }
        public string Name { get; }

        public RuleStatus Status
        {
            get => _status;
            set
            {
                if (_status != value)
                {
                    _status = value;
                    RaisePropertyChanged(nameof(Status));
                }
            }
        }

        public string AllowPrincipals { get; }
        public string DenyPrincipals { get; }
        public ICommand SetRuleStatusCommand { get; }

        public override bool IsValid()    
        {
            return !string.IsNullOrWhiteSpace(Name);
        }

        public override bool IsReadOnly() => IsSystem || base.IsReadOnly();

        internal Rule OriginalRule { get; }

        internal Rule GetRule()
        {
            // A new copy on each call keeps OriginalRule untouched and stops two returned rules
            // from sharing objects.
            Rule rule = OriginalRule.DeepCopy();
            rule.State = Status.ToRuleState();
            return rule;
        }

        /// <summary>
        /// Joins user names with a comma and a space, so principals named A and B give "A, B" and
        /// an empty list gives an empty string.
        /// </summary>
        private string PrincipalsToPrincipalNamesString(IEnumerable<Principal> principals)
            => string.Join(", ", Guard.EnsureArgumentIsNotNull(principals).Select(p => p.GetUserName()));

        private RuleStatus _status;
    }
}
