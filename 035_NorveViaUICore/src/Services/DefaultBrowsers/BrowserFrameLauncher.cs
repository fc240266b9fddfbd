using System.Diagnostics;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Services.DefaultBrowsers
{
	using System;

	/// <summary>
	/// Opens a page in a frame window of the default browser, sized cx by cy. Only the Chromium
	/// browsers (Chrome, Edge) take a window size on their command line; for the others nothing is
	/// started and the caller opens the URL its own way.
	/// </summary>
	public sealed class BrowserFrameLauncher
	{
		private readonly Action<Exception> _onError;

		public BrowserFrameLauncher(Action<Exception> onError)
		{
			_onError = onError.EnsureArgumentIsNotNull();
		}

		/// <summary>
		/// True when the browser was started with the frame.
		/// </summary>
		public bool OpenFrame(string url, int cx, int cy)
		{
			try
			{
				var browser = new DefaultBrowserInfoProvider().GetDefaultBrowser("http");
				if (browser != BrowserType.Chrome && browser != BrowserType.Edge)
					return false;

				var executable = GetExecutable(DefaultBrowserInfoProvider.GetDefaultBrowserPath("http"));
				if (string.IsNullOrEmpty(executable) || executable.EndsWith("launchwinapp.exe", StringComparison.OrdinalIgnoreCase))
					return false;

				// AbsoluteUri escapes quotes and spaces, so the address stays one argument.
				var address = new Uri(url, UriKind.Absolute).AbsoluteUri;
				return Process.Start(new ProcessStartInfo(executable, $"--app=\"{address}\" --window-size={cx},{cy}") { UseShellExecute = false }) != null;
			}
			catch (Exception e)
			{
				_onError(e);
				return false;
			}
		}

		/// <summary>
		/// The program of a registered open command: the quoted part, else up to the first space.
		/// </summary>
		private static string GetExecutable(string command)
		{
			command = command?.Trim() ?? string.Empty;
			if (command.StartsWith("\"", StringComparison.Ordinal))
			{
				var end = command.IndexOf('"', 1);
				return end > 1 ? command.Substring(1, end - 1) : string.Empty;
			}

			var space = command.IndexOf(' ');
			return space > 0 ? command.Substring(0, space) : command;
		}
	}
}
