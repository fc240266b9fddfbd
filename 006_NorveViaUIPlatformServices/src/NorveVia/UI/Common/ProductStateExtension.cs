/*
 * Translates ProductState values to BasesState through one fixed table, and back again by scanning
 * that same table.
 */
using System.Collections.Generic;
using System.Linq;

using NorveVia.UI.Common;
using NorveVia.UI.Platform.Services;

namespace NorveVia.UI.Common
{
	public static class ProductStateExtension
	{
		/// <summary>
		/// Both grace states map to OldInGracePeriod, so the reverse lookup can return several states.
		/// </summary>
		private static readonly Dictionary<ProductState, BasesState> _productStateToBasesStateMapping = new()
		{
			{ ProductState.UpdateNeedReboot,     BasesState.UpdatedAndRebootNeeded },
			{ ProductState.ProductNeedRestart,   BasesState.UpdatedAndProductRestartNeeded },
			{ ProductState.BasesVeryOld,         BasesState.VeryOld },
			{ ProductState.BasesVeryOldGrace,    BasesState.OldInGracePeriod },
			{ ProductState.BasesOldGrace,        BasesState.OldInGracePeriod },
			{ ProductState.BasesOld,             BasesState.Old },
			{ ProductState.BasesCorrupted,       BasesState.Corrupted },
			{ ProductState.SomeBasesNeedUpdate,  BasesState.SomeBasesNeedUpdate },
		};

		/// <summary>
		/// Only the eight listed states are mapped; any other ProductState makes the indexer throw
		/// KeyNotFoundException.
		/// </summary>
		public static BasesState ToBasesState(this ProductState productState)
		{
			return _productStateToBasesStateMapping[productState];
		}

		/// <summary>
		/// Builds a new list on each call by filtering the table. A BasesState that appears in no
		/// entry gives an empty list, not an error.
		/// </summary>
		public static IReadOnlyCollection<ProductState> GetProductStates(this BasesState basesState)
		{
			return _productStateToBasesStateMapping
				.Where(pair => pair.Value == basesState)
				.Select(pair => pair.Key)
				.ToList();
		}
	}
}
