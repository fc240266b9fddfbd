/*
 * Wraps an existing ICommand in a decorator that forwards CanExecute, Execute and
 * CanExecuteChanged to it unchanged while carrying a name, a container view model and an optional
 * source object. The extension method creates the wrapper, and GetCommandInfo packages those
 * stored values into a CommandInfo.
 */
using System;
using System.Windows.Input;

namespace NorveVia.UI.Core.Statistic
{
	public static class CommandExtensions
	{
		public static ICommandWithCommandInfo AddCommandInfo(
			this ICommand command,
			string commandName,
			object commandContainerViewModel,
			object commandSourceObject = null) =>
			new CommandWithCommandInfo(command, commandName, commandContainerViewModel, commandSourceObject);
	}

	internal sealed class CommandWithCommandInfo : ICommandWithCommandInfo
	{
		readonly ICommand _command;
		readonly object _commandContainerViewModel;
		readonly object _commandSourceObject;

		public CommandWithCommandInfo(
			ICommand command,
			string commandName,
			object commandContainerViewModel,
			object commandSourceObject = null)
		{
			CommandName = commandName;

			_command = command;
			_commandContainerViewModel = commandContainerViewModel;
			_commandSourceObject = commandSourceObject;
		}

		public string CommandName { get; }

		public event EventHandler CanExecuteChanged
		{
			// Handlers attach to the wrapped command itself, so its CanExecuteChanged
			// notifications reach the wrapper's subscribers without being re-raised here.
			add => _command.CanExecuteChanged += value;
			remove => _command.CanExecuteChanged -= value;
		}

		public bool CanExecute(object parameter)
			=> _command.CanExecute(parameter);

		public void Execute(object parameter)
			=> _command.Execute(parameter);

		/// <summary>
		/// Reports the wrapper, not the wrapped command, as the statistic object, and marks it as
		/// not an IStatisticObject implementer.
		/// </summary>
		public CommandInfo GetCommandInfo()
			=> new CommandInfo(
				statisticObject: this,
				commandName: CommandName,
				commandContainerViewModel: _commandContainerViewModel,
				commandSourceObject: _commandSourceObject,
				isImplementerOfIStatisticObject: false);

		public override string ToString()
			=> $"CommandWithCommandInfo({CommandName})";
	}
}
