/*
 * Abstract base for class-level attributes carrying statistics settings: a Send value, an
 * identifier, three property names and a full-coverage flag, all settable.
 */
using System;

namespace NorveVia.UI.Core.Statistic
{
	[AttributeUsage(AttributeTargets.Class)]
	public abstract class BaseUiEventStatisticsAttribute : Attribute
	{
		public Send Send { get; set; }

		public string Identifier { get; set; }

		public string EnumProperty { get; set; }

		public string ShownEnumProperty { get; set; }

		public string ShownAdditionalEnumProperty { get; set; }

		public bool ShouldFullyCovered { get; set; }
	}
}
