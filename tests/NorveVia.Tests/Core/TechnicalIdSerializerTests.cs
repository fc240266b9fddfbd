using NorveVia.UI.Common.Statistic.UiEventStatistics;
using Xunit;

namespace NorveVia.Tests.Core
{
    public class TechnicalIdSerializerTests
    {
        [Fact]
        public void TheIdIsWrittenAsKeyValuePairsInFieldOrderWithoutEmptyFieldsAndReadBack()
        {
            var id = new TechnicalId { ControlKey = "Scan_Start", ViewModel = "ApplicationsViewModel", ViewFileName = "Apps.View", Control = "Focusable Control" };

            var text = TechnicalIdSerializer.Serialize(id);
            var back = TechnicalIdSerializer.Deserialize(text);

            Assert.Equal("viewmodel:ApplicationsViewModel;control:FocusableControl;view:Apps.View;controlKey:Scan_Start", text);
            Assert.Equal("ApplicationsViewModel", back.ViewModel);
            Assert.Equal("FocusableControl", back.Control);
            Assert.Equal("Apps.View", back.ViewFileName);
            Assert.Equal("Scan_Start", back.ControlKey);
            Assert.Null(back.Command);
        }
    }
}
