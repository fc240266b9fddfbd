/*
 * Turns any configurable value's transaction into one that can commit itself. If the transaction
 * returned by BeginTransaction already supports Commit it is returned as is. Otherwise it is
 * wrapped so that Commit hands the transaction back to the value that created it.
 */
using System;

using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Services.Configurable
{
    public static class ConfigurableValueExtensions
    {
        public static ICommitableConfigurableValue<TValue> BeginCommitableTransaction<TValue>(
            this IConfigurableValue<TValue> configurableValue)
        {
            Guard.ArgumentIsNotNull(configurableValue, nameof(configurableValue));
            var transaction = configurableValue.BeginTransaction();
            // The type check avoids wrapping twice, for example when the transaction is a
            // ConfigurableSettings instance that already commits itself.
            return transaction is ICommitableConfigurableValue<TValue> commitable
                ? commitable
                : new TransactionWrapper<TValue>(configurableValue, transaction);
        }

        /// <summary>
        /// Forwards every member to the inner transaction, except Commit, which goes through the
        /// parent that began it.
        /// </summary>
        private class TransactionWrapper<TValue> : ICommitableConfigurableValue<TValue>
        {
            private readonly IConfigurableValue<TValue> _parent;
            private readonly IConfigurableValue<TValue> _configurableValue;

            internal TransactionWrapper(IConfigurableValue<TValue> parent,
                IConfigurableValue<TValue> configurableValue)
            {
                Guard.ArgumentIsNotNull(parent, nameof(parent));
                Guard.ArgumentIsNotNull(configurableValue, nameof(configurableValue));
                
                _parent = parent;
                _configurableValue = configurableValue;
            }

            public TValue Value => _configurableValue.Value;
            public TValue OriginalValue => _configurableValue.OriginalValue;
            public bool HasChanges => _configurableValue.HasChanges;
            public event Action<TValue, TValue> ValueChanged
            {
                add => _configurableValue.ValueChanged += value;
                remove => _configurableValue.ValueChanged -= value;
            }

            public event Action Configured
            {
                add => _configurableValue.Configured += value;
                remove => _configurableValue.Configured -= value;
            }
            /// <summary>
            /// A nested transaction is begun on the inner transaction, not on the parent, so it
            /// layers on top of the edits made here.
            /// </summary>
            public IConfigurableValue<TValue> BeginTransaction() => _configurableValue.BeginTransaction();
            public void CommitTransaction(IConfigurableValue<TValue> transaction) => 
                _configurableValue.CommitTransaction(transaction);

            public Action<TValue> GetModificator() => _configurableValue.GetModificator();
            public void Configure(Action<TValue> configure) => _configurableValue.Configure(configure);
            public void Discard() => _configurableValue.Discard();

            /// <summary>
            /// The inner transaction cannot commit itself, so the parent's CommitTransaction is
            /// what applies its edits.
            /// </summary>
            public void Commit() => _parent.CommitTransaction(_configurableValue);
        }
    }
}
