/*
 * Attaches one string, the script base, to an enum type; only the constructor sets it because the
 * setter is private, and AllowMultiple false permits a single instance per enum.
 */
using System;

namespace NorveVia.Platform.NativeInterop.Enums.Wizards.Avz
{
    /// <summary>
    /// Script base attribute.
    /// </summary>
    [AttributeUsage(AttributeTargets.Enum, AllowMultiple = false)]
    public class ScriptBaseAttribute : Attribute
    {
        private string _scriptBase;

        public ScriptBaseAttribute(string scriptBase)
        {
            ScriptBase = scriptBase;
        }

        public string ScriptBase
        {
            get { return _scriptBase; }
            private set { _scriptBase = value; }
        }
    }
}
