/*
 * Wraps an inner ICommand together with a LicenseCommandType so views can bind to it and still
 * tell what kind of license action it is. CanExecute and Execute simply forward to the inner
 * command, and the constructor validates the type and traces each creation with its description.
 */
using System;
using System.Windows.Input;
using NorveVia.Ksde.UI.Log;
using NorveVia.Ksde.UI.Tutorial.ViewModel;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Ksde.UI.Services.Licensing.LicenseCommands
{
	public sealed class LicenseCommand : BaseViewModel, ICommand
	{
		public LicenseCommand(LicenseCommandType type, ICommand command, string commandDescription = "default") : base(TraceComponents.License)
		{
			Guard.ArgumentIsValidEnum(type);

			CommandType = type;
			Command = command;

			Tracer.TraceInformation($"Create license command ({CommandType}, {commandDescription})");
		}

		public LicenseCommandType CommandType { get; }

		public ICommand Command { get; }

		public bool CanExecute(object parameter)
		{
			// A null inner command makes this command never executable, and Execute then does
			// nothing.
			return Command?.CanExecute(parameter) ?? false;
		}

		public void Execute(object parameter)
		{
			Command?.Execute(parameter);
		}

		[Obsolete($"Use {nameof(CommandType)} property.")]
		public bool IsPurchaseCommand()
		{
			// True for BuyNew, Buy and Renew, and false for every other type.
			return CommandType is LicenseCommandType.BuyNew or LicenseCommandType.Buy || CommandType == LicenseCommandType.Renew;
		}

		public event EventHandler CanExecuteChanged;
	}
}
