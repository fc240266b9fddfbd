using System;
using System.IO;
using ui_platform.loader;
using Xunit;

namespace NorveVia.Tests.Platform
{
    /// <summary>
    /// The loader's WebView2 lookup: each of the two shipped library versions lives in its own
    /// subfolder, and any other version has no subpath.
    /// </summary>
    public class WebViewAssembliesInfoProviderTests
    {
        [Theory]
        [InlineData("1.0.3240.44", "WebView2Win10")]
        [InlineData("1.0.1518.46", "WebView2Win7")]
        [InlineData("1.0.3240.0", null)]
        public void EachShippedVersionHasItsSubfolder(string version, string folder)
        {
            const string name = "Microsoft.Web.WebView2.Core.dll";

            Assert.Equal(folder == null ? "" : Path.Combine(folder, name),
                WebViewAssembliesInfoProvider.GetWebView2AssemblySubPathByNameAndVersion(name, Version.Parse(version)));
        }
    }
}
