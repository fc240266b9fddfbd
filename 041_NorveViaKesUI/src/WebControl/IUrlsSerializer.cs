/*
 * Writes URLs, group names and their group members to text, and reads them back with the groups
 * returned through an out dictionary.
 */
using System.Collections.Generic;
using System.IO;

namespace NorveVia.Kes.UI.WebControl
{
    public interface IUrlsSerializer
    {
        void Serialize(TextWriter writer, IEnumerable<string> urlsAndGroups, IDictionary<string, IEnumerable<string>> groups);
        ICollection<string> Deserialize(TextReader reader, out IDictionary<string, IEnumerable<string>> groups);
    }
}
