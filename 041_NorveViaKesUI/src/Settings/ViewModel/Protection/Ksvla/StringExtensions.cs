using System;
using System.Linq;

using NorveVia.UI.Core;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.Ksvla
{
	/// <summary>
	/// Класс, содержащий расширения для строк.
	/// </summary>
	public static class StringExtensions
	{
		/// <summary>
		/// Compared after lowercasing the input, so entries must stay lowercase; any other loopback
		/// spelling that passes the format checks is accepted.
		/// </summary>
		private static readonly string[] _exceptions = {"127.0.0.1", "localhost", ".localhost", "localhost.localdomain"};

		/// <summary>
		/// Проверяет, что строка является адресом VIIS.
		/// </summary>
		public static bool IsValidViisAddress(this string address)
		{
			if (!string.IsNullOrEmpty(address))
			{
				// Null or empty input never reaches the format checks and yields false.
				if (address.IsValidIPV4() || address.IsValidHostName())
				{
					if (_exceptions.Contains(address.ToLowerInvariant()))
					{
						return false;
					}

					return true;
				}
			}

			return false;
		}
	}
}
