/*
 * Exposes a shared TimeSpan of minus one millisecond, which System.Threading waits and timers
 * treat as no timeout.
 */
namespace NorveVia.UI.Core
{
  using NorveVia.UI.Framework.Log;
  using System;
  using System.Timers;

  public static class TimeSpanTimeout
  {
    #region public

    public static TimeSpan Infinite => m_Infinite;

    #endregion

    #region private fields

    private static readonly TimeSpan m_Infinite = TimeSpan.FromMilliseconds(-1);

    #endregion
  }
}
