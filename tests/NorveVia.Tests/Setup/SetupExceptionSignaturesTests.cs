extern alias setupcore;
using System;
using System.IO;
using System.Net;
using System.Xml;
using setupcore::NorveVia.Setup.UI.Exceptions;
using setupcore::NorveVia.UI.Core.Exceptions.Enums;
using Xunit;

namespace NorveVia.Tests.Setup
{
    /// <summary>
    /// 036's crash-dump filter as the setup UI configures it: an exception gets no dump when its type's
    /// signature list (or the lists of the caller's scope flags) matches the stack trace; an exception type with
    /// an empty list is always excluded, and an XML exception without a trace is excluded.
    /// </summary>
    public class SetupExceptionSignaturesTests
    {
        private const string CultureCtor = "   at System.Globalization.CultureInfo..ctor(String name)\n   at Setup.Start()";
        private const string DragMove = "   at System.Windows.Window.DragMove()\n   at Setup.OnMouseDown()";
        private const string ResourceKey = "   at System.Windows.ResourceDictionary.GetKeyValue(Object key)";

        private static Exception Make(string kind) => kind switch
        {
            "argument" => new ArgumentException("a"),
            "disposed" => new ObjectDisposedException("d"),
            "web" => new WebException("w"),
            "file" => new FileNotFoundException("f"),
            "xml" => new XmlException("x"),
            "nullref" => new NullReferenceException("n"),
            _ => new FormatException("f"),
        };

        [Theory]
        [InlineData(ExceptionConfigScope.Argument, CultureCtor, true)]
        [InlineData(ExceptionConfigScope.Argument, DragMove, false)]
        [InlineData(ExceptionConfigScope.Argument | ExceptionConfigScope.InvalidOperation, DragMove, true)]
        [InlineData(ExceptionConfigScope.Io, CultureCtor, false)]
        [InlineData((ExceptionConfigScope)0, CultureCtor, false)]
        public void AScopeExcludesOnlyWhenATraceMatchesTheListsOfItsFlags(ExceptionConfigScope scope, string stackTrace, bool excluded)
        {
            Assert.Equal(excluded, new ExceptionSignaturesConfig().IsExceptionScopeExcludedFromDumps(scope, stackTrace));
        }

        [Theory]
        [InlineData("disposed", DragMove, true)]
        [InlineData("web", DragMove, false)]
        [InlineData("file", "   at Setup.Start()", true)]
        [InlineData("xml", null, true)]
        public void AnExceptionIsExcludedByItsOwnTypesList(string kind, string stackTrace, bool excluded)
        {
            Assert.Equal(excluded, new ExceptionSignaturesConfig().IsExceptionExcludedFromDumps(Make(kind), stackTrace));
        }

        [Fact]
        public void FirstChanceExceptionsAreIgnoredUnlessOfAListedTypeOrItsSubclass()
        {
            var config = new ExceptionSignaturesConfig();

            Assert.False(config.IsFirstChanceExceptionExcludedFromDumpsByType(new ArgumentNullException("x")));
            Assert.True(config.IsFirstChanceExceptionExcludedFromDumpsByType(new FormatException()));
        }

        [Theory]
        [InlineData("nullref", ResourceKey, true)]
        [InlineData("argument", CultureCtor, false)]
        [InlineData(null, ResourceKey, false)]
        public void Win7SpecificOnesMatchOnlyTheWin7ListOfTheirType(string kind, string stackTrace, bool specific)
        {
            var exception = kind == null ? null : Make(kind);

            Assert.Equal(specific, new ExceptionSignaturesConfig().IsExceptionWin7Specific(exception, stackTrace));
        }
    }
}
