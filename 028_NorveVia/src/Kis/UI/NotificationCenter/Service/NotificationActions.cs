/*
 * Turns an ordered list of notification commands into the buttons a notification shows: a main
 * command, a drop-down of the rest, a layout state and a separate ignore command. Everything is
 * computed once in the constructor, and only ActionsState can change afterwards.
 */
namespace NorveVia.Kis.UI.NotificationCenter.Service
{
	using System.Collections.Generic;
	using NorveVia.Kis.UI.NotificationCenter.Service;
	using System.Collections.ObjectModel;
	using System.Linq;
	using NorveVia.Platform.UI.NotificationCenter.Service;
	using NorveVia.UI.Framework.Guards;
	using NorveVia.UI.Framework.Mvvm;


	public class NotificationActions : BaseViewModel
	{
		/// <summary>
		/// Leaves every command null, every flag false and ActionsState at its default value.
		/// </summary>
		public NotificationActions()
		{
		}

		public NotificationActions(IList<NotificationCommand> commands)
		{
			Guard.ArgumentIsNotNull(commands);

			// The first command becomes the main button and the rest fill the drop-down. An empty
			// list gives NoActions, and a single command gives OnlyMainAction.
			MainCommand   = commands.FirstOrDefault();
			HasMainCommand = MainCommand != null;

			DropDownCommands   = new ObservableCollection<NotificationCommand>(commands.Skip(1));
			HasDropDownCommands = DropDownCommands.Any();

			ActionsState = HasDropDownCommands ? NotificationActionsState.MainActionAndSubActions
				: HasMainCommand ? NotificationActionsState.OnlyMainAction : NotificationActionsState.NoActions;

			// The ignore command is only looked up, not removed, so it can also be the main
			// command or a drop-down entry.
			var ignoreActionCommands = commands.Where(i => i.Action.IsIgnoreAction()).ToList();
			IgnoreCommand    = ignoreActionCommands.FirstOrDefault();
			HasIgnoreCommand = IgnoreCommand != null;
		}

		public NotificationCommand MainCommand { get; }

		public NotificationCommand IgnoreCommand { get; }

		public ObservableCollection<NotificationCommand> DropDownCommands { get; }

		public bool HasMainCommand { get; }

		public bool HasDropDownCommands { get; }

		public bool HasIgnoreCommand { get; }

		public NotificationActionsState ActionsState { get; set; }
	}
}
