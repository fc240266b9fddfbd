/*
 * Base for rules covering a fixed list of types. Only elements of a listed type are judged by
 * IsComplyWithRule, and all others pass. The description defaults to the class name.
 */
namespace NorveVia.UI.Core.UiValidator
{
	using NorveVia.UI.Framework.Guards;
	using System;
	using System.Linq;
	using System.Windows;

	public abstract class UiValidationRuleBaseForSeveralDependencyObjects : IUiValidationRule
	{
		private readonly Type[] _checkedTypes;

		public virtual string RuleDescription => GetType().Name;

		public bool IsSatisfiedOrNotApplicable( DependencyObject dependencyObject )
		{
			return IsRelated( dependencyObject )
				? IsComplyWithRule( dependencyObject )
				: true;
		}

		protected abstract bool IsComplyWithRule( DependencyObject dependencyObject );

		protected UiValidationRuleBaseForSeveralDependencyObjects( Type[] checkedTypes )
		{
			// Every listed type has to derive from DependencyObject.
			Guard.Assert( checkedTypes.All( static type => type.IsAssignableTo( typeof( DependencyObject ) ) ) );
			_checkedTypes = checkedTypes;
		}

		/// <summary>
		/// Compares exact runtime types, so a subclass of Button is not checked by a rule that
		/// lists Button.
		/// </summary>
		private bool IsRelated( DependencyObject dependencyObject ) => _checkedTypes.Any( type => dependencyObject.DependencyObjectType.SystemType == type );
	}
}
