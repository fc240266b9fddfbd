/*
 * Two notifications without arguments bracket an uninstall survey, SurveyStarted at its start and
 * SurveyCompleted at its end; each returns a one-byte bool.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 0x11019045)]
    public interface IUninstallSurveyNotifier : IUnknownInterface, IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)] bool SurveyStarted();
        [return: MarshalAs(UnmanagedType.U1)] bool SurveyCompleted();
    }
}
