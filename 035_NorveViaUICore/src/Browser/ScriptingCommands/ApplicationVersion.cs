/*
 * A data contract exposed to COM that carries the four parts of a version number as strings.
 */
namespace NorveVia.UI.Core.Browser.ScriptingCommands
{
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;

    [DataContract]
    [ComVisible(true)]
    public class ApplicationVersion
    {
        [DataMember]
        public string Compilation;

        [DataMember]
        public string Build;

        [DataMember]
        public string Minor;

        [DataMember]
        public string Major;
    }
}
