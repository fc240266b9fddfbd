using System;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade.Tray
{
	/// <summary>
	/// Product, policy and update details filled by <see cref="IProductInformation.Get"/>.
	/// </summary>
	public sealed class ProductInformation
	{
		public string OsVersion { get; set; }

		public string ApplicationVersion { get; set; }

		public DateTime BasesRelease { get; set; }

		public DateTime DateSync { get; set; }

		public string PolicyName { get; set; }

		public string ServerName { get; set; }

		public DateTime PolicyTimestamp { get; set; }

		public string ProfilesList { get; set; }

		public string HostFullPath { get; set; }
	}
}
