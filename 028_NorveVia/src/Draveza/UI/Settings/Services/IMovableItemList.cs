/*
 * Moves an item from one index to another for a given source object, returning a bool result.
 */
using System;

namespace NorveVia.Kis.UI.Settings.Services
{
	public interface IMovableItemList
	{
		Boolean MoveItem(Int32 from, Int32 to, Object source);
	}
}
