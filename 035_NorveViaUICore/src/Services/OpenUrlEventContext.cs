namespace NorveVia.UI.Core.Services
{
	/// <summary>
	/// Event context for url opening events.
	/// </summary>
	public sealed class OpenUrlEventContext
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="OpenUrlEventContext" /> class.
		/// </summary>
		/// <param name="url">Requested url.</param>
		public OpenUrlEventContext(string url)
		{
			// The URL is stored as given and is neither validated nor normalized here.
			Url = url;
		}

		/// <summary>
		/// Requested url.
		/// </summary>
		public string Url
		{
			get;
		}
	}
}
