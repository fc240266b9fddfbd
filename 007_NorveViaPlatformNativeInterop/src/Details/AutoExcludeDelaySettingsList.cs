/*
 * List wrapper for AutoExcludeDelaySettings backed by the holder passed to VectorWrapperBase. Get,
 * Set and GetCount serve the indexer and Count. InsertImpl does the work for both Add and Insert,
 * with Insert checking the index first.
 */
using NorveVia.Platform.NativeInterop.Service;

namespace NorveVia.Platform.NativeInterop.Details
{
    internal class AutoExcludeDelaySettingsList : VectorWrapperBase<Eka.TrafficProcessing.Protocollers.Ssl.AutoExcludes.AutoExcludeDelaySettings>
    {
        public AutoExcludeDelaySettingsList(IStructHolder holder)
            : base(holder)
        {
        }

        public override Eka.TrafficProcessing.Protocollers.Ssl.AutoExcludes.AutoExcludeDelaySettings this[int index]
        {
            get { return Get(index); }
            set { Set(index, value); }
        }

        public override int Count { get { return GetCount(); } }

        public override void Add(Eka.TrafficProcessing.Protocollers.Ssl.AutoExcludes.AutoExcludeDelaySettings item)
        {
            // Add uses the live Count as the index, so the new item lands last.
            InsertImpl(Count, item);
        }

        public override void Insert(int index, Eka.TrafficProcessing.Protocollers.Ssl.AutoExcludes.AutoExcludeDelaySettings item)
        {
            // Index equal to Count is allowed and appends. For example, with 5 items, 5 succeeds,
            // while 6 or -1 raises ArgumentOutOfRangeException.
            if (index < 0 || index > Count) 
                throw new System.ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }
}
