namespace NorveVia.Platform.NativeInterop.Eka.Product.Kart.KesMigration
{
	using global::NorveVia.Platform.NativeInterop.Details;

	/// <summary>
	/// Migration from Kes to Kart (the Kart trial service asks whether it is allowed, the Kes
	/// migration page starts it). The id is the one the proxy
	/// table gives KesKartMigrationManagerProxy, the CRC-32 of product.kart.kes_migration.IKesKartMigrationManager.
	/// </summary>
	[Interface(Id = 2228860756)]
	public interface IKesKartMigrationManager : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
	{
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
		bool IsMigrationAllowed();

		/// <summary>
		/// Starts the migration the user asked for; the task ends with the native result, as the
		/// interop's other asynchronous calls do.
		/// </summary>
		global::System.Threading.Tasks.Task<ResultCode> StartManual();

		/// <summary>
		/// Asks the product to suspend before the forced migration (the Kes alert's start command); the
		/// task ends with the native result, as StartManual's does.
		/// </summary>
		global::System.Threading.Tasks.Task<ResultCode> RequestSuspendBeforeMigrationAsync();

		/// <summary>
		/// Restores the Kes-to-Kart migration task (the purchase alert's way back to Kart); the task ends with the
		/// native result.
		/// </summary>
		global::System.Threading.Tasks.Task<ResultCode> RestoreKesKartMigrationTask();
	}

	/// <summary>
	/// The native side calls back when the migration distributive is ready. The id is the CRC-32 of
	/// product.kart.kes_migration.IKesKartMigrationDistributiveEvents, the rule the family's ids follow.
	/// </summary>
	[Interface(Id = 2222463768)]
	public interface IKesKartMigrationDistributiveEvents : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
	{
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
		bool OnDistributiveIsReady();
	}
}
