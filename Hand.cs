/*
 * Shared static strings: the current program file path and a language key.
 */
using System.Windows.Forms;

namespace OBMEVAN
{
    public  class Hand
    {
        /// <summary>
        /// ReadXml overwrites this with the program file it actually loaded.
        /// </summary>
        public static string SaveSFile = Application.StartupPath + @"\settings\Backups.xml";

        public static string AutoLanguage = "auto";
    }
}
