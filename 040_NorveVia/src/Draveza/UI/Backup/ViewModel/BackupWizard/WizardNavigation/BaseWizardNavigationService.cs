/*
 * Keeps the ordered list of wizard steps and answers position questions about it. It also owns two
 * flags the steps share: one marks moves made inside the wizard, the other marks a permitted exit.
 * Subclasses register their steps through AddStep.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;

namespace NorveVia.Kis.UI.Backup.ViewModel.BackupWizard.WizardNavigation
{
    public abstract class BaseWizardNavigationService
    {
        
        public int StepIndex(NavigationWizardStep step)
        {
            return _steps.IndexOf(step);
        }

        public int TotalSteps => _steps.Count;

        /// <summary>
        /// With four steps, the step at index 3 has no next step and the step at index 0 has no
        /// previous one; both cases return null.
        /// </summary>
        public NavigationWizardStep GetNextStep(NavigationWizardStep step)
        {
            var cur = StepIndex(step);
            return cur >= _steps.Count - 1 ? null : _steps[cur + 1];
        }

        public NavigationWizardStep GetPrevStep(NavigationWizardStep step)
        {
            var cur = StepIndex(step);
            return cur <= 0 ? null : _steps[cur - 1];
        }

        /// <summary>
        /// First throws if no step was registered for the type.
        /// </summary>
        public NavigationWizardStep GetStep([NotNull] Type type)
        {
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

        public WizardNavigationController InsideNavigationController { get; } = new WizardNavigationController();
        public WizardNavigationController OutsideNavigationController { get; } = new WizardNavigationController();

        private readonly List<NavigationWizardStep> _steps = new List<NavigationWizardStep>();
    }
}
