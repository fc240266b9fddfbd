extern alias kart;
using System.Collections.Generic;
using kart::NorveVia.Kart.UI.Services.Notices;
using Xunit;

namespace NorveVia.Tests.Kart
{
    /// <summary>
    /// The dashboard's notice: the provider tells its subscribers the notice it hands out.
    /// </summary>
    public class NoticeProviderTests
    {
        [Fact]
        public void NextNoticeRaisesNoticeChangedWithTheNoticeItReturns()
        {
            INoticeProvider provider = new NoticeProvider();
            var raised = new List<Notice>();
            provider.NoticeChanged += raised.Add;

            var notice = provider.NextNotice();

            Assert.Equal(new[] { notice }, raised);
        }
    }
}
