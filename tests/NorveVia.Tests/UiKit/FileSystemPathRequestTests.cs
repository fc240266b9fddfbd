using NorveVia.UI.Framework.UiKit.Interactivity;
using Xunit;

namespace NorveVia.Tests.UiKit
{
    public class FileSystemPathRequestTests
    {
        [Fact]
        public void ChosenPathReachesTheCallerOnlyWhenConfirmed()
        {
            var request = new FileSystemPathRequest();
            string chosen = null;
            var calls = 0;

            request.Raise((string path) => { chosen = path; calls++; });
            var pathObject = request.InteractionObject;
            pathObject.Path = "C:\\Reports\\report.zip";
            pathObject.Confirm();

            Assert.Equal(1, calls);
            Assert.Equal("C:\\Reports\\report.zip", chosen);
            Assert.False(request.IsRaised);

            request.Raise((string path) => calls++);
            request.InteractionObject.Path = "C:\\ignored";
            request.Close();

            Assert.Equal(1, calls);
        }

        [Fact]
        public void GivenObjectIsShownAndHandedBackWhenConfirmed()
        {
            var request = new FileSystemPathRequest<FileSystemPathObject>();
            var pathObject = new FileSystemPathObject { Path = "D:\\start" };
            FileSystemPathObject result = null;

            request.Raise(pathObject, o => result = o);
            Assert.Same(pathObject, request.InteractionObject);
            pathObject.Paths = new[] { "D:\\a", "D:\\b" };
            pathObject.Confirm();

            Assert.Same(pathObject, result);
            Assert.Equal(new[] { "D:\\a", "D:\\b" }, result.Paths);
        }
    }
}
