/*
 * Common base for the wizard pages, holding the controller and setting the trace component to Tfu.
 * By default, closing the window does not close it but moves the wizard to its next page.
 */
using System.ComponentModel;
using NorveVia.Ksde.UI.EULA.ViewModel;
using NorveVia.Ksde.UI.Log;
using NorveVia.Ksde.UI.TfuAgreements.Service;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Core.Agreements.TfuWizard;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Services.ScopeService;

namespace NorveVia.Ksde.UI.TfuAgreements.ViewModel
{
    public abstract class TfuAgreementViewModelBase : BaseViewModel
    {
        private readonly ITfuWizardController _controller;

        public TfuAgreementViewModelBase(ITfuWizardController controller)
            : base(TraceComponents.Tfu)
        {
            _controller = Guard.EnsureArgumentIsNotNull(controller);
        }

        /// <summary>
        /// Overridden by pages that must warn or decline before advancing; the default always
        /// cancels the close and calls Continue.
        /// </summary>
        public virtual void OnWizardClosing(CancelEventArgs args)
        {
            args.Cancel = true;
            _controller.Continue();
        }
    }
}
