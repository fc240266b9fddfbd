/*
 * Base for rules aimed at one control type. An element that is not a TControl, with derived types
 * counting as TControl, passes at once. The description defaults to the class name.
 */
namespace NorveVia.UI.Core.UiValidator
{
	using System.Windows;

	public abstract class UiValidationRuleBase<TControl> : IUiValidationRule
		where TControl : DependencyObject
	{
		public virtual string RuleDescription => GetType().Name;

		public bool IsSatisfiedOrNotApplicable( DependencyObject dependencyObject )
		{
			return dependencyObject is TControl instance
				? IsComplyWithRule( instance )
				: true;
		}

		protected abstract bool IsComplyWithRule( TControl element );
	}
}
