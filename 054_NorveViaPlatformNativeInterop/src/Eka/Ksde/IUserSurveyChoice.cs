/*
 * Exposes two native calls, one to complete a survey and one to decline it. Each returns a
 * one-byte-marshalled bool.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde;

/**
 * @docpublic IUserSurveyChoice
 *
 * @brief User choice for a survey.
 */
[Interface(Id = 0x2138E56B)]
public interface IUserSurveyChoice : IUnknownInterface, IDisposable
{
  [return: MarshalAs(UnmanagedType.U1)]
  bool CompleteSurvey();

  [return: MarshalAs(UnmanagedType.U1)]
  bool DeclineSurvey();
}
