/*
 * Returns the methods to pre-JIT as a BlockingCollection of MethodInfo, given a
 * ThrottledTaskFactory.
 */
using System.Collections.Concurrent;
using System.Reflection;
using NorveVia.UI.Core.Threading;

namespace NorveVia.Platform.UI.Shell.Performance
{
    public interface IPreJit
    {
        BlockingCollection<MethodInfo> GetMethods(ThrottledTaskFactory taskFactory);
    }
}
