// ReSharper disable ExceptionNotDocumented
using System;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Services.Configurable
{
	/// <summary>
	/// A configurable value that can also push its state out through a callback given at
	/// construction, using the same clone function as the base.
	/// </summary>
	public class CommitableConfigurableValue<TValue> : ConfigurableValue<TValue>, ICommitableConfigurableValue<TValue>
	{
		private readonly Action<TValue> _commit;

		public CommitableConfigurableValue(TValue value, Action<TValue> commit, Func<TValue, TValue> clone) : base(value, clone)
		{
			_commit = commit;
		}

		/// <summary>
		/// Passes Value itself, not a clone, so the callback receives the live instance.
		/// </summary>
		public void Commit()
		{
			_commit.Invoke(Value);
		}
	}
}
