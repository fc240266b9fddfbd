using System;

namespace NorveVia.Kart.UI.Services.Notices
{
    /// <summary>
    /// Hands out the dashboard's notice and tells when it changes.
    /// </summary>
    public interface INoticeProvider
    {
        Notice NextNotice();

        event Action<Notice> NoticeChanged;
    }
}
