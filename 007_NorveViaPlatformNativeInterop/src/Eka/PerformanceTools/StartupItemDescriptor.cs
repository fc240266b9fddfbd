using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.PerformanceTools
{
    /// <summary>
    /// One startup entry as the startup applications manager and registry give it
    /// (IStartupApplicationsManager.GetStartupItems, IStartupApplicationsRegistry.GetScanResult): its
    /// native handle (the key that SetStartupItemEnabled and the views use), the registry value name,
    /// the command line, what the path names, whether it sits under the 32-bit registry view, its
    /// impact on start-up and whether it is enabled. The code gives no struct id for it, so it is a
    /// view over a record that the native manager gives only. The native layout gives no offsets: it is
    /// inferred from the callers, fields in the order the code names them; a native text takes 32
    /// bytes.
    /// </summary>
    public class StartupItemDescriptor : EkaStruct, IUnknownStruct
    {
        internal unsafe StartupItemDescriptor(IStructHolder owner, void* pointer)
            : base(owner, pointer, 0)
        {
        }

        public IntPtr Handle
        {
            get { IntPtr result = m_holder.Read<IntPtr>(0, 8); GC.KeepAlive(this); return result; }
        }

        public string RegistryName
        {
            get { string result = m_holder.GetString(8, 32, 1); GC.KeepAlive(this); return result; }
        }

        public string CommandLine
        {
            get { string result = m_holder.GetString(40, 32, 2); GC.KeepAlive(this); return result; }
        }

        public PathType PathType
        {
            get { PathType result = m_holder.Read<PathType>(72, 4); GC.KeepAlive(this); return result; }
        }

        public StartupImpact Impact
        {
            get { StartupImpact result = m_holder.Read<StartupImpact>(76, 4); GC.KeepAlive(this); return result; }
        }

        public bool RegistryWow6432Node
        {
            get { bool result = m_holder.Read<byte>(80, 1) != 0; GC.KeepAlive(this); return result; }
        }

        public bool IsEnabled
        {
            get { bool result = m_holder.Read<byte>(81, 1) != 0; GC.KeepAlive(this); return result; }
        }
    }
}
