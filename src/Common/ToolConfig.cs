using System.IO;
using System.Xml.Serialization;

namespace Common.Params
{
    public class ToolConfig
    {
        /// <summary>
        /// The last chosen language tag.
        /// </summary>
        public string LastLangExtern { get; set; }

        /// <summary>
        /// Writes the whole config to path as XML, creating the file's folder when it does not
        /// exist yet.
        /// </summary>
        public static void SaveConfigFile(string path, ToolConfig config)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (FileStream stream = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                new XmlSerializer(typeof(ToolConfig)).Serialize(stream, config);
            }
        }
    }
}
