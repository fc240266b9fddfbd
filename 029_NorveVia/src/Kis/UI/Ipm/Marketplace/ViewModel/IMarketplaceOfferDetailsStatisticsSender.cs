/*
 * Reports offer details interactions for statistics: hyperlinks, image changes, categories, HTML
 * content and commands.
 */
using NorveVia.UI.Platform.Ipm.Common.View;
using System;
using System.Windows.Input;

namespace NorveVia.Kis.UI.Ipm.Marketplace.ViewModel;

public interface IMarketplaceOfferDetailsStatisticsSender
{
    void SendHyperlinkClicked(ICommand command, string commandName);
    void SendSelectedImageChanged(int imageNumber);
    void SendCategoryClicked(ICommand command, string commandName, string category);
    void SendHtmlContentClicked(UrlOpenedEventArgs eventArgs);
    /// <summary>
    /// Command clicks also carry offer markers, license parameters, an isNew flag as a string and a
    /// tracking id.
    /// </summary>
    void SendCommandClicked(ICommand command, string commandName, ProductOfferMarkerParameters offerSpecialMarkers, ProductOfferLicenseParameters licenseParameters, string isNew, Guid trackingId);
}
