/*
 * Validation rule with a description; the check returns true when satisfied or not applicable.
 */
using System.Windows;

namespace NorveVia.UI.Core.UiValidator;

public interface IUiValidationRule
{
    string RuleDescription { get; }
    bool IsSatisfiedOrNotApplicable(DependencyObject dependencyObject);
}
