/*
 * Describes one wizard page: its view model type, its position in the owning service, and the
 * actions that move to it, to the next page and to the previous page. Each move sets the service's
 * inside-navigation flag before running its action. The page reached can then call
 * GetIsInsideWizardNavigationAndReset to tell a wizard move from other navigation. Position and
 * neighbours are worked out lazily from the service's list.
 */
using System;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Backup.ViewModel.BackupWizard.WizardNavigation
{
    public sealed class NavigationWizardStep
    {
        public NavigationWizardStep(BackupWizardNavigationService service, Type viewModelType)
        {
            _service = Guard.EnsureArgumentIsNotNull(service);
            ViewModelType = Guard.EnsureArgumentIsNotNull(viewModelType);
            _tracer = ComponentTracer.Get("Backup", this);

            // Each value is computed on first read and then cached, so the step must be added to
            // the service before any of them is read. CurrentStep is one-based, so index 0 gives
            // 1, while a step not yet in the list has index -1 and gives 0.
            _currentStep = new Lazy<int>(() => 1 + _service.StepIndex(this));
            _nextStep = new Lazy<NavigationWizardStep>(() => _service.GetNextStep(this));
            _prevStep = new Lazy<NavigationWizardStep>(() => _service.GetPrevStep(this));
        }

        public Type ViewModelType { get; }
        public int CurrentStep => _currentStep.Value;
        public int TotalSteps => _service.TotalSteps;

        public bool HasNextStep => NextStep != null;
        public bool HasPrevStep => PrevStep != null;

        public NavigationWizardStep NextStep => _nextStep.Value;
        public NavigationWizardStep PrevStep => _prevStep.Value;

        /// <summary>
        /// The inside flag is set even when no action was given; the missing action is then
        /// skipped.
        /// </summary>
        public void MoveToNextPage()
        {
            _tracer.TraceInformation($"Move to next page from {ViewModelType.Name}");
            SetIsInsideNavigation();
            _moveToNextPage?.Invoke();
        }

        public void MoveToPrevPage()
        {
            _tracer.TraceInformation($"Move to previous page from {ViewModelType.Name}");
            SetIsInsideNavigation();
            _moveToPrevPage?.Invoke();
        }

        public void MoveToStepPage()
        {
            _tracer.TraceInformation($"Move to this page: {ViewModelType.Name}");
            SetIsInsideNavigation();
            _moveToStepAction?.Invoke();
        }

        public void SetMoveNextAction(Action moveToNextPage)
        {
            _moveToNextPage = Guard.EnsureArgumentIsNotNull(moveToNextPage);
        }

        public void SetMovePrevAction(Action moveToPrevPage)
        {
            _moveToPrevPage = Guard.EnsureArgumentIsNotNull(moveToPrevPage);
        }

        public void SetMoveToStepAction(Action moveToStepAction)
        {
            _moveToStepAction = Guard.EnsureArgumentIsNotNull(moveToStepAction);
        }

        /// <summary>
        /// Reads the flag and clears it. The flag is shared by all steps through the service, so
        /// after each Set only the first read returns true.
        /// </summary>
        public bool GetIsInsideWizardNavigationAndReset()
        {
            var isAllowedNavigation = _service.InsideNavigationController.IsAllowedNavigation;
            _service.InsideNavigationController.Reset();
            return isAllowedNavigation;
        }

        public bool GetIsPermittedWayOutAndReset()
        {
            var isAllowedNavigation = _service.OutsideNavigationController.IsAllowedNavigation;
            _service.OutsideNavigationController.Reset();
            return isAllowedNavigation;
        }

        public void SetIsInsideNavigation() => _service.InsideNavigationController.Set();
        public void SetIsPermittedWayOut() => _service.OutsideNavigationController.Set();

        private Action _moveToNextPage;
        private Action _moveToPrevPage;
        private Action _moveToStepAction;

        private readonly Lazy<int> _currentStep;
        private readonly Lazy<NavigationWizardStep> _nextStep;
        private readonly Lazy<NavigationWizardStep> _prevStep;

        private readonly BackupWizardNavigationService _service;
        private readonly ComponentTracer _tracer;
    }
}
