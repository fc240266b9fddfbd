/*
 * Base view model for one agreement screen in the activation chat. The constructor takes a handler
 * and a product name, reads CanBack once and wires the Back and Accept commands. It then loads the
 * agreement text from a file path that the handler supplies. Subclasses supply AgreementType and
 * Accept, and may override CanAccept. If the file cannot be read, the text stays empty.
 */
using System;
using System.IO;
using System.Windows.Input;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages.Common.Agreements.CommandHandlers;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages.Common.Agreements.ViewModel
{
	public abstract class BaseGdprAgreementViewModel : BaseViewModel
	{
		protected BaseGdprAgreementViewModel(IAgreementAcceptanceCommandsHandler handler, string productName)
			: base("Migration")
		{
			Guard.ArgumentIsNotNull(handler, nameof(handler));
			Guard.ArgumentIsNotNull(productName, nameof(productName));

			ProductName = productName;
			Handler = handler;
			// CanBack is read only here, so the Back command's can-execute state never changes
			// after construction.
			CanBack = Handler.CanBack();
			Tracer.TraceInformation($"{nameof(CanBack)}: {CanBack}");

			BackCommand = new DelegateCommand(() =>
			{
				Handler.Back();
				Tracer.TraceInformation($"{nameof(BackCommand)} executed");
			},
				() => CanBack);

			// CanAccept is passed as a method group, so a subclass override decides. The subclass
			// must raise CanExecuteChanged itself when its inputs change.
			AcceptCommand = new DelegateCommand(() =>
			{
				Accept();
				Tracer.TraceInformation($"{nameof(AcceptCommand)} executed");
			},
				CanAccept);

			// Runs inside the base constructor, after Handler is set but before any derived
			// constructor body.
			SetAgreementText(GetAgreementsFilePath());
		}


		public string ProductName { get; }

		public string AgreementText
		{
			get => _agreementText;
			private set
			{
				// Setting the same text again raises no PropertyChanged.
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

		public abstract AgreementType AgreementType { get; }


		protected IAgreementAcceptanceCommandsHandler Handler { get; }


		protected virtual bool CanAccept()
		{
			return true;
		}


		protected abstract void Accept();


		private void SetAgreementText(string agreementFilePath)
		{
			AgreementText = LoadText(agreementFilePath);
		}

		private string LoadText(string path)
		{
			try
			{
				// A null, blank or missing path yields an empty string without an exception. A
				// read failure is passed to ExceptionPolicy and also yields an empty string.
				if (!string.IsNullOrWhiteSpace(path) && File.Exists(path))
				{
					return File.ReadAllText(path);
				}
			}
			catch (Exception ex)
			{
				ExceptionPolicy.ProcessExceptionInViewModel(ex);
			}

			return string.Empty;
		}

		private string GetAgreementsFilePath()
		{
			// The path arrives through the out parameter.
			Handler.GetAgreementPath(out var agreementFilePath);

			Tracer.TraceInformation($"Agreement path received: {agreementFilePath}");

			return agreementFilePath;
		}

		private string _agreementText;
	}
}
