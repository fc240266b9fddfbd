namespace NorveVia.Kis.UI.Support.Converters
{
    using NorveVia.UI.Core.Rebranding;
    using NorveVia.UI.Framework.UiKit.Localization.Markup.Converting;

    /// <summary>
    /// A converter that converts support link info to link header, if it exists
    /// </summary>
    public class LinkInfoHeaderConverter : ResourceConverterExtension
    {
        /// <summary>
        /// Gets or sets resource collection
        /// </summary>
        public ResourceCollection DefaultHeaderCollection { get; set; }

        /// <inheritdoc/>
        protected override object Convert(object key)
        {
            if (key is SupportLinkInfo supportLinkInfo)
            {
                // An explicit header on the link wins. Otherwise the default for the link type
                // comes from DefaultHeaderCollection, which must then be set.
                return supportLinkInfo.Header.HasValue
                    ? supportLinkInfo.Header.Value
                    : (object)DefaultHeaderCollection.GetResourceItem(supportLinkInfo.Type);
            }

            // Anything that is not a SupportLinkInfo is returned unchanged.
            return key;
        }
    }
}
