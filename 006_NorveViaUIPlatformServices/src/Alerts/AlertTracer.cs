namespace NorveVia.UI.Platform.Services.Alerts
{
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.Platform.NativeInterop.Enums.TaskManager;
    using NorveVia.Platform.NativeInterop.Structs;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Log;
    using NorveVia.UI.Platform.Services.Alerts.Services;
    using NorveVia.UI.Platform.Services.Threats;

    /// <summary>
    /// Class AlertTracer.
    /// </summary>
    public static class AlertTracer
    {
        /// <summary>
        /// Every alert message goes through this one "Alert" component tracer.
        /// </summary>
        private static readonly ComponentTracer Trace = ComponentTracer.Get("Alert");

        /// <summary>
        /// Traces the something.
        /// </summary>
        /// <typeparam name="T"> The type of the T request.</typeparam>
        /// <param name="parameterizedAlertContext">The parameterized alert context.</param>
        /// <param name="result">The message.</param>
        /// <param name="args">The arguments.</param>
        public static void TraceResult<T>(IParameterizedAlertContext<T> parameterizedAlertContext, string result, params object[] args)
            where T : PragueStruct
        {
            Guard.ArgumentIsNotNull(parameterizedAlertContext, null, nameof(parameterizedAlertContext));
            TraceResult(parameterizedAlertContext.RequestParameter, result, args);
        }

        /// <summary>
        /// Traces the something.
        /// </summary>
        /// <typeparam name="T">The type of the T request.</typeparam>
        /// <param name="askAction">The ask action.</param>
        /// <param name="result">The message.</param>
        /// <param name="args">The arguments.</param>
        public static void TraceResult<T>(T askAction, string result, params object[] args)
            where T : PragueStruct
        {
            Guard.ArgumentIsNotNull(askAction, null, nameof(askAction));
            // The hash of the request ties the received, processing and processed lines of one
            // request together in the log.
            Trace.TraceInformation($"{typeof(T).Name} processed(hash={askAction.GetHashCode()}): {string.Format(result, args)}.");
        }

        /// <summary>
        /// Traces the ask object action received.
        /// </summary>
        /// <param name="askObjectAction">The ask object action.</param>
        public static void TraceAskObjectActionReceived(AskObjectAction askObjectAction)
        {
            Guard.ArgumentIsNotNull(askObjectAction, null, nameof(askObjectAction));

            var actionMask = askObjectAction.ActionsMask;
            // The mask is named through the enum only if every set bit is a defined ActionId.
            // Otherwise the ToString output would mix names with leftover numbers, so a fixed
            // label is logged with the raw hex value instead.
            var actionMaskName = IsFlagsValid(typeof(ActionId), actionMask) ? ((ActionId)actionMask).ToString() : "Invalid action mask";

            var detectType = askObjectAction.DetectType;
            // A detect type that is not defined is logged as invalid, next to its raw hex value.
            var detectTypeName = typeof(DetectType).IsEnumDefined(detectType) ? ((DetectType)detectType).ToString() : "Invalid detect type";

            Trace.TraceInformation($"{askObjectAction.GetType().Name} received(hash={askObjectAction.GetHashCode()}), ActionMask={actionMaskName}(0x{actionMask:X}), DetectType={detectTypeName}(0x{detectType:X}), Timeout={askObjectAction.GetTimeout()}, ResultAction={askObjectAction.ResultAction}, DefaultAction={askObjectAction.DefaultAction}.");
        }

        /// <summary>
        /// Traces the received.
        /// </summary>
        /// <typeparam name="T">The type of the T request.</typeparam>
        /// <param name="askAction">The ask action.</param>
        public static void TraceReceived<T>(T askAction)
            where T : PragueStruct
        {
            Guard.ArgumentIsNotNull(askAction, null, nameof(askAction));

            // Object-action requests get the detailed trace with mask, detect type, timeout and
            // actions. All other requests log only their type and hash.
            var tDetectAskAction = askAction as AskObjectAction;
            if (tDetectAskAction != null)
            {
                TraceAskObjectActionReceived(tDetectAskAction);
                return;
            }

            Trace.TraceInformation($"{typeof(T).Name} received(hash={askAction.GetHashCode()}).");
        }

        /// <summary>
        /// Traces the not processed.
        /// </summary>
        /// <typeparam name="T">The type of the T request.</typeparam>
        /// <param name="askAction">The ask action.</param>
        /// <param name="actionString">The action string.</param>
        public static void TraceNotProcessed<T>(T askAction, string actionString)
            where T : PragueStruct
        {
            Guard.ArgumentIsNotNull(askAction, null, nameof(askAction));
            Trace.TraceError($"{typeof(T).Name} not processed(hash={askAction.GetHashCode()}) : {actionString}");
        }

        /// <summary>
        /// Traces the result.
        /// </summary>
        /// <typeparam name="T">The type of the ask action.</typeparam>
        /// <param name="askAction">The ask action.</param>
        public static void TraceResult<T>(T askAction)
            where T : AskObjectAction
        {
            Guard.ArgumentIsNotNull(askAction, null, nameof(askAction));
            // The format uses its arguments out of order. {2} is the ActionId name and {0} is the
            // raw value. For example, an action with value 4 would print as "Name(4)".
            TraceResult(
                askAction,
                "ResultAction={2}({0}) ApplyToAll={1}", askAction.ResultAction, askAction.ApplyToAll, (ActionId)askAction.ResultAction);
        }

        /// <summary>
        /// Traces the specified message.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="args">The arguments.</param>
        public static void TraceInformation(string message, params object[] args)
        {
            // The message is formatted only when info tracing is enabled, so disabled logging
            // skips the string.Format cost.
            if (ComponentTracer.CanTraceInfo)
            {
                Trace.TraceInformation(string.Format(message, args));
            }
        }

        /// <summary>
        /// Traces the warning.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="args">The arguments.</param>
        public static void TraceWarning(string message, params object[] args)
        {
            if (ComponentTracer.CanTraceWarn)
            {
                Trace.TraceWarning(string.Format(message, args));
            }
        }

        /// <summary>
        /// Traces the processing information.
        /// </summary>
        /// <typeparam name="T">The type of the T request.</typeparam>
        /// <param name="parameterizedAlertContext">The parameterized alert context.</param>
        /// <param name="message">The message.</param>
        /// <param name="args">The arguments.</param>
        public static void TraceProcessingInformation<T>(IParameterizedAlertContext<T> parameterizedAlertContext, string message, params object[] args)
            where T : PragueStruct
        {
            Guard.ArgumentIsNotNull(parameterizedAlertContext, null, nameof(parameterizedAlertContext));
            // An empty message is rejected because it would produce a log line with no content.
            Guard.ArgumentIsNotNullOrEmpty(message, "message must not be null or empty", nameof(message));
            TraceProcessingInformation(parameterizedAlertContext.RequestParameter, message, args);
        }

        /// <summary>
        /// Traces the processing error.
        /// </summary>
        /// <typeparam name="T">The type of the T request.</typeparam>
        /// <param name="parameterizedAlertContext">The parameterized alert context.</param>
        /// <param name="message">The message.</param>
        /// <param name="args">The arguments.</param>
        public static void TraceProcessingError<T>(IParameterizedAlertContext<T> parameterizedAlertContext, string message, params object[] args)
            where T : PragueStruct
        {
            Guard.ArgumentIsNotNull(parameterizedAlertContext, null, nameof(parameterizedAlertContext));
            Guard.ArgumentIsNotNullOrEmpty(message, "message must not be null or empty", nameof(message));
            TraceProcessingError(parameterizedAlertContext.RequestParameter, message, args);
        }

        /// <summary>
        /// Traces the processing information.
        /// </summary>
        /// <typeparam name="T">The type of the T request.</typeparam>
        /// <param name="askAction">The ask action.</param>
        /// <param name="message">The message.</param>
        /// <param name="args">The arguments.</param>
        public static void TraceProcessingInformation<T>(T askAction, string message, params object[] args)
            where T : PragueStruct
        {
            Guard.ArgumentIsNotNull(askAction, null, nameof(askAction));
            Guard.ArgumentIsNotNullOrEmpty(message, "message must not be null or empty", nameof(message));
            Trace.TraceInformation(FormatProcessingMessage(askAction, message, args));
        }

        /// <summary>
        /// Traces the processing warning.
        /// </summary>
        /// <typeparam name="T">The type of the object.</typeparam>
        /// <param name="askAction">The ask action.</param>
        /// <param name="message">The message.</param>
        /// <param name="args">The arguments.</param>
        public static void TraceProcessingWarning<T>(T askAction, string message, params object[] args)
            where T : PragueStruct
        {
            Guard.ArgumentIsNotNull(askAction, null, nameof(askAction));
            Guard.ArgumentIsNotNullOrEmpty(message, "message must not be null or empty", nameof(message));
            Trace.TraceWarning(FormatProcessingMessage(askAction, message, args));
        }

        /// <summary>
        /// Traces the processing error.
        /// </summary>
        /// <typeparam name="T">The type of the object.</typeparam>
        /// <param name="askAction">The ask action.</param>
        /// <param name="message">The message.</param>
        /// <param name="args">The arguments.</param>
        public static void TraceProcessingError<T>(T askAction, string message, params object[] args)
            where T : PragueStruct
        {
            Guard.ArgumentIsNotNull(askAction, null, nameof(askAction));
            Guard.ArgumentIsNotNullOrEmpty(message, "message must not be null or empty", nameof(message));
            Trace.TraceError(FormatProcessingMessage(askAction, message, args));
        }

        /// <summary>
        /// Traces the processing debug.
        /// </summary>
        /// <typeparam name="T">The type of the T request.</typeparam>
        /// <param name="parameterizedAlertContext">The parameterized alert context.</param>
        /// <param name="message">The message.</param>
        /// <param name="args">The arguments.</param>
        public static void TraceProcessingDebug<T>(IParameterizedAlertContext<T> parameterizedAlertContext, string message, params object[] args)
            where T : AskObjectAction
        {
            Guard.ArgumentIsNotNull(parameterizedAlertContext, null, nameof(parameterizedAlertContext));
            Guard.ArgumentIsNotNullOrEmpty(message, "message must not be null or empty", nameof(message));
            Trace.TraceDebug(FormatProcessingMessage(parameterizedAlertContext.RequestParameter, message, args));
        }

        /// <summary>
        /// Traces the processing debug.
        /// </summary>
        /// <typeparam name="T">The type of the object.</typeparam>
        /// <param name="askAction">The ask action.</param>
        /// <param name="message">The message.</param>
        /// <param name="args">The arguments.</param>
        public static void TraceProcessingDebug<T>(T askAction, string message, params object[] args)
            where T : AskObjectAction
        {
            Guard.ArgumentIsNotNull(askAction, null, nameof(askAction));
            Guard.ArgumentIsNotNullOrEmpty(message, "message must not be null or empty", nameof(message));
            Trace.TraceDebug(FormatProcessingMessage(askAction, message, args));
        }

        /// <summary>
        /// Formats the processing message.
        /// </summary>
        /// <typeparam name="T">The type of the object.</typeparam>
        /// <param name="askAction">The ask action.</param>
        /// <param name="message">The message.</param>
        /// <param name="args">The arguments.</param>
        /// <returns>System.String.</returns>
        private static string FormatProcessingMessage<T>(T askAction, string message, object[] args)
            where T : PragueStruct
        {
            // Every processing line shares this prefix, with the runtime type name and hash, so it
            // can be matched to the received trace.
            var formattedString = $"Processing {askAction.GetType().Name}(hash={askAction.GetHashCode()}): {string.Format(message, args)}.";
            return formattedString;
        }

        /// <summary>
        /// Determines whether every set flag is defined in the enum.
        /// </summary>
        /// <param name="enumType">The enum type.</param>
        /// <param name="flags">The flags.</param>
        /// <returns>bool.</returns>
        private static bool IsFlagsValid(System.Type enumType, uint flags)
        {
            Guard.Argument(enumType.IsEnum, null, "enumType.IsEnum");
            // The loop walks single bits from 1 upward. The int turns negative at bit 31 and
            // becomes zero after it, and the loop ends there.
            var constFlag = 1;
            while (constFlag != 0)
            {
                // Any set bit that is not itself a defined enum value makes the whole mask
                // invalid. For example, a mask of 0x5 is valid only if both 1 and 4 are defined.
                if (((uint)flags & constFlag) != 0 && !enumType.IsEnumDefined(constFlag))
                {
                    return false;
                }
                constFlag <<= 1;
            }
            return true;
        }
    }
}
