using IniParser;
using IniParser.Model;
using System.IO;
using System.Text;

namespace App
{
    public class INIHelper
    {
        public static string ReadString(string section, string key, string def, string path)
        {
            return Read(section, key, path, Encoding.Default) ?? def;
        }

        public static string ReadStringUTF8(string section, string key, string path)
        {
            return Read(section, key, path, Encoding.UTF8) ?? "";
        }

        public static void WriteString(string section, string key, string value, string path)
        {
            var parser = new FileIniDataParser();
            var data = File.Exists(path) ? parser.ReadFile(path, Encoding.UTF8) : new IniData();
            data[section][key] = value;
            parser.WriteFile(path, data, Encoding.UTF8);
        }

        static string Read(string section, string key, string path, Encoding encoding)
        {
            if (!File.Exists(path))
            {
                return null;
            }
            return new FileIniDataParser().ReadFile(path, encoding)[section]?[key];
        }
    }
}
