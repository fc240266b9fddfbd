namespace NorveVia.Kis.UI.Services.Ksn
{
    /// <summary>
    /// Geo statistics information.
    /// </summary>
    public class GeoInfo
    {
        /// <summary>
        /// Gets or sets geo location country code.
        /// </summary>
        public string CountryCode { get; set; }

        /// <summary>
        /// Gets or sets country percent.
        /// </summary>
        public double Percent { get; set; }
    }
}
