/*
 * Describes an executed command for statistics, in one of two shapes chosen by constructor. One
 * shape identifies the command itself through its instance and a name, taken either from a string
 * or from the view model property holding the command. The other shape identifies the clicked
 * control through a control key and its parent view name. Properties of the shape not chosen stay
 * null.
 */
using System;
using System.Reflection;
using System.Windows.Input;

using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Statistic
{
	public sealed class CommandInfo : ClickInfo
	{
		/// <summary>
		/// Requires a name that is not null, empty or whitespace; the command itself and the source
		/// object may be null.
		/// </summary>
		public CommandInfo(ICommand command, string commandName, object viewModel, object commandSourceObject = null, bool isIgnored = false) : base(isIgnored, viewModel)
		{
			Command = command;
			CommandName = Guard.EnsureArgumentIsNotNullOrWhiteSpace(commandName);
			CommandSourceObject = commandSourceObject;
		}
		
		/// <summary>
		/// A statistics object that is not an ICommand yields a null Command; the name rule of the
		/// first constructor still applies, and the click is never marked ignored here.
		/// </summary>
		public CommandInfo(object statisticObject, string commandName, object commandContainerViewModel, object commandSourceObject, bool isImplementerOfIStatisticObject)
			: this(statisticObject as ICommand, commandName, commandContainerViewModel, commandSourceObject)
		{
			IsImplementerOfIStatisticObject = isImplementerOfIStatisticObject;
		}

		public CommandInfo(ICommand command, PropertyInfo commandProperty, object viewModel, object commandSourceObject, bool isIgnored) : base(isIgnored, viewModel)
		{
			Command = command;
			// The command is named after the view model property that holds it; a view model that
			// owns the command without such a property leaves the name null.
			CommandName = commandProperty?.Name;
			CommandSourceObject = commandSourceObject;
		}

		/// <summary>
		/// Control-key form: no command or command name is set, and both strings must be non-null,
		/// though an empty string passes.
		/// </summary>
		public CommandInfo(string controlKey, string parentViewName, object viewModel, bool isIgnored = false) : base(isIgnored, viewModel)
		{
			ParentViewName = Guard.EnsureArgumentIsNotNull(parentViewName);
			
			ControlKey = Guard.EnsureArgumentIsNotNull(controlKey);
		}

		public ICommand Command { get; }

		public string CommandName { get; }
		
		public string ParentViewName { get; }

		public object CommandSourceObject { get; }

		/// <summary>
		/// Left null by every constructor; callers assign it afterwards.
		/// </summary>
		public Enum CommandType { get; set; }
		
		public string ControlKey { get; }

		public bool IsImplementerOfIStatisticObject { get; }
	}
}
