namespace NorveVia.UI.Core.Browser.Win7
{
	/// <summary>
	/// Win7 <see cref="EdgeBrowserControl"/> stub built on the shared stub base.
	/// </summary>
	public sealed class EdgeBrowserControl 
		: NorveVia.UI.Core.Visuals.Controls.Browser.EdgeBrowserControlStubBase
	{
		/// <summary>
		/// Constructor, <see cref="EdgeBrowserControl"/> uses the default configuration.
		/// </summary>
		public EdgeBrowserControl () : base() 
		{
		}

		/// <summary>
		/// Constructor, provides possibility to set external <see cref="EdgeBrowserConfiguration"/>.
		/// </summary>
		public EdgeBrowserControl ( EdgeBrowserConfiguration configuration ) : base( configuration ) 
		{
		}

		/// <summary>
		/// On the target platform is not supported, returns null
		/// </summary>
		public override System.Collections.Generic.IDictionary< string, ResponseState > GetErrorHttpStatusesForRequestedResource( ) 
		{
			// Null here means the platform cannot report statuses, not an empty dictionary, so
			// callers must check for null before enumerating or reading Count.
			return null;
		}
	}
}
