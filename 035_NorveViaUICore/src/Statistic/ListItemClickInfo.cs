/*
 * Records a click on a list item in one of three forms, each chosen by constructor overload and
 * requiring a non-null argument while the other two properties stay null. A string argument
 * selects the ignored form and an enum value the Enum form, because overload resolution prefers
 * those types over object. Only the string form marks the click ignored.
 */
using System;

using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Statistic
{
	public sealed class ListItemClickInfo : ClickInfo
	{
		public Enum Item { get; }
		public object ItemValue { get; }
	
		public string IgnoredItemInfo { get; }

		public ListItemClickInfo(object viewModel, object itemValue) : base(false, viewModel) =>
			ItemValue = Guard.EnsureArgumentIsNotNull(itemValue);

		public ListItemClickInfo(object viewModel, Enum item) : base(false, viewModel) =>
			Item = Guard.EnsureArgumentIsNotNull(item);

		public ListItemClickInfo(object viewModel, string ignoredItemInfo) : base(true, viewModel) =>
			IgnoredItemInfo = Guard.EnsureArgumentIsNotNull(ignoredItemInfo);
	}
}
