/*
 * Adds a URL together with its start action and title.
 */
using NorveVia.Platform.NativeInterop.Eka.SafeBanking;

namespace NorveVia.Kis.UI.SafeBanking.UrlList.ViewModel;

public interface ISafeBankingUrlsController
{
    void AddUrl(string url, StartAction startAction, string title);
}
