namespace NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.CookieNoticeSelector {
  /// <summary>
  /// Possible decision options.
  /// </summary>
  public enum DecisionType : uint {
    /// <summary>
    /// Decline all cookies.
    /// </summary>
    DeclineAll  = 0x0,

    /// <summary>
    /// Decline emphasized cookies. Equals DeclineAll when emphasizing is not supported.
    /// </summary>
    Decline = 0x1,

    /// <summary>
    /// Accept all cookies.
    /// </summary>
    AcceptAll = 0x2,

    /// <summary>
    /// Accept emphasized cookies. Equals AcceptAll when emphasizing is not supported.
    /// </summary>
    Accept = 0x3,

    /// <summary>
    /// Close notice site (equals Accept in current realization).
    /// </summary>
    Close = 0x4
  }
}
