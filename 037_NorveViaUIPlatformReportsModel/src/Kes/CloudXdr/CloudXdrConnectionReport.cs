/*
 * Declares abstract bases for CloudXdr report rows. Connection reports add IP address and tunnel
 * columns, which the provider copies into each merged event.
 */
using NorveVia.UI.Platform.Reports.Model.Common;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.Kes.CloudXdr
{
	public abstract class BaseCloudXdrEvent : BaseEvent
	{
	}

	public abstract class CloudXdrConnectionReport : BaseCloudXdrEvent
	{
		[Column("ipAddress")]
		public string IpAddress { get; set; }

		[Column("tunnel")]
		public string Tunnel { get; set; }
	}
}
