/*
 * Numbers the kinds of scanned object a report can name. The values are fixed hexadecimal codes
 * rather than positions, so members are not in numeric order, and each must keep its exact value.
 */
namespace NorveVia.UI.Platform.Reports.Model.Threats
{
    public enum ReportScanObjectType
    {
        File = 0x00000000,
        LogicalDrive = 0x00002001,
        PhysicalDisk = 0x00002002,
        SystemMemory = 0x00003001,
        MemoryProcess = 0x00005001,
        MemoryModule = 0x00005002,
        AmsiStream = 0x0001000B,
        OleStorage = 0x0001000C,
        MailMsgRef = 0x00006000,
        MailMsgMime = 0x00006001,
        MailMsgBody = 0x00006002,
        MailMsgAttach = 0x00006003,
        StartUp = 0x00010001,
        Folder = 0x00010002,
        Script = 0x00005004,
        Url = 0x00010006,
        RegistryObject = 0x00010007
    }
}
