/*
 * Turns a report's sending state and reason, supplied together by a multi-binding, into a
 * localized result message from the Support resource section. An Error state picks a failure key
 * and any other state picks a success key. A Save reason selects the save-specific variant of
 * each.
 */
using System;
using System.Globalization;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting;
using NorveVia.UI.Core.Enums.Support;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;

namespace NorveVia.Ksde.UI.Support.Converters
{
    public sealed class SendingStateToResultConverter : MultiValueConverterMarkupExtension<SendingStateToResultConverter>
    {
        private readonly string _saveErrorKey = "SupportOperationSaveFailed";
        private readonly string _savedKey = "SendStateSaved";

        private readonly string _defaultErrorKey = "SupportOperationFailed";
        private readonly string _defaultKey = "SendStateDone";

        public override object Convert(
            object[] values,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            // Anything other than exactly two values of the expected types yields UnsetValue, so
            // the binding receives no message.
            if (values == null ||
                values.Length != 2 ||
                !(values[0] is SendingReportState) ||
                !(values[1] is SendingReportReason))
            {
                return System.Windows.DependencyProperty.UnsetValue;
            }

            SendingReportState state = (SendingReportState)values[0];
            SendingReportReason reason = (SendingReportReason)values[1];

            string key;
            // Every state other than Error counts as success here, including states that
            // may not be final.
            if (state == SendingReportState.Error)
            {
                // For example, Error with reason Save gives SupportOperationSaveFailed, and Error
                // with any other reason gives SupportOperationFailed.
                key = reason == SendingReportReason.Save ? _saveErrorKey : _defaultErrorKey;
            }
            else
            {
                key = reason == SendingReportReason.Save ? _savedKey : _defaultKey;
            }
            return LocalizedResourcesProvider.GetResourceString(key, "Support");
        }
    }
}
