/*
 * Fills a purchase statistics record with license, culture, application, PpcsId and UI theme
 * values and passes it to a statistics sender requested from the send checker on each call. The UI
 * theme is worked out once in the constructor and reused for every send. The license id is
 * resolved only when the caller left it empty, while the other values are resolved and overwritten
 * on every send. Nothing is sent when the record is null or the checker does not answer sOk.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ksn.Stat;
using NorveVia.Platform.NativeInterop.Eka.Ksn.Statistics;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Localization.Engine;
using NorveVia.UI.Core.UiTheme;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Common.Services.Purchase
{
    public sealed class PurchaseStatisticsSender
    {
        /// <summary>
        /// Computed once for the type; CreateStatisticsSender turns it into the stream id string
        /// the checker expects.
        /// </summary>
        private static readonly uint StructId = EkaStructId.Get<PurchaseStatistics>();

        public PurchaseStatisticsSender(IStatisticsSendChecker statisticsSendChecker,
                                        IParamResolver blResolver,
                                        ICurrentUiThemeProvider currentUiThemeProvider)
        {
            Guard.ArgumentIsNotNull(statisticsSendChecker);
            Guard.ArgumentIsNotNull(blResolver);
            Guard.ArgumentIsNotNull(currentUiThemeProvider);

            _statisticsSendChecker = statisticsSendChecker;
            _blResolver = blResolver;
            // Captured once, so a theme switch after construction is not reflected in later
            // statistics.
            _uiTheme = GetStatisticsUiThemeMode(currentUiThemeProvider);
        }

        private IStatisticsSender CreateStatisticsSender()
        {
            // Uppercase hex with a 0x prefix, e.g. a StructId of 255 gives "0xFF".
            string streamId = $"0x{StructId:X}";
            ResultCode result = _statisticsSendChecker.NeedToSend(streamId, out IStatisticsSender statSender);
            Tracer.TraceInformation($"Try get statisticsSender for streamId {streamId}. Result: {result}");
            // Any result other than sOk yields null, which makes SendStatistics drop the record
            // silently; the result is traced either way.
            return result == ResultCode.sOk
                ? statSender
                : null;
        }

        public void SendStatistics(PurchaseStatistics statistics)
        {
            if (statistics == null)
            {
                return;
            }

            // Requested anew for every record, so the checker is consulted on each send rather
            // than once.
            IStatisticsSender statSender = CreateStatisticsSender();
            if (statSender == null)
            {
                return;
            }

            // A license id already set by the caller is kept; if resolution also fails, the field
            // stays Guid.Empty.
            if (statistics.LicenseId == Guid.Empty)
            {
                statistics.LicenseId = GetLicenseId();
            }

            // These four fields are always overwritten on the caller's object, whatever it held
            // before.
            statistics.Localization = LocalizationPropertiesManager.CultureName;
            statistics.ApplicationId = GetParameter("ApplicationId");
            statistics.PpcsId = GetParameter("PpcsId");
            statistics.UiTheme = _uiTheme;

            Tracer.TraceInformation($"Send statistics for scenario {statistics.ScenarioType}");
            statSender.Send(statistics);
        }

        private Guid GetLicenseId()
        {
            string strLicenseId = string.Empty;
            _blResolver.ResolveParameter("LicenseId", ref strLicenseId);
            // A missing or unparsable value gives Guid.Empty rather than an exception.
            return Guid.TryParse(strLicenseId, out Guid licenseId)
                ? licenseId
                : Guid.Empty;
        }

        private uint GetParameter(string paramName)
        {
            string strValue = string.Empty;
            // A null name is passed on as an empty string.
            _blResolver.ResolveParameter(paramName ?? string.Empty, ref strValue);
            // Invariant culture with NumberStyles.Number, so "1,234" gives 1234; anything that
            // does not fit a uint, such as "-5" or text, gives 0.
            return uint.TryParse(strValue,
                                 System.Globalization.NumberStyles.Number,
                                 System.Globalization.NumberFormatInfo.InvariantInfo,
                                 out uint value)
                ? value
                : 0;
        }

        private UiTheme GetStatisticsUiThemeMode(ICurrentUiThemeProvider currentUiThemeProvider)
        {
            // A null provider gives None, Light and Dark map directly, and any other product theme
            // gives Unknown.
            return currentUiThemeProvider switch
            {
                null => UiTheme.None,
                _ => currentUiThemeProvider.CurrentUiTheme switch
                {
                    ProductUiTheme.Light => UiTheme.Light,
                    ProductUiTheme.Dark => UiTheme.Dark,
                    _ => UiTheme.Unknown
                }
            };
        }

        private static readonly ComponentTracer Tracer = ComponentTracer.Get("PurchaseStatistics");
        private readonly IStatisticsSendChecker _statisticsSendChecker;
        private readonly IParamResolver _blResolver;
        private readonly UiTheme _uiTheme;
    }
}
