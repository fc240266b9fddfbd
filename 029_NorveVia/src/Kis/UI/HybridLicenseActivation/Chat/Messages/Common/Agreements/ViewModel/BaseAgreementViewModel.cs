/*
 * Shared base for agreement screens. The constructor stores the handler and product name, builds
 * the Back and Accept commands, and loads the agreement text at once from the path the handler
 * reports. Derived classes supply the agreement type and the accept action and may tighten
 * CanAccept, a virtual that the base wires into AcceptCommand's can-execute check.
 */
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages.Common.Agreements.CommandHandlers;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using System;
using System.IO;
using System.Windows.Input;
using JetBrains.Annotations;
using NorveVia.UI.Platform.Services;
using File = System.IO.File;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages.Common.Agreements.ViewModel
{
    public abstract class BaseAgreementViewModel : BaseViewModel
    {
        private string _agreementText;

        protected BaseAgreementViewModel(
            IAgreementAcceptanceCommandsHandler handler,
            string productName)
            : base("Migration")
        {
            Guard.ArgumentIsNotNull(handler, nameof(handler));
            Guard.ArgumentIsNotNull(productName, nameof(productName));

            ProductName = productName;
            Handler = handler;

            // CanBack is read only once, here, so later changes in the handler do not reach
            // BackCommand's can-execute.
            CanBack = Handler.CanBack();

            Tracer.TraceInformation($"{nameof(CanBack)}: {CanBack}");

            BackCommand = new DelegateCommand(
                () =>
                {
                    Handler.Back();
                    Tracer.TraceInformation($"{nameof(BackCommand)} executed");
                },
                () => CanBack);

            // CanAccept is passed as a method group, so the command evaluates the derived
            // override.
            AcceptCommand = new DelegateCommand(
                () =>
                {
                    Accept();
                    Tracer.TraceInformation($"{nameof(AcceptCommand)} executed");
                },
                CanAccept);

            // This runs inside the base constructor, before the derived constructor body, so it
            // must not depend on state that derived classes set.
            SetAgreementText(GetAgreementsFilePath());
        }

        public abstract AgreementType AgreementType { get; }

        public string ProductName { get; }

        public string AgreementText
        {
            get => _agreementText;
            private set
            {
                if (value == _agreementText)
                {
                    return;
                }
                _agreementText = value;
                RaisePropertyChanged(nameof(AgreementText));
            }
        }

        public DelegateCommand AcceptCommand { get; }

        public ICommand BackCommand { get; }
        public bool CanBack { get; }

        protected IAgreementAcceptanceCommandsHandler Handler { get; }

        protected abstract void Accept();
        protected virtual bool CanAccept() => true;

        private void SetAgreementText(string agreementFilePath)
        {
            AgreementText = LoadText(agreementFilePath);
        }

        /// <summary>
        /// Returns an empty string for a null, blank or missing path. It also returns an empty
        /// string after a read exception, which goes to ExceptionPolicy instead of propagating.
        /// </summary>
        private string LoadText(string path)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(path) && File.Exists(path))
                {
                    return File.ReadAllText(path);
                }
            }
            catch (Exception e)
            {
                ExceptionPolicy.ProcessExceptionInViewModel(e);
            }

            return string.Empty;
        }

        private string GetAgreementsFilePath()
        {
            // The bool result is ignored, so when the handler reports no path, result is null and
            // LoadText yields empty text.
            Handler.GetAgreementPath(out var result);
            Tracer.TraceInformation($"Agreement path received: {result}");
            return result;
        }
    }
}
