/*
 * Picks a random notice value on each call and raises NoticeChanged with it before returning it.
 */
using System;

using NorveVia.UI.Core.Enums;

namespace NorveVia.Kart.UI.Services.Notices
{
    public sealed class NoticeProvider : INoticeProvider
    {
        public Notice NextNotice()
        {
            var notice = EnumExtensions.GetRandomValue<Notice>();
            NoticeChanged?.Invoke(notice);
            return notice;
        }

        public event Action<Notice> NoticeChanged;
    }
}
