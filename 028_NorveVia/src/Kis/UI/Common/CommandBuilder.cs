/*
 * Wraps delegates into WPF ICommand objects whose enabled state and action depend on a collection
 * of items. The parameter-based overloads receive the collection as the command parameter. The
 * getter-based overloads call collectionGetter each time the command is queried or run. "Single"
 * commands are enabled only for exactly one item and act on it. "Any" commands need at least one
 * item and act on each in turn. "All" passes the whole collection at once. Each overload without
 * canExecute forwards to the full one with an always-true predicate.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using NorveVia.UI.Core;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Framework.Guards;
using Command = System.Windows.Input.ICommand;

namespace NorveVia.Kis.UI.Common
{
	public class CommandBuilder
	{
		public static Command GetCommandWithParamsForSingle<T>(Action<T> singleElementAction) where T : class
		{
			return GetCommandWithParamsForSingle(singleElementAction, _ => true);
		}

		public static Command GetCommandWithParamsForSingle<T>(Action<T> singleElementAction, Func<T, bool> canExecute) where T : class
		{
			Guard.ArgumentIsNotNull(singleElementAction);
			Guard.ArgumentIsNotNull(canExecute);

			// The && short-circuit means canExecute only ever sees a non-null collection holding
			// exactly one item, so First cannot fail inside it.
			return new RelayCommand<IEnumerable>(
				(IEnumerable items) =>
				{
					Guard.ArgumentIsNotNull(items);
					// Cast<T> throws InvalidCastException when the item is not a T.
					singleElementAction(items.Cast<T>().First());
				},
				items => CanExecuteSingle(items) && canExecute(items.Cast<T>().First()));
		}

		public static Command GetCommandForAny<T>(Action<T> singleElementAction) where T : class
		{
			return GetCommandForAny(singleElementAction, _ => true);
		}

		public static Command GetCommandForAny<T>(Action<T> singleElementAction, Func<T, bool> canExecute) where T : class
		{
			Guard.ArgumentIsNotNull(singleElementAction);
			Guard.ArgumentIsNotNull(canExecute);

			return new RelayCommand<IEnumerable>(
				(IEnumerable items) =>
				{
					// Items are cast lazily, so a non-T item throws only when reached, after the
					// earlier items have already been acted on.
					foreach (var item in items.Cast<T>())
					{
						singleElementAction(item);
					}
				},
				items => CanExecuteCollection(items) && items.Cast<T>().All(canExecute));
		}

		public static Command GetCommandForSingle<T>(Func<IEnumerable> collectionGetter, Action<T> singleElementAction)
		{
			return GetCommandForSingle(collectionGetter, singleElementAction, () => true);
		}

		public static Command GetCommandForSingle<T>(Func<IEnumerable> collectionGetter, Action<T> singleElementAction, Func<bool> canExecute)
		{
			Guard.ArgumentIsNotNull(collectionGetter);
			Guard.ArgumentIsNotNull(singleElementAction);
			Guard.ArgumentIsNotNull(canExecute);

			// The collection is fetched separately for the check and for execution, so the action
			// works on the contents at execution time.
			return new RelayCommand(
				() => singleElementAction(collectionGetter().Cast<T>().First()),
				() => CanExecuteSingle(collectionGetter()) && canExecute());
		}

		public static Command GetCommandForAny<T>(Func<IEnumerable> collectionGetter, Action<T> singleElementAction)
		{
			return GetCommandForAny(collectionGetter, singleElementAction, () => true);
		}

		public static Command GetCommandForAny<T>(Func<IEnumerable> collectionGetter, Action<T> singleElementAction, Func<bool> canExecute)
		{
			Guard.ArgumentIsNotNull(collectionGetter);
			Guard.ArgumentIsNotNull(singleElementAction);
			Guard.ArgumentIsNotNull(canExecute);

			return new RelayCommand(
				() =>
				{
					foreach (var item in collectionGetter().Cast<T>())
					{
						singleElementAction(item);
					}
				},
				() => CanExecuteCollection(collectionGetter()) && canExecute());
		}

		public static Command GetCommandForAll(Func<IEnumerable> collectionGetter, Action<IEnumerable> allElementAction)
		{
			return GetCommandForAll(collectionGetter, allElementAction, () => true);
		}

		public static Command GetCommandForAll(Func<IEnumerable> collectionGetter, Action<IEnumerable> allElementAction, Func<bool> canExecute)
		{
			Guard.ArgumentIsNotNull(collectionGetter);
			Guard.ArgumentIsNotNull(allElementAction);
			Guard.ArgumentIsNotNull(canExecute);

			return new RelayCommand(
				() => allElementAction(collectionGetter()),
				() => CanExecuteCollection(collectionGetter()) && canExecute());
		}

		/// <summary>
		/// True when items is non-null and at least one element passes filter. For example, three
		/// items with one passing give count 3 and checkedCount 1, so the result is true. The
		/// foreach casts each element to T and throws on a mismatch.
		/// </summary>
		public static bool CheckAnythingSelected<T>(IEnumerable items, Func<T, bool> filter)
		{
			if (items == null) return false;

			int count = 0;
			int checkedCount = 0;

			foreach (T item in items)
			{
				count++;
				if (filter(item)) checkedCount++;
			}

			return count > 0 && checkedCount > 0;
		}

		/// <summary>
		/// Any stops at the first element, so the collection is not fully enumerated.
		/// </summary>
		private static bool CanExecuteCollection(IEnumerable items) => items != null && items.Cast<object>().Any();

		/// <summary>
		/// Count may enumerate the whole collection. Both zero items and two items give false.
		/// </summary>
		private static bool CanExecuteSingle(IEnumerable items) => items != null && items.Cast<object>().Count() == 1;
	}
}
