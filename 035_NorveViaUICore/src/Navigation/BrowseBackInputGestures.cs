/*
 * Edits the gestures of the global WPF BrowseBack command. Clearing returns a copy of what it
 * removed, and setting appends a collection, so the pair can suspend and restore them.
 */
using System.Windows.Input;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Navigation;

public static class BrowseBackInputGestures
{
	public static void SetBrowseBackInputGestures(this InputGestureCollection inputGestures)
	{
		Guard.ArgumentIsNotNull(inputGestures);
		NavigationCommands.BrowseBack.InputGestures.AddRange(inputGestures);
	}

	public static InputGestureCollection ClearBrowseBackInputGestures()
	{
		var oldGestures = new InputGestureCollection(NavigationCommands.BrowseBack.InputGestures);
		NavigationCommands.BrowseBack.InputGestures.Clear();
		return oldGestures;
	}
}
