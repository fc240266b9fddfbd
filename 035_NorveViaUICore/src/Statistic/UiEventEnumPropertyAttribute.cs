/*
 * Property-level attribute that stores a property name given at construction; the name is kept as
 * passed, without checks.
 */
using System;

namespace NorveVia.UI.Core.Statistic
{
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class UiEventEnumPropertyAttribute : Attribute
	{
		public UiEventEnumPropertyAttribute(string enumPropertyName) => EnumPropertyName = enumPropertyName;

		public string EnumPropertyName { get; }
	}
}
