/*
 * Implements IUiStatistics with no fields, no setup and no native resources, so an instance can be
 * created, used and disposed in any order.
 */
using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ksn.UiStatistics;
using NorveVia.UI.Core.Eka;

namespace NorveVia.UI.Platform.Services.Statistics
{
    /// <summary>
    /// Every event is discarded and reports ResultCode.sOk, so callers never see a reporting
    /// failure.
    /// </summary>
    public sealed class UIStatisticsDummy : IUiStatistics
    {
        /// <summary>
        /// Interface lookup is not supported: any call throws NotSupportedException whatever T is,
        /// so callers cannot reach other interfaces through this object.
        /// </summary>
        public T QueryInterface<T>() => throw new NotSupportedException();
        /// <summary>
        /// Nothing is held, so Dispose does nothing and repeated calls are harmless.
        /// </summary>
        public void Dispose() { }

        public ResultCode PageNavigationEvent(string string8)
        {
            return ResultCode.sOk;
        }

        public ResultCode ClickEvent(string string8)
        {
            return ResultCode.sOk;
        }

        public ResultCode AlertEvent(AlertInfo alertInfo, IList<byte> blob)
        {
            return ResultCode.sOk;
        }

        /// <summary>
        /// No argument is read here or in the other event methods, so null strings, lists or
        /// variants are accepted without error.
        /// </summary>
        public ResultCode SettingChangedEvent(string string8, object variant, object variantn2)
        {
            return ResultCode.sOk;
        }

        public ResultCode NotificationEvent(uint uint32, IList<byte> blob)
        {
            return ResultCode.sOk;
        }
    }
}
