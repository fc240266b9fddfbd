using System;
using NorveVia.UI.Core;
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
}
