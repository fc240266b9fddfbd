using System;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kis.UI.Services
{
	/// <summary>
	/// Product events raised to the shell.
	/// </summary>
	public interface IShellEvents
	{
        /// <summary>
        /// Occurs when product state changed.
        /// </summary>
        event EventHandler<PragueMessageArgs> ProductStateChanged;

        /// <summary>Occurs UI application requested to reboot system
        /// because of product component installation or update
        /// </summary>
        event EventHandler<PragueMessageArgs> ApplicationRebootRequested;
	}
}
