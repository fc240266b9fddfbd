// ReSharper disable ExceptionNotDocumented
using System;
using System.Collections.Generic;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Services.Configurable
{
	/// <summary>
	/// Keeps OriginalValue and a working Value as separate clones, where Value is the original with
	/// every recorded configurator applied in order. A transaction is a child that shares this
	/// lock, copies the current Value and follows it through ValueChanged; CommitTransaction
	/// replays the child's configurators here.
	/// </summary>
	public class ConfigurableValue<TValue> : IConfigurableValue<TValue>
	{
		private readonly Func<TValue, TValue> _clone;
		/// <summary>
		/// Null for a root value; set only on transaction children, where it redirects SyncRoot to
		/// the parent's lock.
		/// </summary>
		private readonly ConfigurableValue<TValue> _parent;
		private readonly List<Action<TValue>> _configurators = new List<Action<TValue>>();

		/// <summary>
		/// Transaction nesting depth; -1 marks a committed child, after which Configure,
		/// BeginTransaction and event subscription throw.
		/// </summary>
		private int _transactionNumber;

		public ConfigurableValue(TValue value, Func<TValue, TValue> clone) : this(clone)
		{
			InitializeSourceValue(value);
		}

		protected ConfigurableValue(Func<TValue, TValue> clone)
		{
			Guard.ArgumentIsNotNull(clone);
			_clone = clone;
		}

		private ConfigurableValue(ConfigurableValue<TValue> configurableValue, int transactionNumber) : this(configurableValue._clone)
		{
			_parent = configurableValue;
			_transactionNumber = transactionNumber;
			configurableValue.ValueChanged += OnValueChanged;
			InitializeSourceValue(configurableValue.Value);
		}

		protected void InitializeSourceValue(TValue value)
		{
			Guard.ArgumentIsNotNull(value, "Value can't be null.");
			// Separate clones stop configurators, which mutate Value in place, from touching
			// OriginalValue.
			OriginalValue = Clone(value);
			Value = Clone(value);
		}

		#region IConfigurableValue<TValue>

		public TValue Value { get; private set; }

		public event Action<TValue, TValue> ValueChanged
		{
			add
			{
				CheckInvalidState();
				_valueChanged += value;
			}
			remove
			{
				_valueChanged -= value;
			}
		}

		public TValue OriginalValue { get; private set; }

		public bool HasChanges
		{
			get
			{
				lock (SyncRoot)
				{
					return !OriginalValue.Equals(Value);
				}
			}
		}

		public event Action Configured
		{
			add
			{
				CheckInvalidState();
				_valueConfigured += value;
			}
			remove
			{
				_valueConfigured -= value;
			}
		}

		public void UpdateValue(TValue value)
		{
			Guard.ArgumentIsNotNull(value, "Value can't be null.");
			// The new value becomes the baseline and pending configurators are replayed on a fresh
			// clone, so edits survive a source update.
			OriginalValue = Clone(value);
			ReloadValue(Clone(value));
			RaiseConfigured();
		}

		public void Discard()
		{
			// Clearing first means ReloadValue applies nothing, and Value returns to a plain clone
			// of OriginalValue.
			ClearConfigurators();
			ReloadValue(Clone(OriginalValue));
		}

		public virtual void Configure(Action<TValue> configure)
		{
			Guard.ArgumentIsNotNull(configure);
			CheckInvalidState();
			lock (SyncRoot)
			{
				configure.Invoke(Value);
				_configurators.Add(configure);
				// If the edit leaves Value equal to OriginalValue, all recorded configurators are
				// dropped, since together they amount to no change.
				if (!HasChanges) ClearConfigurators();
			}
			RaiseConfigured();
		}

		public IConfigurableValue<TValue> BeginTransaction()
		{
			CheckInvalidState();
			return new ConfigurableValue<TValue>(this, _transactionNumber + 1);
		}

		public void CommitTransaction(IConfigurableValue<TValue> transaction)
		{
			Guard.ArgumentIsNotNull(transaction);
			Guard.ArgumentIsInstanceOfType<ConfigurableValue<TValue>>(transaction, "Not supported transaction.");

			var configurableValue = (ConfigurableValue<TValue>)transaction;
			Guard.Argument(ReferenceEquals(configurableValue._parent, this), "Attempt to complete a transaction that is not a child.");

			CheckInvalidState();

			TValue value;
			lock (SyncRoot)
			{
				Action<TValue>[] configurators;
				// Parent and child resolve to the same SyncRoot object, so this nested lock
				// re-enters one monitor.
				lock (configurableValue.SyncRoot)
				{
					configurators = configurableValue._configurators.ToArray();
					configurableValue.ClearConfigurators();
				}
				ValueChanged -= configurableValue.OnValueChanged;
				configurableValue._transactionNumber = -1;
				configurators.ForEach(configure => configure.Invoke(Value));
				_configurators.AddRange(configurators);
				if (!HasChanges) ClearConfigurators();
			}
			RaiseConfigured();
			// Rebuilds Value from a fresh clone of its base (the parent's Value for a nested
			// transaction, otherwise OriginalValue) with all configurators, raising ValueChanged
			// if the result differs.
			value = Clone(_parent != null ? _parent.Value : OriginalValue);
			ReloadValue(value);
		}

		public Action<TValue> GetModificator()
		{
			Action<TValue>[] configurators;
			lock (SyncRoot)
			{
				configurators = _configurators.ToArray();
			}
			// The array is a snapshot, so configurators added or cleared later do not change the
			// returned action; several run in recorded order.
			switch (configurators.Length)
			{
				case 0:
					return _ => { };
				case 1:
					return configurators[0];
				default:
					return value => configurators.ForEach(c => c.Invoke(value));
			}
		}

		#endregion

		private void OnValueChanged(TValue oldValue, TValue newValue)
		{
			// A child takes the parent's new Value as its own baseline and replays its pending
			// configurators on it.
			UpdateValue(newValue);
		}

		private void ReloadValue(TValue value)
		{
			TValue oldValue;
			lock (SyncRoot)
			{
				oldValue = Value;
				Value = Apply(value);
				if (!HasChanges) ClearConfigurators();
			}
			// Compared with TValue.Equals; no event fires when the rebuilt value equals the
			// previous one.
			if (oldValue.Equals(Value)) return;
			RaiseValueChanged(oldValue, Value);
		}


		private event Action<TValue, TValue> _valueChanged;
		private event Action _valueConfigured;

		private void RaiseValueChanged(TValue oldValue, TValue newValue)
		{
			_valueChanged?.Invoke(oldValue, newValue);
		}

		private void RaiseConfigured()
		{
			_valueConfigured?.Invoke();
		}

		protected TValue Apply(TValue value)
		{
			lock (SyncRoot)
			{
				// Configurators mutate the given instance in place, so the same object is
				// returned.
				foreach (var item in _configurators) item.Invoke(value);
			}
			return value;
		}

		protected void ClearConfigurators()
		{
			lock (SyncRoot)
			{
				_configurators.Clear();
			}
		}

		private TValue Clone(TValue value)
		{
			return _clone(value);
		}
		// ReSharper disable ExceptionNotDocumentedOptional
		private void CheckInvalidState()
		{
			// Roots start at 0 and children at their parent's number plus one, so only a committed
			// child holds -1.
			if (_transactionNumber == -1) throw new InvalidOperationException("Invalid state. Already committed.");
		}
		// ReSharper restore ExceptionNotDocumentedOptional
		protected object SyncRoot => _parent?.SyncRoot ?? _configurators;
	}
}
