using System;
using System.Net;
using System.Xml;
using NorveVia.Pure.RestoreTool.Common.Exceptions;
using Xunit;

namespace NorveVia.Tests.Products
{
    /// <summary>
    /// Which exceptions the restore tool writes no dump for: its signature lists, matched against
    /// the stack trace by exception type.
    /// </summary>
    public class RestoreToolExceptionSignaturesTests
    {
        private const string CultureCtor = "   at System.Globalization.CultureInfo..ctor(String name)\n   at App.Start()";
        private const string TicksInFormat = "   at System.Globalization.Calendar.CheckTicksRange(Int64 ticks)\n   at System.Runtime.CompilerServices.DefaultInterpolatedStringHandler.AppendFormatted[T](T value)";
        private const string FormatBeforeTicks = "   at System.Runtime.CompilerServices.DefaultInterpolatedStringHandler.AppendFormatted[T](T value)\n   at System.Globalization.Calendar.CheckTicksRange(Int64 ticks)";
        private const string TaskRun = "   at System.Threading.Tasks.Task.ExecuteWithThreadLocal(Task& currentTask)";
        private const string AutotestName = "   at Autotest.Utilities.Remoting.RemotingConfiguration.GetProductName()";

        private static Exception Make(string kind) => kind switch
        {
            "argument" => new ArgumentNullException("x"),
            "web" => new WebException("w"),
            "invalid" => new InvalidOperationException("i"),
            "xml" => new XmlException("x"),
            _ => new FormatException("f"),
        };

        [Theory]
        [InlineData("argument", CultureCtor, true)]
        [InlineData("argument", "   at App.Start()", false)]
        [InlineData("argument", TicksInFormat, true)]
        [InlineData("argument", FormatBeforeTicks, false)]
        [InlineData("web", TaskRun, true)]
        [InlineData("invalid", TaskRun, false)]
        [InlineData("xml", AutotestName, false)]
        [InlineData("xml", CultureCtor, true)]
        [InlineData("format", "   at App.Start()", true)]
        public void AnExceptionIsLeftWithoutADumpWhenItsTypesSignatureIsInTheTrace(string kind, string stackTrace, bool excluded)
        {
            var config = new ExceptionSignaturesConfig();

            Assert.Equal(excluded, config.IsExceptionExcludedFromDumps(Make(kind), stackTrace));
        }
    }
}
