/*
 * Defines trace levels where a larger number means more verbose output, and converts them to and
 * from TraceEventType.
 */
using System.Diagnostics;

namespace NorveVia.UI.Framework.Eka.Log
{
    public enum EkaTraceLevel : uint
    {
        Debug = 800,
        Info = 700,
        Important = 600,
        Warn = 500,
        Critical = 300,
        None = 0,
        Max = Debug,
        Min = Critical
    }

    public static class EkaTraceLevelConverter
    {
        public static EkaTraceLevel ConvertToTraceLevel(TraceEventType eventType)
        {
            // Error folds into Critical. Verbose and activity types such as Start or Stop fall to
            // Debug.
            return eventType switch
            {
                TraceEventType.Critical or TraceEventType.Error => EkaTraceLevel.Critical,
                TraceEventType.Warning => EkaTraceLevel.Warn,
                TraceEventType.Information => EkaTraceLevel.Info,
                _ => EkaTraceLevel.Debug
            };
        }

        public static TraceEventType ConvertToEventType(EkaTraceLevel traceLevel)
        {
            // The arms are tested top down, so a level maps by the highest threshold it reaches.
            // Important (600) is below Info (700) but at least Warn (500), so it gives Warning.
            // None (0) gives the zero default.
            return traceLevel switch
            {
                >= EkaTraceLevel.Debug => TraceEventType.Verbose,
                >= EkaTraceLevel.Info => TraceEventType.Information,
                >= EkaTraceLevel.Warn => TraceEventType.Warning,
                >= EkaTraceLevel.Critical => TraceEventType.Error,
                _ => default
            };
        }
    }
}
