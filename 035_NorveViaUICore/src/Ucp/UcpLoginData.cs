/*
 * Adds the secret code sent after credentials during sign-in.
 */
using System;

namespace NorveVia.UI.Core.Ucp {
	public class UcpLoginData : UcpAccountData {
		public String SecretCode { get; set; }
	}
}
