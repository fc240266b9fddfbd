/*
 * Defines the 32-bit unsigned codes that describe a drive: its bus interface, its media kind,
 * which SMART attribute a reading belongs to, and which USB bridge controller is in front of it.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka
{
	namespace Ksn.DriveHealth
	{
		public enum DriveInterface: uint
		{
			Unknown = 0,
			Common = 1,
			Ata = 2,
			Scsi = 3,
			Sat = 4,
			Usb = 5,
			Nvme = 6
		}

		public enum DriveType: uint
		{
			Unknown = 0,
			Hdd = 1,
			Ssd = 2
		}

		/// <summary>
		/// Numbered consecutively from 0 to 27; Unknown (0) is also what an uninitialized field
		/// holds.
		/// </summary>
		public enum SmartAttributeId: uint
		{
			Unknown = 0,
			ReadErrorRate = 1,
			SpinUpTime = 2,
			ReallocatedSectorsCount = 3,
			SeekErrorRate = 4,
			PowerOnHours = 5,
			SpinUpRetryCount = 6,
			PowerCycleCount = 7,
			EndToEndError = 8,
			ReportedUncErrors = 9,
			CommandTimeout = 10,
			Temperature = 11,
			HardwareEccRecovered = 12,
			ReallocationEventCount = 13,
			CurrentPendingSectorCount = 14,
			UncorrectableSectorCount = 15,
			SoftReadErrorRate = 16,
			DiskShift = 17,
			TotalWritten = 18,
			TotalRead = 19,
			PercentageLifetimeRemaining = 20,
			MaxEraseCycle = 21,
			TotalEraseCycle = 22,
			AverageEraseCycle = 23,
			AvailableSpare = 24,
			MediaWearoutIndicator = 25,
			UsedReservedBlockCount = 26,
			UnusedReservedBlockCount = 27
		}
		/// <summary>
		/// The values are grouped by tens per family, such as JMicron 10 and 11 or Prolific 20 to
		/// 22, so the codes are sparse and do not form a 0..N range.
		/// </summary>
		public enum UsbController: uint
		{
			Unsupported = 0,
			Sunplus = 1,
			JMicron = 10,
			JMicronExt = 11,
			Prolific2507 = 20,
			Prolific3507 = 21,
			Prolific = 22,
			Sat = 30,
			Sat12 = 31,
			Cypress = 40
		}
	}
}
