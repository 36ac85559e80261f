/*
 * Saves a ToolConfig with SaveConfigFile and reads the file back with XmlSerializer.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Common.Params;
using Xunit;

namespace Language.Tests
{
    public class ToolConfigTests
    {
        [Fact]
        public void SaveConfigFileCreatesMissingFolderAndKeepsLastLangExtern()
        {
            // The new GUID folder does not exist yet, so the save itself must create it.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "ToolConfig.xml");
            ToolConfig.SaveConfigFile(path, new ToolConfig { LastLangExtern = "de" });

            using (FileStream stream = File.OpenRead(path))
            {
                // A fresh serializer reads the file, so LastLangExtern must survive the trip
                // through XML.
                Assert.Equal("de", ((ToolConfig)new XmlSerializer(typeof(ToolConfig)).Deserialize(stream)).LastLangExtern);
            }
        }
    }
}
