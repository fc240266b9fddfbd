using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;
using JetBrains.Annotations;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Settings.ViewModel.Common
{
    /// <summary>
    /// Bindable view model over policy settings. A property bound to "s => s.Field.Value", or named in
    /// BindLockedCheck, is locked while its policy value is Mandatory.
    /// </summary>
    public abstract class LockedPolicyBindableViewModel<TSettings> : BindableViewModel<TSettings>
        where TSettings : class
    {
        private readonly IDictionary<string, Func<TSettings, object>> _lockedChecks = new Dictionary<string, Func<TSettings, object>>();

        protected LockedPolicyBindableViewModel()
        {
        }

        protected LockedPolicyBindableViewModel(string traceComponent)
            : base(traceComponent)
        {
        }

        /// <summary>
        /// True while the user may change the property; read by the view through its name.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("IsEnabledProperty")]
        public bool this[string propertyName] => IsUnlockedProperty(propertyName);

        protected override void Bind<TValue>(
            string propertyName,
            Expression<Func<TSettings, TValue>> propertyExpression,
            Action<TValue> propertyChanged = null)
        {
            base.Bind(propertyName, propertyExpression, propertyChanged);

            // The policy value is the object whose Value the binding reads.
            if (propertyExpression.Body is MemberExpression { Expression: { } policy } member &&
                member.Member.Name == "Value" && policy != propertyExpression.Parameters[0])
            {
                AddLockedCheck(propertyName, policy, propertyExpression.Parameters[0]);
            }
        }

        protected void BindLockedCheck<TPolicy>([NotNull] string propertyName, [NotNull] Expression<Func<TSettings, TPolicy>> propertyExpr)
        {
            Guard.ArgumentIsNotNull(propertyName, nameof(propertyName));
            Guard.ArgumentIsNotNull(propertyExpr, nameof(propertyExpr));

            AddLockedCheck(propertyName, propertyExpr.Body, propertyExpr.Parameters[0]);
        }

        /// <summary>
        /// A property with no locked check is always unlocked.
        /// </summary>
        protected virtual bool IsUnlockedProperty(string propertyName)
        {
            if (propertyName == null || !_lockedChecks.TryGetValue(propertyName, out var policyGetter))
                return true;

            var policy = policyGetter(Model);
            var mandatory = policy?.GetType().GetProperty("Mandatory", BindingFlags.Public | BindingFlags.Instance);
            return mandatory == null || !(bool) mandatory.GetValue(policy);
        }

        private void AddLockedCheck(string propertyName, Expression policy, ParameterExpression parameter)
        {
            var getter = Expression.Lambda<Func<TSettings, object>>(Expression.Convert(policy, typeof(object)), parameter).Compile();
            _lockedChecks[propertyName] = getter;
        }
    }
}
