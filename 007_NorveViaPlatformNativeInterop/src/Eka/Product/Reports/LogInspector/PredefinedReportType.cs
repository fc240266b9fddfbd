/*
 * Predefined report kinds, numbered implicitly from BruteForce 0 to NetworkLogonSession 6.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Reports.LogInspector
{
	public enum PredefinedReportType
	{
		BruteForce,

		WindowsEventLog,

		NewServiceInstalled,

		ExplicitCredentials,

		PossibleKerberosForged,

		ChangesPrivilegedAdmGroup,

		NetworkLogonSession
	}
}
