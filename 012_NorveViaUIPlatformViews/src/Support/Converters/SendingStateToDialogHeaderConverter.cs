/*
 * Uses the same lookup scheme as the description converter, but produces dialog header text. The
 * state and reason from a multi-binding select a resource key from a table of pairs, falling back
 * to a per-state table, and the key is resolved in the "Support" resources. Unlike the description
 * converter, Save also refines the two failure states here. Failures with other reasons fall back
 * to "SupportOperationFailed" instead of a send-specific error key.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;

using JetBrains.Annotations;

using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting;
using NorveVia.UI.Core.Enums.Support;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;




namespace NorveVia.UI.Platform.Views.Support.Converters
{
    /// <summary>
    /// Конвертер, определяющий локализованное представление состояния отправки данных
    /// в зависимости от действия окна (кнопка, событие), связанного с операцией отправки.
    /// </summary>
    public sealed class SendingStateToDialogHeaderConverter
        : MultiValueConverterMarkupExtension< SendingStateToDialogHeaderConverter >
    {      
        /// <inheritdoc />
        public override object Convert( object[] values, Type targetType, object parameter, CultureInfo culture )
        {
            // Rejects a null array, a count other than two, or values of other types, such as an
            // unset binding source.
            if ( values == null ||
                 values.Length != 2 ||
                 !( values[ 0 ] is SendingReportState ) ||
                 !( values[ 1 ] is SendingReportReason ) )
            {
                // WPF takes UnsetValue as no value, leaving the binding's fallback or default in
                // place.
                return DependencyProperty.UnsetValue;
            }

            // The type checks above mean these unboxing casts cannot fail.
            SendingReportState state = ( SendingReportState ) values[ 0 ];
            SendingReportReason reason = ( SendingReportReason ) values[ 1 ];

            // Pair entries win over state defaults; e.g. Error with
            // SaveAndCancel gives "SendStateSaveError", any other reason gives
            // "SupportOperationFailed".
            Guard.Assert(
                _keys.TryGetValue( Tuple.Create( state, reason ), out string locKey )
             || _defaultKeys.TryGetValue( state, out locKey ),
                $"state {state} not found in _defaultKeys" );

            // locKey holds the result of whichever lookup matched. For example,
            // ProcessInProcessUnauthorized with Save yields "SendStateSaveError", and the same
            // state with any other reason yields "SupportOperationFailed".
            return LocalizedResourcesProvider.GetResourceString( locKey, "Support" );
        }


        /// <summary>
        /// Keys match by value because Tuple equality compares its items; Save is the only reason
        /// this table refines.
        /// </summary>
        private readonly IDictionary< Tuple< SendingReportState, SendingReportReason >, string > _keys =
        new Dictionary< Tuple< SendingReportState, SendingReportReason >, string >
        {
            { Tuple.Create( SendingReportState.Done, SendingReportReason.Save ), "SendStateSaved" },
            { Tuple.Create( SendingReportState.Error, SendingReportReason.Save ), "SendStateSaveError" },
            { Tuple.Create( SendingReportState.ProcessInProcessUnauthorized, SendingReportReason.Save ), "SendStateSaveError" }
        };

        /// <summary>
        /// This table must cover every state passed in, or the assertion fails; Error and
        /// ProcessInProcessUnauthorized share the failure header.
        /// </summary>
        private readonly IDictionary< SendingReportState, string > _defaultKeys =
        new Dictionary< SendingReportState, string >
        {
            { SendingReportState.Done, "SendStateDone" },
            { SendingReportState.Preparing, "SendStatePreparing" },
            { SendingReportState.CreateSysinfo, "SendStateCreateSysinfo" },
            { SendingReportState.MakingZip, "SendStateMakingZip" },
            { SendingReportState.SendingFtp, "SendStateSendingFtp" },
            { SendingReportState.Error, "SupportOperationFailed" },
            { SendingReportState.ProcessInProcessUnauthorized, "SupportOperationFailed" }
        };

    }
}
