using System;
using System.Linq;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Statistic;
using Xunit;

namespace NorveVia.Tests.Core;

public class ExceptionPolicyTests
{
    [Fact]
    public void DispatcherException_NonCriticalIsHandledAndKeepsFatalFlag_CriticalIsFatalAndUnhandled()
    {
        var fatal = false;
        Assert.True(ExceptionPolicy.TryProcessApplicationException(new InvalidOperationException("x"), ref fatal));
        Assert.False(fatal);

        Assert.False(ExceptionPolicy.TryProcessApplicationException(new OutOfMemoryException(), ref fatal));
        Assert.True(fatal);

        // A fatal flag set earlier is not cleared by a later, harmless exception.
        Assert.True(ExceptionPolicy.TryProcessApplicationException(new InvalidOperationException("y"), ref fatal));
        Assert.True(fatal);
    }

    [Fact]
    public void Send_CallerNamesMatchWhatTheStatisticsHandlersTest()
    {
        // Click handlers skip ManualAll and ManualClick, navigation handlers ManualAll and ManualShow.
        Assert.True(Send.Window.HasFlag(Send.ManualClick) && Send.Window.HasFlag(Send.ManualShow));
        Assert.Equal(Send.ManualClick, Send.Always);
        Assert.Equal(Send.ManualShow, Send.Page);
        Assert.Equal(Send.ManualAll, Send.Click | Send.Show);
        Assert.Equal(Send.Automatically, Send.Default | Send.Read);
    }

    [Fact]
    public void IdentityEqualityComparer_IgnoresOverriddenEquals()
    {
        var comparer = new IdentityEqualityComparer();
        var a = "same";
        var b = new string("same".ToCharArray());

        Assert.False(comparer.Equals(a, b));
        Assert.True(comparer.Equals(a, a));
        Assert.Single(new[] { a, a }.Intersect(new[] { (object)a, b }, comparer));
    }
}
