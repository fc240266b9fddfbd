using System;
using System.Collections.Generic;
using NorveVia.Kis.BL.Activation;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using Xunit;

namespace NorveVia.Tests.KisBl
{
    /// <summary>
    /// The extend-licence button's IPM content: only licences not yet checked are asked for, the
    /// answer (a failure too) reaches the caller, and every licence asked for counts as checked,
    /// so a repeat is answered from the cache at once.
    /// </summary>
    public class IpmExtendButtonContentProviderTests
    {
        private sealed class Ipm : IIpmExtendLicenseContentProvider
        {
            public readonly List<IList<Guid>> Requests = new();
            public IExtendLicenseContentAsyncCallback Callback;

            public ResultCode GetExtendLicenseContentAsync(IList<Guid> licenseIds, IExtendLicenseContentAsyncCallback callback, out ICancellable operationController)
            {
                Requests.Add(licenseIds);
                Callback = callback;
                operationController = null;
                return ResultCode.sOk;
            }

            public T QueryInterface<T>() => throw new NotSupportedException();

            public void Dispose()
            {
            }
        }

        private sealed class Client : IExtendLicenseContentAsyncCallback
        {
            public readonly List<(int Result, int Count)> Answers = new();

            public ResultCode OnResult(int result, IList<ExtendLicenseContent> contents)
            {
                Answers.Add((result, contents.Count));
                return ResultCode.sOk;
            }

            public T QueryInterface<T>() => throw new NotSupportedException();
        }

        private static readonly Guid Checked = Guid.NewGuid(), Unchecked = Guid.NewGuid();

        [Fact]
        public void OnlyUncheckedLicencesAreAskedForAndTheAnswerReachesTheCaller()
        {
            var ipm = new Ipm();
            var provider = new IpmExtendButtonContentProvider(ipm);
            provider.UpdateDataInCache(new[] { Checked }, new List<ExtendLicenseContent>());
            var client = new Client();

            provider.GetExtendLicenseContentAsync(new[] { Checked, Unchecked }, client, out _);
            ipm.Callback.OnResult((int)ResultCode.eFail, new List<ExtendLicenseContent>());

            Assert.Equal(new[] { Unchecked }, Assert.Single(ipm.Requests));
            Assert.Equal(new[] { ((int)ResultCode.eFail, 0) }, client.Answers);
        }

        [Fact]
        public void LicencesOnceAskedForAreAnsweredFromTheCacheAtOnce()
        {
            var ipm = new Ipm();
            var provider = new IpmExtendButtonContentProvider(ipm);
            provider.GetExtendLicenseContentAsync(new[] { Checked, Unchecked }, new Client(), out _);
            ipm.Callback.OnResult((int)ResultCode.eFail, new List<ExtendLicenseContent>());
            var client = new Client();

            var result = provider.GetExtendLicenseContentAsync(new[] { Unchecked, Checked }, client, out var operation);

            Assert.Equal(ResultCode.sOk, result);
            Assert.Null(operation);
            Assert.Single(ipm.Requests);
            Assert.Equal(new[] { ((int)ResultCode.sOk, 0) }, client.Answers);
        }
    }
}
