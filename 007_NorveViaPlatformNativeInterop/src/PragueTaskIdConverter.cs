/*
 * Maps PragueTaskId values to and from their native names. The static constructor fills one
 * dictionary from every enum value before any member runs, and the parse methods only look names
 * up in it, while GetTaskNativeName asks GetNativeName directly each time. The dictionary is
 * written only during type initialization and read afterwards.
 */
using System.Collections.Generic;
using System.Diagnostics;
using NorveVia.Platform.NativeInterop.Enums.Platform;
using Trace = System.Diagnostics.Trace;

namespace NorveVia.Platform.NativeInterop
{
    public partial class PragueTaskIdConverter
    {
        private static readonly Dictionary<string, PragueTaskId> m_TaskIdsMapper;
        static unsafe PragueTaskIdConverter()
        {
            m_TaskIdsMapper = new Dictionary<string, PragueTaskId>();
            System.Collections.IEnumerator taskIdEnum = System.Enum.GetValues(typeof(PragueTaskId)).GetEnumerator();
            try
            {
                while (taskIdEnum.MoveNext())
                {
                    PragueTaskId taskId = (PragueTaskId)taskIdEnum.Current;
                    var nativeName = new string(GetNativeName(taskId));
                    // Dictionary.Add throws if two enum values give the same native name, which
                    // fails type initialization and makes every later use of the class throw
                    // TypeInitializationException.
                    m_TaskIdsMapper.Add(nativeName, taskId);
                }
            }
            finally
            {
                // Disposes the enumerator only when it implements IDisposable, as a foreach loop
                // would.
                if (taskIdEnum is System.IDisposable)
                    (taskIdEnum as System.IDisposable).Dispose();
            }
        }
        public static unsafe string GetTaskNativeName(PragueTaskId taskId)
        {
            return new string(GetNativeName(taskId));
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public static unsafe bool TryParseNativeName(sbyte* nativeName, out PragueTaskId taskId)
        {
            return TryParseNativeName(new string(nativeName), out taskId);
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public static bool TryParseNativeName(string nativeName, out PragueTaskId taskId)
        {
            // A null name makes ContainsKey throw ArgumentNullException instead of returning
            // false.
            if (m_TaskIdsMapper.ContainsKey(nativeName))
            {
                taskId = m_TaskIdsMapper[nativeName];
                return true;
            }
            else
            {
                // On a miss the out value is the enum default and a warning is traced before
                // returning false.
                taskId = default(PragueTaskId);
                Trace.TraceWarning("Can not parse native name" + nativeName);
                return false;
            }
        }
        public static PragueTaskId ParseNativeName(string nativeName)
        {
            // This starting value is always overwritten, because TryParseNativeName assigns the
            // out parameter on both paths.
            PragueTaskId result = PragueTaskId.Behaviorblocker;
            bool ret = TryParseNativeName(nativeName, out result);
            if (!ret)
            {
                throw new System.ArgumentOutOfRangeException("Unsupported prague task id name: " + nativeName);
            }
            return result;
        }
    }
}
