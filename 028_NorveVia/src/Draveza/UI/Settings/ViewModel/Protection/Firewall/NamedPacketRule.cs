/*
 * Holds a firewall packet rule's numeric id and name as a settings view model.
 */
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.Firewall
{
    public class NamedPacketRule : BaseViewModel
    {
        public uint Id { get; set; }
        public string Name { get; set; }
        public NamedPacketRule() {}
    }
}
