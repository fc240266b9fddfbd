using System;

namespace NorveVia.Kis.UI.ApplicationControl.Enums
{
    /// <summary>
    /// Сами флаги в структуре Rule_Item
    /// </summary>
    [Flags]
    public enum HipsRuleItemFlags : int
    {
        //Поле "flags" - правило включено
        // если def_action==ALLOW, то ALLOW, иначе DENY
        Enabled = 1, 
        //Взводится, если правило создано или изменено пользователем
        UserChanged = 2, 	
        //this flag means that the rule applies for policy
        RuleByPolicy = 4, 		
    }
}
