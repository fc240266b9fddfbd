/*
 * Plain holder for an agreement's id, tag, version and acceptance, which may be null.
 */
namespace NorveVia.UI.Core.Agreements
{
    public sealed class AgreementProxy
    {
        public string Id { get; set; }
        public string Tag { get; set; }
        public string Version { get; set; }
        public bool? Acceptance { get; set; }
    }
}
