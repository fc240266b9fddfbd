/*
 * Checks every visible element under a framework element against all rules and returns one entry
 * per element that fails anything. Each entry's failures start with the element's own
 * IAccessibilityAware result, followed by the descriptions of its failed rules in rule order.
 * Elements with no failures are dropped.
 */
namespace NorveVia.UI.Core.UiValidator
{
	using NorveVia.UI.Framework.Guards;
	using NorveVia.UI.Framework.UiKit.Accessibility;
	using NorveVia.UI.Framework.UiKit.Extensions;
	using NorveVia.UI.Framework.Threading.Executing;
	using System.Windows;
	using System.Linq;
	using NorveVia.UI.Framework.Extensions.Collections;

	public sealed class UiRuleValidator
	{
		/// <summary>
		/// Set once in the constructor and never null. Its order decides the order of descriptions
		/// in FailedRules.
		/// </summary>
		private readonly IUiValidationRule[] _rules;

		public UiRuleValidator(IUiValidationRule[] validationRules)
		{
			_rules = Guard.EnsureArgumentIsNotNull(validationRules);
		}

		public NonCompliance[] CheckUiRulesCompliance(FrameworkElement frameworkElement)
		{
			// Example: a visible button that fails two rules and has no own check yields a single
			// NonCompliance whose FailedRules holds both descriptions. The whole walk runs inside
			// Executers.InUiSync.
			return Executers.InUiSync( NonCompliance[] () => [.. frameworkElement.TraverseVisualChildren( static dependencyObject => dependencyObject.IsVisible() )
				.Select( dependencyObject => _rules
					.Where( rule => !rule.IsSatisfiedOrNotApplicable( dependencyObject ) )
					.Select( rule => new NonCompliance { FailedRules = [ rule.RuleDescription ], Element = dependencyObject } )
					.Aggregate(
						new NonCompliance
						{
							FailedRules = dependencyObject switch
							{
								IAccessibilityAware accessibilityAware when !accessibilityAware.Validate() => [ $"{dependencyObject} fails with its own {nameof( IAccessibilityAware )}" ],
								_ => []
							},
							Element = dependencyObject
						},
						( nonCompliance, next ) => new NonCompliance
						{
							FailedRules = [.. nonCompliance.FailedRules.Concat( next.FailedRules )],
							Element = nonCompliance.Element
						} ) )
				.Where( static nonCompliance => !nonCompliance.FailedRules.IsEmpty() )
			] );
		}
	}
}
