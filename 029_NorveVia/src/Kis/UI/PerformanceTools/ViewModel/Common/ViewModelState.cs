/*
 * States of a performance tool view model, stored as bit flags.
 */
using System;

namespace NorveVia.Kis.UI.PerformanceTools.ViewModel.Common
{
  [Flags]
  public enum ViewModelState
  {
    /// <summary>
    /// Values are powers of two from 1 to 64. None of them is zero, so default(ViewModelState)
    /// matches no member.
    /// </summary>
    Reset = 1 << 0,
    Scan = 1 << 1,
    Loading = 1 << 2,
    Empty = 1 << 3,
    Filled = 1 << 4,
    Fixing = 1 << 5,
    FixedAll = 1 << 6
  }
}
