namespace NorveVia.Kis.UI.Support.Converters
{
    using NorveVia.UI.Core.Rebranding;
    using NorveVia.UI.Framework.UiKit.Localization.Markup.Converting;

    /// <summary>
    /// A converter that converts support link info to link description, if it exists
    /// </summary>
    public class LinkInfoDescriptionConverter : ResourceConverterExtension
    {
        /// <summary>
        /// Gets or sets resource collection
        /// </summary>
        public ResourceCollection DefaultDescriptionCollection { get; set; }

        /// <inheritdoc/>
        protected override object Convert(object key)
        {
            if (key is SupportLinkInfo supportLinkInfo)
            {
                // An explicit description on the link wins. Otherwise the default for the link
                // type is looked up in DefaultDescriptionCollection, which must then be set.
                return supportLinkInfo.Description.HasValue
                    ? supportLinkInfo.Description.Value
                    : (object)DefaultDescriptionCollection.GetResourceItem(supportLinkInfo.Type);
            }

            // Anything that is not a SupportLinkInfo is returned unchanged.
            return key;
        }
    }
}
