namespace NorveVia.UI.Core.Services
{
	/// <summary>
	/// Provide event context for browser content zoomer module.
	/// </summary>
	public sealed class BrowserContentZoomerEventContext
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="BrowserContentZoomerEventContext" /> class.
		/// </summary>
		/// <param name="scaleFactor"> Scale Factor.</param>
		public BrowserContentZoomerEventContext(double scaleFactor)
		{
			// The scale factor is stored without a range check. Zero or negative values pass
			// through unchanged.
			ScaleFactor = scaleFactor;
		}

		/// <summary>
		/// Scale Factor.
		/// </summary>
		public double ScaleFactor { get; }
	}
}
