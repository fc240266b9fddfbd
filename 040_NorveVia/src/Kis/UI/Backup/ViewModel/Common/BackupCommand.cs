/*
 * Pairs a backup action type with the delegate command that performs it. Callers can re-query that
 * command's executability through RaiseCanExecuteChanged.
 */
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Backup.ViewModel.Common;

[UiEventStatistics]
public sealed class BackupCommand : BaseViewModel
{
	/// <summary>
	/// Leaves Type at its default value and Command null.
	/// </summary>
	public BackupCommand()
	{
	}

	public BackupCommand(BackupAction actionType, DelegateCommand command)
	{
		_ = command.ArgumentIsNotNull();

		Type = actionType;
		Command = command;
	}

	public BackupAction Type { get; }

	[UiEventEnumProperty(nameof(Type))]
	public DelegateCommand Command { get; }

	/// <summary>
	/// Forwards to the wrapped command.
	/// </summary>
	public void RaiseCanExecuteChanged()
	{
		Command.RaiseCanExecuteChanged();
	}
}
