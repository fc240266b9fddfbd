/*
 * Abstract base for statistics attributes placed on properties; it adds no members.
 */
using System;

namespace NorveVia.UI.Core.Statistic
{
	[AttributeUsage(AttributeTargets.Property)]
	public abstract class BaseUiEventStatisticsCommandAttribute : Attribute
	{
	}
}
