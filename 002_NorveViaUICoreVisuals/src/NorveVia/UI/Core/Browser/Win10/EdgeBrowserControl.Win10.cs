namespace NorveVia.UI.Core.Browser.Win10
{
	/// <summary>
	/// Win10 <see cref="EdgeBrowserControl"/> stub built on the shared stub base.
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
		public override System.Collections.Generic.IDictionary< string, ResponseState > GetErrorHttpStatusesForRequestedResource ( )
		{
			// This returns null, never an empty dictionary, whatever page was requested, so any
			// caller that enumerates or reads Count must test for null first.
			return null;
		}
	}
}
