/*
 * Identifies each settings tile, one value per feature or settings area. Values are implicit:
 * FileAntiVirus is 0 and each following member is one higher. Inserting a member in the middle
 * therefore shifts the number of every later member.
 */
namespace NorveVia.Kis.UI.Settings.ViewModel {
    public enum SettingsTile {
       
        FileAntiVirus,
        
        WebAntiVirus,
        
        MailAntiVirus,
        
        Amsi,
        
        Firewall,
        
        NetworkAttacksPrevention,        
        WeakSettingsScan,        
        AntiTheft,
        
        SystemWatcher,        
        ApplicationControl,        
        Ksn,        
        Network,        
        ReportsAndQuarantine,
        
        ThreatsAndExclusion,
        
        AntiBanner,        
        Dnt,
        
        WebCamProtection,
        
        CompromisedAccounts,        
        SafeBanking,
        
        ProtectedInput,

        Encryption,
        
        RemoteControlDetection,
        
        PatchManagement,
        
        ComputerResourcesConsumption,
        
        SelfDefence,
        
        AntiFingerprinting,

        Interface,

        ManageSettings
    }
}
