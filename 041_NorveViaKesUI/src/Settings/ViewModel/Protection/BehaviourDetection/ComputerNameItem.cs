using System;
using System.Text.RegularExpressions;
using NorveVia.UI.Core;
using NorveVia.Kis.UI.Settings.ViewModel;
using System.Net;
using NorveVia.Platform.UI.Services.Network;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.BehaviourDetection
{
	/// <summary>
	/// ViewModel элемента(хоста) в списке доверенных компьютеров в Behaviour Detection
	/// </summary>
	public class ComputerNameItem : SwitchableAndCheckableListItemBase
	{
		/// <summary>
		/// Шаблон регулярного выражения для хоста
		/// </summary>
		private static readonly Regex _hostNameRegex = new Regex("^[a-zA-Z0-9-_\\.]{1,255}$", RegexOptions.Compiled);

		/// <summary>
		/// Шаблон регулярного выражения для IP диапазонов с тире
		/// </summary>
		/// <example>192.168.0.15-100</example>
		private static readonly Regex _ipRangeDashPattern = new Regex(@"^((25[0-5]|2[0-4]\d|1\d{2}|\d{1,2})(-(25[0-5]|2[0-4]\d|1\d{2}|\d{1,2}))?)(\.(25[0-5]|2[0-4]\d|1\d{2}|\d{1,2})(-(25[0-5]|2[0-4]\d|1\d{2}|\d{1,2}))?){3}$", RegexOptions.Compiled);
		
		/// <summary>
		/// Название компьютера
		/// </summary>
		private string _name = string.Empty;

		/// <summary>
		/// Конструктор привязки
		/// </summary>
		public ComputerNameItem()
		{
		}

		/// <summary>
		/// Конструктор
		/// </summary>
		/// <param name="nameOrIpAddress">Имя компьютера или IP-адрес компьютера</param>
		public ComputerNameItem(string nameOrIpAddress)
		{
			// The field is set directly, so no change notifications are raised while the item is
			// being constructed.
			_name = nameOrIpAddress;
		}

		/// <summary>
		/// Правила валидации. Возвращает признак, является ли введенная строка валидным хостом
		/// </summary>
		/// <returns></returns>
		public override bool IsValid()
		{
			// IsHostInvalid returns false for an empty name, so blank or whitespace-only names are
			// rejected by this check instead.
			return !string.IsNullOrWhiteSpace(_name)
				//Название должно быть корректным хостом, или доменным именем, или IPv4, Ipv6, или диапазоном
				&& !IsHostInvalid;
		}

		/// <summary>
		/// Название компьютера.
		/// Хост, доменное имя, или IPv4, или IPv6, компьютер с доменным именем, или диапазоном IPv4, или подсети IPv6
		/// </summary>
		public string Name
		{
			get { return _name; }
			set
			{
				SetProperty(ref _name, value, () =>
				{
					// При изменении значения уведомляем PropertyChanged для названия и для адекватности хоста
					RaisePropertyChanged(nameof(Name));
					// IsHostInvalid is computed from _name, so it has to be raised on every change
					// or the view keeps the old error state.
					RaisePropertyChanged(nameof(IsHostInvalid));
				});
			}
		}

		/// <summary>
		/// Определяет, не соответствует ли введенный хост правилам валидации
		/// </summary>
		public bool IsHostInvalid
		{
			get
			{
				// An empty name shows no error mark, but IsValid still returns false for it.
				if (string.IsNullOrEmpty(_name))
					return false;

				const int maxLength = 255;
				// Names longer than 255 characters are rejected before any parsing.
				if (_name.Length > maxLength)
					return true;

				//Если старт строки с цифр, похоже IP. IPv6 содержат ':' и не содержат '/' указывающие на шаблон(префикс) адреса. IPv4 ограничиваем опорным маркером '.'
				if (_name.IsValidIPV4() || (_name.Contains(':') && !_name.Contains('/') && !_name.Contains('-')))
					return !IpAddressExtensions.TryParseIpAddress(_name, out _);
				else if (_name.Contains('/'))
					return !IPNetwork.TryParse(_name, out _);
				else
					return !_name.IsValidNetBiosName() && !IsValidHostName(_name) && !IsValidIPv6Range(_name) && !IsValidIPv4Range(_name);
			}
		}

		/// <summary>
		/// Метод валидации хоста
		/// </summary>
		/// <param name="hostName"></param>
		/// <returns></returns>
		private static bool IsValidHostName(string hostName)
		{
			return hostName.IsNotNullOrWhiteSpace() && _hostNameRegex.IsMatch(hostName);
		}

		/// <summary>
		/// Метод валидации IP-диапазона IPv6
		/// </summary>
		/// <param name="ipv6Range"></param>
		/// <returns></returns>
		private static bool IsValidIPv6Range(string ipv6Range)
		{
			if (ipv6Range.Contains(':'))
			{
				// Names with ':' and no '-' are parsed as single addresses before reaching here. A
				// range needs exactly one '-', e.g. "fe80::1-fe80::ff".
				var addresses = ipv6Range.Split('-');
				if (addresses != null && addresses.Length == 2)
				{
					return IsValidIPRange(addresses[0].Trim(), addresses[1].Trim());
				}
			}

			return false;
		}


		/// <summary>
		/// Метод валидации IP-диапазона IPv4
		/// </summary>
		/// <param name="ipv4Range"></param>
		/// <returns></returns>
		private static bool IsValidIPv4Range(string ipv4Range)
		{
			//Если после первого IP адреса нет символа пробела+тире+пробела, то это валидный одиночный IPv4 адрес range формата IPv4 - IPv4 не является
			if (!ipv4Range.Contains(" - "))
				return false;

			//Проверяем диапазон формата IPv4 - IPv4
			var addresses = ipv4Range.Split(" - ");
			// The separator must be " - " with spaces, and a second separator gives three parts
			// and fails.
			if (addresses is not { Length: 2 })
				return false;
			var ipLeftStr = addresses[0].Trim();
			var ipRightStr = addresses[1].Trim();

			//Для диапазонов с тире свой формат проверки(ограничения IP-адресов 0 - 255 недостаточно)
			if (ipLeftStr.Contains('-') || ipRightStr.Contains('-'))
				return _ipRangeDashPattern.IsMatch(ipLeftStr) && _ipRangeDashPattern.IsMatch(ipRightStr);

			//Если после парсинга IP-адресов не получилось - не валидная строка
			if (ipLeftStr.IsValidIPV4() == false || ipRightStr.IsValidIPV4() == false)
				return false;

			return IsValidIPRange(ipLeftStr, ipRightStr);
		}

		/// <summary>
		/// Проверка на диапазон IP-адресов, чтобы левый был меньше правого
		/// </summary>
		/// <param name="ipLeftStr"></param>
		/// <param name="ipRightStr"></param>
		/// <returns></returns>
		private static bool IsValidIPRange(string ipLeftStr, string ipRightStr)
		{
			if (!ipLeftStr.TryParseIpAddress(out var ipLeft) || !ipRightStr.TryParseIpAddress(out var ipRight))
				return false;

			// The array has 4 bytes for IPv4 and 16 for IPv6, so different lengths mean the two
			// ends use different protocol versions.
			var ipLeftBytes = ipLeft.GetAddressBytes();
			var ipRightBytes = ipRight.GetAddressBytes();

			//Диапазоны IP-адресов должны быть одной версии протокола
			if (ipLeftBytes.Length != ipRightBytes.Length)
				return false;

			//Сравнение диапазонов.
			// Перебираем байты IP-адреса слева направо до первого различия
			// Если байт слева адреса левой границы больше байта справа - диапазон не валидный
			// Если байт слева адреса левой границы меньше байта справа - диапазон валидный
			// Если все байты перебрали и не было различий - диапазон не валидный
			for (var i = 0; i < ipLeftBytes.Length; i++)
			{
				if (ipLeftBytes[i] < ipRightBytes[i])
					return true;
				if (ipLeftBytes[i] > ipRightBytes[i])
					return false;
			}

			return false;
		}
	}  
}
