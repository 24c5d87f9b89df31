using System.Text;
using System.Runtime.InteropServices;
using System.IO;
using System.Reflection;

namespace EasyFlux
{
    /// <summary>
    /// Thin wrapper over the Win32 private-profile API; every call reopens the file at path, so
    /// nothing is cached between reads and writes.
    /// </summary>
    public class IniFile
    {
        public string path;

        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        /// <summary>
        /// INIFile Constructor.
        /// </summary>
        public IniFile(string INIPath)
        {
            path = INIPath;
        }
        /// <summary>
        /// Write Data to the INI File
        /// </summary>
        /// <PARAM name="Section"></PARAM>
        /// Section name
        /// <PARAM name="Key"></PARAM>
        /// Key Name
        /// <PARAM name="Value"></PARAM>
        /// Value Name
        public void IniWriteValue(string Section, string Key, string Value)
        {
            // A null Key removes the whole Section and a null Value removes the Key, following the
            // Win32 profile API.
            WritePrivateProfileString(Section, Key, Value, this.path);
        }

        /// <summary>
        /// Read Data Value From the Ini File
        /// </summary>
        public string IniReadValue(string Section, string Key, string defString = "")
        {
            // Values longer than 254 characters are cut off, since the buffer holds 255 including
            // the terminator.
            StringBuilder temp = new StringBuilder(255);
            GetPrivateProfileString(Section, Key, defString, temp, 255, this.path);
            return temp.ToString();

        }

        /// <summary>
        /// Without a Section, the program's own name is the section.
        /// </summary>
        public void Write(string Key, string Value, string Section = null)
        {
            WritePrivateProfileString(Section ?? Assembly.GetExecutingAssembly().GetName().Name, Key, Value, this.path);
        }

        /// <summary>
        /// Passing null as both key and value asks the profile API to remove the entire section.
        /// </summary>
        public void DeleteSection(string Section = null)
        {
            Write(null, null, Section);
        }

    }



}
