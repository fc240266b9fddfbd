using System.Globalization;
using System.Threading;
using NorveVia.UI.Framework.Threading;
using Xunit;

namespace NorveVia.Tests.Framework
{
    public class WpfThreadTests
    {
        [Fact]
        public void RunsTheActionOnItsOwnThreadWithTheGivenCultures()
        {
            var format = CultureInfo.GetCultureInfo("de-DE");
            var ui = CultureInfo.GetCultureInfo("fr-FR");
            CultureInfo seenFormat = null, seenUi = null;
            int? threadId = null;

            var thread = WpfThread.Create(() =>
            {
                seenFormat = CultureInfo.CurrentCulture;
                seenUi = CultureInfo.CurrentUICulture;
                threadId = Thread.CurrentThread.ManagedThreadId;
            }, format, ui);

            Assert.Null(threadId);
            thread.Start();
            thread.Join();

            Assert.NotEqual(Thread.CurrentThread.ManagedThreadId, threadId);
            Assert.Equal(format, seenFormat);
            Assert.Equal(ui, seenUi);
        }
    }
}
