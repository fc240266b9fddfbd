using System;
using System.Globalization;
using System.Windows;

using JetBrains.Annotations;

using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting;
using NorveVia.UI.Core.Enums.Support;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;




namespace NorveVia.UI.Platform.Views.Support.Converters
{
    /// <summary>
    /// Конвертер, определяющий локализованное представление результата сохранения или отправки данных
    /// в зависимости от действия окна, связанного с операцией.
    /// </summary>
    public sealed class SendingStateToResultConverter : MultiValueConverterMarkupExtension< SendingStateToResultConverter >
    {
        /// <inheritdoc />
        public override object Convert(
            object[] values,
            Type targetType,
            object parameter,
            CultureInfo culture )
        {
            if ( values == null ||
                 values.Length != 2 ||
                 !( values[ 0 ] is SendingReportState ) ||
                 !( values[ 1 ] is SendingReportReason ) )
            {
                return DependencyProperty.UnsetValue;
            }
            
            SendingReportState state = ( SendingReportState ) values[ 0 ];
            SendingReportReason reason = ( SendingReportReason ) values[ 1 ];

            string locKey;
            // Error and ProcessInProcessUnauthorized count as failure here, as in the header and
            // description converters; every other state, in-progress ones included, is shown as a
            // success result.
            if ( state == SendingReportState.Error || state == SendingReportState.ProcessInProcessUnauthorized )
            {
                // SaveAndCancel selects the save wording; any other reason selects the send
                // wording.
                locKey = reason == SendingReportReason.Save ? _saveErrorKey : _defaultErrorKey;
            }
            else
            {
                locKey = reason == SendingReportReason.Save ? _savedKey : _defaultKey;
            }

            return LocalizedResourcesProvider.GetResourceString( locKey, "Support" );
        }


        private readonly string _saveErrorKey = "SupportOperationSaveFailed";
        private readonly string _savedKey = "SendStateSaved";

        private readonly string _defaultErrorKey = "SupportOperationFailed";
        private readonly string _defaultKey = "SendStateDone";
    }
}
