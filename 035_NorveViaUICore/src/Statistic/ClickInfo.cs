/*
 * Abstract base for click records: it holds the view model, which must not be null, an ignore flag
 * fixed at construction and an enum value that stays settable afterwards.
 */
using System;

using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Statistic
{
	public abstract class ClickInfo
	{
		protected ClickInfo(bool isIgnored, object viewModel)
		{
			IsIgnored = isIgnored;
			ViewModel = Guard.EnsureArgumentIsNotNull(viewModel);
		}

		public Enum EnumValue { get; set; }

		public bool IsIgnored { get; }

		public object ViewModel { get; }
	}
}
