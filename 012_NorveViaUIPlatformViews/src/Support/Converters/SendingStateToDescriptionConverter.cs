/*
 * Turns a multi-binding's pair of send state and window reason into localized text from the
 * "Support" resources. Convert first checks the inputs, then finds a resource key in a table of
 * state-and-reason pairs or, failing that, in a per-state default table, and passes the key to the
 * resource provider. The pair table only changes the result for Done with Save.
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
    /// в зависимости от действия окна, связанного с операцией отправки.
    /// </summary>
    public sealed class SendingStateToDescriptionConverter : MultiValueConverterMarkupExtension< SendingStateToDescriptionConverter >
    {
        /// <inheritdoc />
        public override object Convert(
            object[] values,
            Type targetType,
            object parameter,
            CultureInfo culture )
        {
            // Anything other than exactly two values of these two enum types is rejected,
            // including values the binding has not yet set.
            if ( values == null ||
                 values.Length != 2 ||
                 !( values[ 0 ] is SendingReportState ) ||
                 !( values[ 1 ] is SendingReportReason ) )
            {
                // WPF treats UnsetValue from a converter as no value, so the binding uses its
                // fallback or default.
                return DependencyProperty.UnsetValue;
            }

            SendingReportState state = ( SendingReportState ) values[ 0 ];
            SendingReportReason reason = ( SendingReportReason ) values[ 1 ];

            // The pair lookup runs first, and the default lookup runs only if it misses; both
            // write locKey. For example, Done with Save yields "SendStateSaved" and Done with any
            // other reason yields "SendStateDone". Error and ProcessInProcessUnauthorized yield
            // "SendStateError" for every reason.
            Guard.Assert(
                _keys.TryGetValue( Tuple.Create( state, reason ), out string locKey ) ||
                _defaultKeys.TryGetValue( state, out locKey ),   
                $"state {state} not found in _defaultKeys" );

            return LocalizedResourcesProvider.GetResourceString( locKey, "Support" );
        }


        /// <summary>
        /// Tuple compares by its items, so the new Tuple.Create key built in Convert still finds
        /// this entry.
        /// </summary>
        private readonly IDictionary< Tuple< SendingReportState, SendingReportReason >, string > _keys =
        new Dictionary< Tuple< SendingReportState, SendingReportReason >, string >
        {
            { Tuple.Create( SendingReportState.Done, SendingReportReason.Save ), "SendStateSaved" }
        };

        /// <summary>
        /// This table must hold every state Convert can receive, or the assertion fails.
        /// </summary>
        private readonly IDictionary< SendingReportState, string > _defaultKeys =
        new Dictionary< SendingReportState, string >
        {
            { SendingReportState.Done, "SendStateDone" },
            { SendingReportState.Preparing, "SendStatePreparing" },
            { SendingReportState.CreateSysinfo, "SendStateCreateSysinfo" },
            { SendingReportState.MakingZip, "SendStateMakingZip" },
            { SendingReportState.SendingFtp, "SendStateSendingFtp" },
            { SendingReportState.Error, "SendStateError" },
            { SendingReportState.ProcessInProcessUnauthorized, "SendStateError" }
        };

    }
}
