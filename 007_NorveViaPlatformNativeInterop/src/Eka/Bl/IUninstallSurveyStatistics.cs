/*
 * Sends one survey's answers as a SurveyAnswer from Ksn.Stat, identified by a 64-bit unsigned
 * survey id, returning a one-byte bool.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Ksn.Stat;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 0x56436630)]
    public interface IUninstallSurveyStatistics : IUnknownInterface, IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)] bool SendStatistics(UInt64 surveyId, SurveyAnswer statistics);
    }
}
