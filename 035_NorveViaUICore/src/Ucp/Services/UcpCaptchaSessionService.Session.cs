namespace NorveVia.UI.Core.Ucp.Services {
	public abstract partial class UcpCaptchaSessionService<TUserCallback, TAccountData, TSession, TResultCode> {
		/// <summary>
		/// Keeps the new session and its first captcha, and releases the actions queued until the
		/// session exists. A session that came with a captcha shows it once before the first
		/// request.
		/// </summary>
		protected void OnSessionCreated(Captcha captcha, TSession session) {
			_session = Option.Some(session);
			Captcha = captcha ?? new Captcha();
			ShouldShowSessionCaptcha = Captcha.Data.HasValue;
			SetCreateSessionResult(null);
		}
	}
}
