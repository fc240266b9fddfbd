/*
 * Ordered list of wizard steps with lookup by position or by view model type. It also holds two
 * navigation flags shared by all steps: one marks a move between wizard pages, the other marks a
 * permitted exit from the wizard. Derived services fill the list through AddStep.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Backup.ViewModel.BackupWizard.WizardNavigation
{
    public abstract class BaseWizardNavigationService
    {
        protected BaseWizardNavigationService()
        {
        }

        public WizardNavigationController InsideNavigationController { get; } = new WizardNavigationController();
        public WizardNavigationController OutsideNavigationController { get; } = new WizardNavigationController();

        private readonly List<NavigationWizardStep> _steps = new List<NavigationWizardStep>();

        public int StepIndex(NavigationWizardStep step)
        {
            return _steps.IndexOf(step);
        }

        public int TotalSteps
        {
            get { return _steps.Count; }
        }

        public NavigationWizardStep? GetNextStep(NavigationWizardStep step)
        {
            var index = StepIndex(step);
            // The last step gets null, for example index 3 of 4 steps.
            return index < _steps.Count - 1 ? _steps[index + 1] : null;
        }

        public NavigationWizardStep? GetPrevStep(NavigationWizardStep step)
        {
            var index = StepIndex(step);
            // The first step, at index 0, gets null.
            return index > 0 ? _steps[index - 1] : null;
        }

        public NavigationWizardStep GetStep(Type type)
        {
            // First throws when no step has this type, so only registered types may be asked for.
            return _steps.First(s => s.ViewModelType == type);
        }

        public NavigationWizardStep GetStep<TType>()
        {
            var type = typeof(TType);
            return _steps.First(s => s.ViewModelType == typeof(TType));
        }

        protected void AddStep(NavigationWizardStep step)
        {
            _steps.Add(step);
        }
    }
}
