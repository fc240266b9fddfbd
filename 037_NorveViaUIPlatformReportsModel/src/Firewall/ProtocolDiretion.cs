/*
 * Packet directions are numbered from 1, so the default value 0 matches no member.
 */
namespace NorveVia.UI.Platform.Reports.Model.Firewall
{
  public enum ProtocolDiretion
  {
    IncomingPacket = 1,
    OutcompingPacket = 2,
    IncomingOutcoming = 3,
    Incoming = 4,
    Outcoming = 5,
  }
}
