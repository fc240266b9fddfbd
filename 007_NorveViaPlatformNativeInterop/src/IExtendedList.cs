namespace NorveVia.Platform.NativeInterop;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

/// <summary>
/// A generic list contract that adds AddRange to append a whole IList in one call;
/// DefaultMember("Item") names the indexer.
/// </summary>
[DefaultMember("Item")]
public interface IExtendedList<T> : IList<T>, ICollection<T>, IEnumerable<T>, IEnumerable
{
	void AddRange(IList<T> items);
}
