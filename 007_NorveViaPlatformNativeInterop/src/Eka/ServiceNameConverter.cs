/*
 * Maps each ServiceName value to its native name string and back, using one dictionary filled once
 * in the static constructor.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop;

namespace NorveVia.Platform.NativeInterop.Eka
{
    public partial class ServiceNameConverter
    {
        static unsafe ServiceNameConverter()
        {
            m_serviceNamesMapper = new Dictionary<string, ServiceName>();
            // Every enum value is added, and Dictionary.Add throws on a repeated native name,
            // which would make type initialization fail.
            foreach(ServiceName item in System.Enum.GetValues(typeof(ServiceName)))
            {
                m_serviceNamesMapper.Add(new string(GetNativeName(item)), (ServiceName)item);
            }
        }

        public static string NativeNameToString(ServiceName serviceName)
        {
            // The reverse lookup scans the dictionary linearly and returns the first name mapped
            // to the value.
            foreach (string name in m_serviceNamesMapper.Keys)
            {
                if (m_serviceNamesMapper[name] == serviceName)
                {
                    return name;
                }
            }
            throw new System.ArgumentOutOfRangeException("Unsupported service name: " + serviceName.ToString());
        }

        public static ServiceName ParseNativeName(string nativeName)
        {
            // A null nativeName makes ContainsKey throw ArgumentNullException.
            if (m_serviceNamesMapper.ContainsKey(nativeName))
            {
                return m_serviceNamesMapper[nativeName];
            }
            throw new System.ArgumentOutOfRangeException("Unsupported service name: " + nativeName);
        }
        /// <summary>
        /// The bool result is marshalled as a single byte.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool TryParseNativeName(string nativeName, out ServiceName serviceName)
        {
            if (m_serviceNamesMapper.ContainsKey(nativeName))
            {
                serviceName = m_serviceNamesMapper[nativeName];
                return true;
            }
            // On a miss the out value is the enum's zero value.
            serviceName = default(ServiceName);
            return false;
        }

        private static Dictionary<string, ServiceName> m_serviceNamesMapper;
    }
}
