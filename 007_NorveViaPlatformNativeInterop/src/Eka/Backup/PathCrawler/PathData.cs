using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Backup.PathCrawler
{
    /// <summary>
    /// What the crawler reports for one root path (ILocalFilesCrawler.GetPathData,
    /// ILocalFilesCrawlerCallback.PathDataUpdated): the root's id, as AddPath gave it, and how far its
    /// crawl got. The code gives no struct id for it, so it is a view over a record that the native
    /// crawler gives only. The native layout gives no offsets: it is inferred from the callers, the id
    /// (8 bytes) first, then the state (4 bytes).
    /// </summary>
    public class PathData : EkaStruct, IUnknownStruct
    {
        internal unsafe PathData(IStructHolder owner, void* pointer)
            : base(owner, pointer, 0)
        {
        }

        public ulong Id
        {
            get { ulong result = m_holder.Read<ulong>(0, 8); GC.KeepAlive(this); return result; }
        }

        public CrawlingState CrawlingState
        {
            get { CrawlingState result = m_holder.Read<CrawlingState>(8, 4); GC.KeepAlive(this); return result; }
        }
    }
}
