using System;
using NorveVia.UI.Core.Eka;
using NorveVia.UI.Framework.Log;
using Xunit;

namespace NorveVia.Tests.Core
{
    public class CallbackBaseTests
    {
        private interface IResultCallback
        {
            bool Completed(int result);
        }

        private sealed class ResultCallback : CallbackBase, IResultCallback
        {
            public ResultCallback()
                : base(ComponentTracer.Get("Tests"))
            {
            }

            public bool Completed(int result) => result == 0;
        }

        [Fact]
        public void QueryInterfaceGivesTheCallbackForItsOwnInterfacesOnly()
        {
            var callback = new ResultCallback();

            Assert.Same(callback, callback.QueryInterface<IResultCallback>());
            Assert.Throws<NotSupportedException>(() => callback.QueryInterface<IDisposable>());
        }
    }
}
