using System.Windows.Input;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Common;

namespace NorveVia.Kis.UI.Dashboard.ViewModel
{
    /// <summary>
    /// Represents a special view model for the dashboard purchase button.
    /// It contains all settings the view-model displays.
    /// </summary>
    public interface IDashboardPurchaseButtonViewModel : IActivationAware
	{
		#region Properties

		/// <summary>
		/// Gets a value indicating whether this instance is available.
		/// </summary>
		/// <value>
		/// <c>true</c> if this instance is available; otherwise, <c>false</c>.
		/// </value>
		bool IsAvailable { get; }
		
		/// <summary>
		/// Gets a value indication if the custom name is available.
		/// </summary>
		bool HasCustomName { get; }

		/// <summary> 
		/// Gets a custom provider name.
		/// </summary>
		string CustomName { get; }

		/// <summary>
		/// Gets the type of the action.
		/// </summary>
		/// <value>
		/// The type of the action.
		/// </value>
		PurchaseLinkType ActionType { get; }

		/// <summary>
		/// Gets a command that should be executed when the button is activated by the user.
		/// </summary>
		ICommand Command { get; }

		#endregion
	}
}
